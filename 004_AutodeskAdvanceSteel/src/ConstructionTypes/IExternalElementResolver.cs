/*
 * Looks up an IExternalElement by Guid within a given Database.
 */
using Autodesk.AdvanceSteel.CADLink.Database;
using System;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public interface IExternalElementResolver
    {
        public IExternalElement getElement(Guid uid, Database currentDb);
    }
}

/*
 * Named-item store with a version number; it is IDisposable, so an IFiler returned by IJoint.Save
 * should be disposed after use.
 */
using System;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public interface IFiler : IDisposable
    {
        public int ReadVersion();

        public void WriteVersion(int nVersion);

        public object ReadItem(string itemName);

        public void WriteItem(object value, string itemName);

        public int Length();

        public System.Collections.Generic.Dictionary<string, object> GetItems();
    }
}

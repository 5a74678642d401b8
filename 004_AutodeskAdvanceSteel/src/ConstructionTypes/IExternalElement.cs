/*
 * Element contract giving its coordinate system, material and a modeler; GetModeler also returns a
 * matrix via out.
 */
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;

namespace Autodesk.AdvanceSteel.ConstructionTypes
{
    public interface IExternalElement
    {
        public Matrix3d CS { get; }

        public string Material { get; }

        public IModeler GetModeler(int modelerType, BodyContext.eBodyContext bodyCtx, out Matrix3d matStart2WCS);
    }
}

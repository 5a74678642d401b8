/*
 * Reads a bent beam's arc from the host: each method casts the filer object's pointer through
 * NativeBentBeam, calls one native function, and either builds a Vector3d or Point3d from its out
 * coordinates or lets it fill a new CircArc3d.
 */
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class BentBeamBase
    {
        /// <summary>
        /// Reinterprets the filer object's native pointer as the bent-beam type; every method below
        /// reads through it.
        /// </summary>
        private unsafe ASObjectsAPI.BentBeamBase* NativeBentBeam => (ASObjectsAPI.BentBeamBase*)m_pFilerObject;

        public unsafe void GetArcNormal(out Vector3d vNormal, bool bFromShadow)
        {
            ASObjectsNative.AsObjBentBeamBase_GetArcNormal(NativeBentBeam, out double x, out double y, out double z);
            vNormal = new Vector3d(x, y, z);
        }

        public unsafe void GetArcCenter(out Point3d ptCenter, bool bFromShadow)
        {
            ASObjectsNative.AsObjBentBeamBase_GetArcCenter(NativeBentBeam, out double x, out double y, out double z);
            ptCenter = new Point3d(x, y, z);
        }

        /// <summary>
        /// The arc of the beam's system line, which the host holds.
        /// </summary>
        public unsafe void Get3dSystemlineArc(out CircArc3d arcSys, bool bFromShadow)
        {
            // A fresh arc is made on each call and the native call fills its Native block, so
            // callers never share an instance.
            arcSys = new CircArc3d();
            ASObjectsNative.AsObjBentBeamBase_GetArc(NativeBentBeam, arcSys.Native);
        }

        /// <summary>
        /// The arc of the beam's body; the host's bodies follow the system line.
        /// </summary>
        public unsafe void Get3dPhysicalArc(out CircArc3d arcPhys, BodyContext.eBodyContext bodyContext)
        {
            arcPhys = new CircArc3d();
            ASObjectsNative.AsObjBentBeamBase_GetArc(NativeBentBeam, arcPhys.Native);
        }

        public unsafe double GetPhysLength(BodyContext.eBodyContext bodyContext)
        {
            // The context goes over as its enum value: kNormal is 0, kExactDetailing 1.
            return ASObjectsNative.AsObjBentBeamBase_GetPhysLength(NativeBentBeam, (int)bodyContext);
        }
    }
}

using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// Plate class
    /// </summary>
    public class Plate : PlateBase
    {
        /// <summary>
        /// Returns kPlate; FoldedPlate and PlateFold derive from this and override it.
        /// </summary>
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kPlate;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // Matches kPlate, then PlateBase and its ancestors through the base chain.
            if (objType == FilerObject.eObjectType.kPlate)
                return true;

            return base.IsKindOf(objType);
        }
        internal unsafe Plate(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}

        internal Plate() { }

        /// <summary>
        /// Has no native state of its own; PlateBase releases the underlying object.
        /// </summary>
        private void freeNativeObject()
        {
        }

        /// <summary>
        /// Returns null when the engine fails to create the plate; a null poly throws when its
        /// Native is read.
        /// </summary>
        public static unsafe Plate Create(Autodesk.AdvanceSteel.Geometry.Polyline3d poly)
        {
            Plate plate = null;
            // The polyline's native pointer is cast to the engine's geometry type.
            ASObjectsAPI.Plate* pNatPlate = ASObjectsNative.AsObjPlate_CreateNative((AstGeomPolyline3d*)poly.Native);
            if (pNatPlate != null)
            {
                // The native plate is treated as a FilerObject so that the base constructor can
                // take it.
                plate = new Plate((ASObjectsAPI.FilerObject*)pNatPlate);
            }
            return plate;
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_Plate(this);
        }

        /// <summary>
        /// The base Dispose runs in finally, so release goes ahead even when local cleanup throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // As this object is disposed, dispose any member objects
                    // that may themselves also be released. Dispose should
                    // be called only on those objects which are not dependent
                    // on any unmanaged code.

                    freeNativeObject();
                }
                finally
                {
                    // Next, call the parent type's Dispose method.

                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

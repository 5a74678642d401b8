/*
 * A folded plate, which the type system treats as a kind of Plate. Type and IsKindOf report its
 * object kind, and Accept dispatches it to a visitor. Two overloads fill in a fixed last argument
 * and forward to fuller versions. Dispose runs an empty local cleanup and then always hands on to
 * the Plate chain.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Geometry.Utility;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class FoldedPlate : Plate
    {
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kFoldedPlate;
        }

        /// <summary>
        /// Checks its own kind and otherwise defers up the chain; for example, kPlate fails here
        /// and is then matched by Plate.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            if (objType == FilerObject.eObjectType.kFoldedPlate)
                return true;

            return base.IsKindOf(objType);
        }
        /// <summary>
        /// The native pointer is handed unchanged to the Plate constructor chain.
        /// </summary>
        internal unsafe FoldedPlate(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}
        internal FoldedPlate() { }

        private void freeNativeObject()
        {
        }

        public int ExtendBy(PlateFold pPlateFold, int nIdxFoldToConnectTo, Point3d ptRelStart, Point3d ptRelEnd)
        {

            // Forwards with 1.0 as the final argument.
            return ExtendBy(pPlateFold, nIdxFoldToConnectTo, ptRelStart, ptRelEnd, 1.0);
        }

        public static FoldedPlate CreateFoldedPlate(Plate pPlate1, Plate pPlate2, Point3d ptPlate1, Point3d ptPlate2, int nFoldId1, int nFoldId2, out ObjectId[] featureObjectIds)
        {
            // Forwards with 0 as the final argument.
            return CreateFoldedPlate(pPlate1, pPlate2, ptPlate1, ptPlate2, nFoldId1, nFoldId2, out featureObjectIds, 0);
        }

        public override void Accept(IVisitor visitor)
        {
            // Double dispatch: the visitor gets the FoldedPlate overload rather than the Plate
            // one.
            visitor.visit_FoldedPlate(this);
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block makes the base Dispose run even if the local cleanup throws.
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
                // The finalizer path skips local cleanup and goes straight to the base.
                base.Dispose(false);
            }
        }
    }
}

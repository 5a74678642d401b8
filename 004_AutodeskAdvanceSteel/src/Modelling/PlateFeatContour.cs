/*
 * Represents the contour kind of plate feature as a PlateFeat subclass that adds its own object
 * type, type test, visitor dispatch and disposal.
 */
using System;
using Autodesk.AdvanceSteel.CADAccess;

using Autodesk.AdvanceSteel.Modelling;

namespace Autodesk.AdvanceSteel.Modelling
{
    public class PlateFeatContour : PlateFeat
    {
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kPlateFeatContour;
        }
        /// <summary>
        /// Accepts kPlateFeatContour, then defers to PlateFeat, which also accepts kPlateFeat, so a
        /// contour tested against kPlateFeat yields true.
        /// </summary>
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            if (objType.Equals(FilerObject.eObjectType.kPlateFeatContour))
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        #region Internal life cycle

        internal unsafe PlateFeatContour(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }
        #endregion

        #region Accept method

        /// <summary>
        /// Accept method which must be implemented for all IVisitable objects.
        /// </summary>
        /// <param name="visitor">Visitor object which analyzes this PlateFeatContour</param>
        public override void Accept(IVisitor visitor)
        {
            // Calls the contour-specific visitor method instead of visit_PlateFeat.
            visitor.visit_PlateFeatContour(this);
        }
        #endregion

        #region Dispose methods
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(disposing);
            }
            else
            {
                // The empty try means the class releases nothing of its own; the finally
                // guarantees the base disposal runs.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}

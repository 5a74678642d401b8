using System;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.ConstructionTypes;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class PlateFeat : FeatureObject
    {
        /// <summary>
        /// Type tag used by IsKindOf chains and the wrapper casts elsewhere.
        /// </summary>
        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kPlateFeat;
        }
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            if (objType.Equals(FilerObject.eObjectType.kPlateFeat))
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        #region Internal life cycle
        /// <summary>
        /// Protected so only subclasses such as PlateFeatContour wrap native features; the
        /// parameterless form builds a wrapper with no native object.
        /// </summary>
        protected unsafe PlateFeat(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }
        protected PlateFeat()
        {
        }
        #endregion


        /// <summary>
        /// Gets the plate object pointer from a plate feature.
        /// </summary>
        /// <returns>The plate object (feature included) which belongs to this feature</returns>
        public PlateBase GetPlate()
        {
            // Delegates to the overload with false; the flag's meaning lives in that overload.
            return GetPlate(false);
        }

        /// <summary>
        /// Accept method which must be implemented for all IVisitable objects.
        /// </summary>
        /// <param name="visitor">Visitor object which analyzes this PlateFeat</param>
        public override void Accept(IVisitor visitor)
        {
            visitor.visit_PlateFeat(this);
        }
        #region Dispose methods
        /// <summary>
        /// Adds no cleanup of its own; both branches reach the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(disposing);
            }
            else
            {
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

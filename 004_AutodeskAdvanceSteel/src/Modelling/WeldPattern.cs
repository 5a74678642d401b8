using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;

namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// WeldPattern class stands for basic weld specification class
    /// </summary>
    //
    //      Enums: WeldPattern::eExecType, WeldPattern::eSeamPosition, WeldPattern::eWeldSurface, WeldPattern::eWeldType
    //
    public class WeldPattern : ConstructionTypes.AtomicElement
    {
        /// <summary>
        /// WeldPattern execution types enumeration
        /// </summary>

        public enum eExecType
        {
            /// <summary>
            /// Undefined (error)
            /// </summary>
            kUndefined,
            /// <summary>
            /// Root begin / end point adjusted
            /// </summary>
            kRootElaborated,
            /// <summary>
            /// Seam begin/end points extracted
            /// </summary>
            kSeamSmoothed,
            /// <summary>
            /// Seam transitions contours are determined
            /// </summary>
            kSeamTransitionsWrought,
            /// <summary>
            /// Oversize of weld seams calculated
            /// </summary>
            kAddendumUsed,
            /// <summary>
            /// Under sized weld seams calculated
            /// </summary>
            kPadUsed
        }
        /// <summary>
        /// Position of a seam weld enumeration
        /// </summary>
        public enum eSeamPosition
        {
            /// <summary>
            /// On the upper side of parts
            /// </summary>
            kUpper = 0,
            /// <summary>
            /// On the lower side of parts
            /// </summary>
            kLower = 1
        }
        /// <summary>
        /// WeldPattern weld surface enumeration a seam weld
        /// DIN Standard
        /// GOST: DIN EN 499 (12)
        /// </summary>
        public enum eWeldSurface
        {
            /// <summary>
            /// Undefined
            /// </summary>
            kUndefined = 0,
            /// <summary>
            /// Flat surface forming a seam weld (DIN EN 499 code: 12);
            /// </summary>
            kFlat = 1,
            /// <summary>
            /// Convex surface forming a seam weld (DIN EN 499 code: 13);
            /// </summary>
            kConvex = 2,
            /// <summary>
            /// Concave surface forming a seam weld (DIN EN 499 code: 14);
            /// </summary>
            kConcav = 3
        }

        /// <summary>
        /// WeldPattern weld types enumeration
        /// </summary>
        public enum eWeldType
        {
            /// <summary>
            /// Edge joint welding by fillet weld
            /// </summary>
            kFlangeButtWelding = 1,
            /// <summary>
            /// I joint welding
            /// </summary>
            kIWeld,
            /// <summary>
            /// V joint welding
            /// </summary>
            kVWeld,
            /// <summary>
            /// HV joint welding
            /// </summary>
            kHVWeld,
            /// <summary>
            /// Y joint welding
            /// </summary>
            kYWeld,
            /// <summary>
            /// HY joint welding
            /// </summary>
            kHYWeld,
            /// <summary>
            /// U joint welding
            /// </summary>
            kUWeld,
            /// <summary>
            /// HU joint welding
            /// </summary>
            kHUWeld,
            /// <summary>
            /// I joint welding in flange mode
            /// </summary>
            kTWeld,
            /// <summary>
            /// Hole to hole weld
            /// </summary>
            kPerforationWeld,
            /// <summary>
            /// Spot weld
            /// </summary>
            kSpotWeld,
            /// <summary>
            /// Line weld
            /// </summary>
            kLineWeld,
            /// <summary>
            /// Square edge weld
            /// </summary>
            kSquareEdgeWeld,
            /// <summary>
            /// Half square edge weld
            /// </summary>

            kHalfSquareEdgeWeld,
            /// <summary>
            /// Front flush end weld
            /// </summary>
            kFrontFlushWeld,
            /// <summary>
            /// Profile weld
            /// </summary>
            kProfileWeld,
            /// <summary>
            /// Slope weld
            /// </summary>
            kSlantWeld,
            /// <summary>
            /// Seam weld
            /// </summary>
            kSeamWeld,
            /// <summary>
            /// Reface weld
            /// </summary>
            kResufaceWeld,
            /// <summary>
            /// Counter weld
            /// </summary>
            kCounterWeld,
            /// <summary>
            /// Joint weld with countering
            /// </summary>
            kFlangeButtWeldingJointWithCounterWeld = 1001,
            /// <summary>
            /// DI joint weld
            /// </summary>
            kDIWeld,
            /// <summary>
            /// V Joint welded with counter-welding
            /// </summary>
            kVWeldWithCounterWeld ,
            /// <summary>
            /// X Joint welding
            /// </summary>
            kXWeld,
            /// <summary>
            /// K Joint welding
            /// </summary>
            kKWeld,
            /// <summary>
            /// DY Joint welding
            /// </summary>
            kDYWeld ,
            /// <summary>
            /// K Joint welding between weld
            /// </summary>
            kKWebWeld,
            /// <summary>
            /// DU joint welding
            /// </summary>
            kDUWeld,
            /// <summary>
            /// HDU joint welding
            /// </summary>
            kDHUWeld,
            /// <summary>
            ///  VU joint welding
            /// </summary>
            kVUWeld,
            /// <summary>
            /// Double fillet combined weld
            /// </summary>
            kDoubleFilletWeld
        }

        /// <summary>
        /// This is the function that gets the type of the object.
        /// </summary>
        /// <returns>Returns the eObjectType.</returns>
        public override FilerObject.eObjectType Type()
        {
            // Fixed tag for the weld pattern kind; WeldPoint overrides it with its own tag.
            return FilerObject.eObjectType.kWeldPattern;
        }

        /// <summary>
        /// Determines whether an object is a member of a type.
        /// </summary>
        /// <param name="objType">[in] Specifies the eObjectType to check.</param>
        /// <returns>Returns true if the object is a member of the type.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            {
                // Matches its own kind first, otherwise defers to the AtomicElement chain, so
                // ancestors answer true too.
                if (objType == FilerObject.eObjectType.kWeldPattern) return true;
                return base.IsKindOf(objType);
            }
        }
        /// <summary>
        /// Protected: only derived weld classes such as WeldPoint wrap a native pointer through
        /// this.
        /// </summary>
        protected unsafe WeldPattern(ASObjectsAPI.FilerObject* pTrueObj) : base(pTrueObj)
        {
        }

        protected WeldPattern() { }

        private void DisposeManaged() { }

        /// <summary>
        /// This function "visits" the construction element .
        /// </summary>
        /// <param name="visitor">[in] Calls the corresponding visit function for
        /// each construction element.</param>
        public override void Accept(IVisitor visitor)
        {
            // Calls the WeldPattern overload; subclasses override to reach their own visitor
            // method.
            visitor.visit_WeldPattern(this);
        }

        /// <summary>
        /// Managed cleanup runs first, then the base disposal in finally, so the base is reached
        /// even if DisposeManaged throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                //dispose managed resources
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                //no managed resources to dispose
                try
                {
                }
                finally
                {
                    // Base cleanup in finally keeps both branches shaped the same; the base is
                    // always disposed.
                    base.Dispose(false);
                }
            }
        }
    }
}

/*
 * These wrappers for bolt patterns and two beam kinds each repeat the same three overrides. Type
 * returns the class's own tag, IsKindOf accepts that tag and otherwise asks the base, and Accept
 * calls the visitor method named after the class. BoltPattern, ScrewBoltPattern and AnchorPattern
 * form one chain, so an AnchorPattern answers true for all three tags; BentBeam and PolyBeam
 * derive from separate bases. Each class also has pointer and parameterless constructors and a
 * Dispose override that runs any local cleanup before releasing through its base. A few members
 * simply pass fixed arguments on to overloads.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Connection;
namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// BoltPattern's constructors are protected, so only subclasses such as ScrewBoltPattern chain
    /// to it.
    /// </summary>
    public class BoltPattern : Autodesk.AdvanceSteel.ConstructionTypes.AtomicElement
    {
        private void DisposeManaged()
        {
        }
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBoltPattern;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBoltPattern)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_BoltPattern(this);
        }

        protected unsafe BoltPattern(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        protected BoltPattern()
            : base()
        {
        }

        /// <summary>
        /// On the disposing path, DisposeManaged runs first and the finally ensures
        /// base.Dispose(true) follows even if it throws; a finalizer call skips managed cleanup and
        /// goes straight to the base.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    public partial class ScrewBoltPattern : Autodesk.AdvanceSteel.Modelling.BoltPattern
    {
        /// <summary>
        /// The values are explicit, so reordering the members does not change any member's number.
        /// </summary>
        public enum eScrewBoltType
        {
            tFinitRect = 0,
            tInfinitRect = 1,
            tInfinitMid = 2,
            tCircle = 3,
            tAnchor = 4
        }

        private void DisposeManaged()
        {
        }
        /// <summary>
        /// Write-only: there is no getter, and every assignment passes the value to
        /// setHoleTolerance with the second argument fixed at false.
        /// </summary>
        public double HoleTolerance
        {
            set
            {
                this.setHoleTolerance(value, false);
            }
        }
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kScrewBoltPattern;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // Example: AnchorPattern.IsKindOf(kScrewBoltPattern) misses its own tag, reaches this
            // test and returns true; kBoltPattern would be accepted one level further up.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kScrewBoltPattern)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_ScrewBoltPattern(this);
        }

        /// <summary>
        /// Protected, so AnchorPattern can pass its native pointer through here to BoltPattern.
        /// </summary>
        protected unsafe ScrewBoltPattern(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        protected ScrewBoltPattern()
            : base()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    public partial class AnchorPattern : Autodesk.AdvanceSteel.Modelling.ScrewBoltPattern
    {
        public enum eAnchorType
        {
            kNormal = 0,
            kHeaded = 1,
            kThreaded = 2,
            kHooked = 3,
            kJ = 4
        }

        /// <summary>
        /// Each of these enums numbers its members from 0 with no gaps, so kUndefinedBounding and
        /// kNormalOrientation are the values a default-initialized field of these types holds.
        /// </summary>
        public enum eBoundedSide
        {
            kUndefinedBounding = 0,
            kAll = 1,
            kLowerLeft = 2
        }

        public enum eOrientationType
        {
            kNormalOrientation = 0,
            kDiagonalInside = 1,
            kDiagonalOutside = 2,
            kAllOutside = 3,
            kAllInside = 4,
            kInsideRotated = 5,
            kOutsideRotated = 6
        }

        /// <summary>
        /// Write-only like HoleTolerance: setting it calls SetNumberOfScrews, and nothing here
        /// reads the count back.
        /// </summary>
        public int NumberOfScrews
        {
            set
            {
                this.SetNumberOfScrews(value);
            }
        }
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kAnchorPattern;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kAnchorPattern)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_AnchorPattern(this);
        }

        /// <summary>
        /// The internal constructors mean AnchorPattern instances are made inside this assembly,
        /// unlike its ancestors, whose protected constructors let outside code subclass them.
        /// </summary>
        internal unsafe AnchorPattern(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal AnchorPattern()
            : base()
        {
        }

        /// <summary>
        /// With no local cleanup, both paths pass the flag to ScrewBoltPattern.Dispose, which runs
        /// its own DisposeManaged on the true path.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    /// <summary>
    /// BentBeam adds only its own tag and visitor hook to BentBeamBase; the arc helpers it inherits
    /// are declared on BentBeamBase in TimberBeam.cs.
    /// </summary>
    public class BentBeam : Autodesk.AdvanceSteel.Modelling.BentBeamBase
    {
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBentBeam;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // The tag checks chain: BentBeam accepts kBentBeam here and, through BentBeamBase,
            // also kBentBeamBase.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBentBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_BentBeam(this);
        }

        internal unsafe BentBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal BentBeam()
            : base()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    public partial class PolyBeam : Autodesk.AdvanceSteel.Modelling.Beam
    {
        /// <summary>
        /// Two explicit values, 0 and 1; default(eOrientation) is kKeepOrientation.
        /// </summary>
        public enum eOrientation
        {
            kKeepOrientation = 0,
            kKeepContinuity = 1
        }

        /// <summary>
        /// Calls the GetPolyline overload with its flag fixed at false.
        /// </summary>
        public Autodesk.AdvanceSteel.Geometry.Polyline3d GetPolyline()
        {
            return this.GetPolyline(false);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsContinuous()
        {
            // The default continuity check uses a Tol built from 1e-06 for both of its values;
            // callers who need a looser or tighter test pass their own Tol to the other overload.
            return this.IsContinuous(new Autodesk.AdvanceSteel.Geometry.Tol(1e-06, 1e-06));
        }
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kPolyBeam;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kPolyBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_PolyBeam(this);
        }

        /// <summary>
        /// Both PolyBeam constructors are internal and pass either a native pointer or nothing to
        /// Beam.
        /// </summary>
        internal unsafe PolyBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal PolyBeam()
            : base()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                }

            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

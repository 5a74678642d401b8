/*
 * These are beam wrappers for timber, straight, unfolded straight, compound straight, concrete and
 * bent beams. Each adds its own type tag, a kind-of check for that tag, and a visitor hook named
 * after the class. Most derive from Beam directly, but UnfoldedStraightBeam extends StraightBeam,
 * CompoundStraightBeam extends CompoundBeam and ConcreteBentBeam extends BentBeamBase, so kind-of
 * checks walk those chains. BentBeamBase also provides parameterless arc helpers that fill an out
 * value by calling an overload with a fixed flag or body context. The concrete classes have
 * internal constructors, while BentBeamBase keeps protected ones for subclasses.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>
    /// TimberBeam, ConcreteBeam and StraightBeam sit directly on Beam, so their kind-of checks go
    /// from their own tag straight to Beam.
    /// </summary>
    public class TimberBeam : Autodesk.AdvanceSteel.Modelling.Beam
    {
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kTimberBeam;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kTimberBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_TimberBeam(this);
        }

        internal unsafe TimberBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal TimberBeam()
            : base()
        {
        }

        /// <summary>
        /// By the standard pattern, the flag is true on the explicit path and false from a
        /// finalizer; TimberBeam has nothing local, so both paths just pass it to Beam.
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
    public class StraightBeam : Autodesk.AdvanceSteel.Modelling.Beam
    {
        /// <summary>
        /// Returns kStraightBeam only for a plain StraightBeam; UnfoldedStraightBeam overrides
        /// this, so a base-typed reference to one reports kUnfoldedStraightBeam.
        /// </summary>
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kStraightBeam;
        }

        private void DisposeManaged()
        {
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // Example: for an UnfoldedStraightBeam, IsKindOf(kStraightBeam) misses
            // kUnfoldedStraightBeam in the subclass, arrives here and returns true.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kStraightBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_StraightBeam(this);
        }

        internal unsafe StraightBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal StraightBeam()
            : base()
        {
        }

        /// <summary>
        /// On the disposing path, DisposeManaged runs before the base release, and the finally
        /// keeps base.Dispose(true) from being skipped if it throws.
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
    public class UnfoldedStraightBeam : Autodesk.AdvanceSteel.Modelling.StraightBeam
    {
        /// <summary>
        /// Explicit values 0 to 2, with kUnknown at 0, which is the value default(eSectionType)
        /// takes.
        /// </summary>
        public enum eSectionType
        {
            kUnknown = 0,
            kPolyline = 1,
            kArc = 2
        }

        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kUnfoldedStraightBeam;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // Accepting kUnfoldedStraightBeam first and then deferring to StraightBeam gives true
            // for both kUnfoldedStraightBeam and kStraightBeam from this chain alone.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kUnfoldedStraightBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_UnfoldedStraightBeam(this);
        }

        /// <summary>
        /// These internal constructors chain through StraightBeam, whose own constructors are also
        /// internal, so only this assembly can create either type.
        /// </summary>
        internal unsafe UnfoldedStraightBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal UnfoldedStraightBeam()
            : base()
        {
        }

        /// <summary>
        /// With no local cleanup, the flag goes to StraightBeam.Dispose, which runs StraightBeam's
        /// DisposeManaged on the true path before releasing through Beam.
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
    /// CompoundStraightBeam derives from CompoundBeam, not from Beam or StraightBeam, so nothing in
    /// this class answers true for kStraightBeam; any answer for that tag comes from CompoundBeam.
    /// </summary>
    public class CompoundStraightBeam : Autodesk.AdvanceSteel.Modelling.CompoundBeam
    {
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kCompoundStraightBeam;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kCompoundStraightBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_CompoundStraightBeam(this);
        }

        internal unsafe CompoundStraightBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal CompoundStraightBeam()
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
    /// <summary>
    /// ConcreteBeam is a sibling of TimberBeam on Beam; the two differ only in their tag and
    /// visitor method.
    /// </summary>
    public class ConcreteBeam : Autodesk.AdvanceSteel.Modelling.Beam
    {
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConcreteBeam;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConcreteBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_ConcreteBeam(this);
        }

        internal unsafe ConcreteBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal ConcreteBeam()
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
    public partial class BentBeamBase : Autodesk.AdvanceSteel.Modelling.Beam
    {
        /// <summary>
        /// kCountGId follows the three geometry ids with the value 3, which equals the number of
        /// members before it.
        /// </summary>
        public enum eGeomId
        {
            kStartGId = 0,
            kEndGId = 1,
            kBulgeGId = 2,
            kCountGId = 3
        }

        private void DisposeManaged()
        {
        }
        /// <summary>
        /// Each parameterless helper fills its out argument by calling an overload with a fixed
        /// extra argument; GetArcNormal, GetArcCenter and Get3dSystemlineArc pass true.
        /// </summary>
        public void GetArcNormal(out Autodesk.AdvanceSteel.Geometry.Vector3d vNormal)
        {
            this.GetArcNormal(out vNormal, true);
        }


        public void GetArcCenter(out Autodesk.AdvanceSteel.Geometry.Point3d ptCenter)
        {
            this.GetArcCenter(out ptCenter, true);
        }


        public void Get3dSystemlineArc(out Autodesk.AdvanceSteel.Geometry.CircArc3d arcSys)
        {
            this.Get3dSystemlineArc(out arcSys, true);
        }


        /// <summary>
        /// The physical arc uses the kExactDetailing body context, while GetPhysLength below uses
        /// kNormal, so these two helpers compute their results under different contexts.
        /// </summary>
        public void Get3dPhysicalArc(out Autodesk.AdvanceSteel.Geometry.CircArc3d arcPhys)
        {
            this.Get3dPhysicalArc(out arcPhys, Autodesk.AdvanceSteel.Modeler.BodyContext.eBodyContext.kExactDetailing);
        }


        /// <summary>
        /// Gives the length under kNormal; pass a context to the overload to measure under a
        /// different one.
        /// </summary>
        public double GetPhysLength()
        {
            return this.GetPhysLength(Autodesk.AdvanceSteel.Modeler.BodyContext.eBodyContext.kNormal);
        }
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBentBeamBase;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            // Example: ConcreteBentBeam.IsKindOf(kBentBeamBase) misses kConcreteBentBeam, reaches
            // this test and returns true; BentBeam in BoltPattern.cs resolves the same way.
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kBentBeamBase)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_BentBeamBase(this);
        }

        /// <summary>
        /// Protected, so code outside the class hierarchy cannot construct a BentBeamBase directly;
        /// BentBeam and ConcreteBentBeam chain here.
        /// </summary>
        protected unsafe BentBeamBase(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        protected BentBeamBase() : base()
        {
        }

        /// <summary>
        /// DisposeManaged runs first, then base.Dispose(true) through the finally; ConcreteBentBeam
        /// and BentBeam reach this through their own Dispose overrides.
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
    /// <summary>
    /// ConcreteBentBeam inherits BentBeamBase's arc helpers and adds only its tag and visitor hook.
    /// </summary>
    public class ConcreteBentBeam : Autodesk.AdvanceSteel.Modelling.BentBeamBase
    {
        public override Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType Type()
        {
            return Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConcreteBentBeam;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType objType)
        {
            if (objType == Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType.kConcreteBentBeam)
            {
                return true;
            }
            return base.IsKindOf(objType);
        }
        public override void Accept(Autodesk.AdvanceSteel.Modelling.IVisitor visitor)
        {
            visitor.visit_ConcreteBentBeam(this);
        }

        internal unsafe ConcreteBentBeam(ASObjectsAPI.FilerObject* pTrueObj)
            : base(pTrueObj)
        {
        }

        internal ConcreteBentBeam()
            : base()
        {
        }

        /// <summary>
        /// Passes the flag unchanged, so BentBeamBase decides whether managed cleanup runs.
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
}

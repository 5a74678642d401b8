using System;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Runtime;
using Autodesk.AdvanceSteel.Geometry;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class GridElement : IDisposable
    {
        /// <summary>
        /// kNone is -1, so code that reads the value as an unsigned number or uses it as an index
        /// must allow for it.
        /// </summary>
        public enum eLocation: int
        {
            kNone = -1,
            kStart = 0,
            kEnd = 1,
            kBoth = 2,
            kMidArc = 3
        };

        /// <summary>
        /// Null for the parameterless constructor; set otherwise from a pointer the engine
        /// supplies.
        /// </summary>
        unsafe ASObjectsAPI.GridElement* m_natGridElement;

        public unsafe GridElement()
        {
            m_natGridElement = null;
        }

        public unsafe GridElement( ASObjectsAPI.GridElement* natObject)
        {
            m_natGridElement = natObject;
        }


        #region IDisposable Members

        /// <summary>
        /// Frees only when disposing is true; this class has no finalizer that calls it with false.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                freeNativeObject();
            }
        }

        ///<summary>
        /// Dispose is implemented by calling the Dispose(bool disposing) method and specifying true.
        /// Dispose should be called when the object is no longer needed.
        /// </summary>
        ///<remarks> 
        /// Cross references to implementations of members of this class, such as methods and properties,
        /// should be to the Dispose(Boolean) method when referring to CAD release behavior.
        ///NOTE: The virtual Dispose(bool disposing) method, rather than this method, should be used when overriding the CAD release method.
        ///</remarks>
        public void Dispose()
        {
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            Dispose(true);
            // Finalization is suppressed after an explicit Dispose.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }

        #endregion
    }


    public class Grid : ConstructionElement
    {
        /// <summary>
        /// The values are not contiguous: 1 and 3 are not used.
        /// </summary>
        public enum eGridType
        {
            kUndefined = 0,

            /// <summary>
            /// A 1D grid maps to 2 and a circular grid to 4; the engine stores these exact values.
            /// </summary>
            k1DGrid = 2,
            kCircle = 4
        }

        public enum eVerticalProjectionStatus
        {
            kDisabled = 0,              // vertical projection is disabled
            kEnabled = 1,
            kNotAllowed = 2
        }

        public enum eNumberingType
        {
            kUserDefined = 0,
            kLowerLetter = 1,
            kUpperLetter = 2,
            kNumber = 3
        }

        /// <summary>
        /// Internal, so grids come from the database or from factories.
        /// </summary>
        internal unsafe Grid(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}
        internal Grid() { }

        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kGrid;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // Matches kGrid, so every Grid1D and GridCircle also answers true for it.
            if (objType == FilerObject.eObjectType.kGrid)
                return true;

            return base.IsKindOf(objType);
        }

        private void freeNativeObject()
        {
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_Grid(this);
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


    public class Grid1D : Grid
    {
        internal unsafe Grid1D(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}
        internal Grid1D() { }

        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kGrid1D;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // Matches kGrid1D, then kGrid and the types above it.
            if (objType == FilerObject.eObjectType.kGrid1D)
                return true;

            return base.IsKindOf(objType);
        }

        private void freeNativeObject()
        {
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_Grid1D(this);
        }

        /// <summary>
        /// The base Dispose runs in finally so the native object is released.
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


    public class GridCircle : Grid
    {
        internal unsafe GridCircle(ASObjectsAPI.FilerObject* pTrueObj):base(pTrueObj){}
        internal GridCircle() { }

        public override FilerObject.eObjectType Type()
        {
            return FilerObject.eObjectType.kGridCircle;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsKindOf(FilerObject.eObjectType objType)
        {
            // Matches kGridCircle, then kGrid and the types above it.
            if (objType == FilerObject.eObjectType.kGridCircle)
                return true;

            return base.IsKindOf(objType);
        }

        private void freeNativeObject()
        {
        }

        public override void Accept(IVisitor visitor)
        {
            visitor.visit_GridCircle(this);
        }

        /// <summary>
        /// The base Dispose runs in finally so the native object is released.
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

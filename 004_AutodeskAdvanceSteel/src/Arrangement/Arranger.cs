/*
 * Wraps a native arranger, the pattern object that places elements on a circle, a rectangular grid
 * or a bounded area, in a disposable managed class. Each property and method passes m_pNative to
 * one Module1 function and then calls GC.KeepAlive(this), so the wrapper is not collected before
 * the native call returns. Managed enums are cast to and from their ASObjectsAPI counterparts by
 * numeric value. Both disposal paths end in ReleaseNative.
 */
using System;
using System.Runtime.InteropServices;
using ASObjectsAPI;

namespace Autodesk.AdvanceSteel.Arrangement
{
    /// <summary>
    /// This class is the base class for arrangers
    /// </summary>
    public partial class Arranger : IDisposable
    {
        /// <summary>
        /// Type casts the native value straight into this enum, so each number here must match the
        /// native enum.
        /// </summary>
        public enum eArrangerType
        {
            /// <summary>
            /// Type unknown
            /// </summary>
            kUndefined = 0,
            /// <summary>
            /// Circular pattern
            /// </summary>
            kCircle = 1,
            /// <summary>
            /// Rectangular grid pattern
            /// </summary>
            kRectangular = 2,
            /// <summary>
            /// Bounded pattern
            /// </summary>
            kBounded = 3
        }

        /// <summary>
        /// BoundedSide casts these values both ways, so their numbers must stay equal to the native
        /// ones.
        /// </summary>
        public enum eBoundedSide
        {
            kUndefinedBounding = 0,
            kAll = 1,
            kLowerLeft = 2
        }

        /// <summary>
        /// With no explicit values, kLeft is 0, kMid is 1 and kRight is 2. SetWidth and SetLength
        /// cast them by number to the native fix side.
        /// </summary>
        public enum eFixSide
        {
            kLeft,
            kMid,
            kRight
        }

        /// <summary>
        /// Wraps the pointer returned by the native copy call in a new Arranger through the
        /// protected pointer constructor. The result is a separate wrapper with its own Dispose.
        /// </summary>
        public unsafe Arranger GetCopy()
        {
            Arranger copy = new Arranger(Module1.eow(m_pNative));
            GC.KeepAlive(this);
            return copy;
        }

        /// <summary>
        /// Passes both native pointers to one native call. A null source throws
        /// NullReferenceException when its m_pNative is read.
        /// </summary>
        public unsafe void SetFrom(Arranger source)
        {
            Module1.eov(m_pNative, source.m_pNative);
            GC.KeepAlive(this);
        }

        public unsafe eArrangerType Type
        {
            get
            {
                ASObjectsAPI.Arranger.eArrangerType eArrangerTypeTemp = Module1.eou(m_pNative);
                GC.KeepAlive(this);
                return (eArrangerType)eArrangerTypeTemp;
            }
        }

        /// <summary>
        /// Any nonzero native result reports true. The other arranger must not be null, since its
        /// field is read before the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSameWith(Arranger other)
        {
            bool boolTemp =  Module1.eot(m_pNative, other.m_pNative) != 0;
            GC.KeepAlive(this);
            return boolTemp;
        }

        public unsafe int NumberOfElements { get { int result = Module1.eop(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eoo(m_pNative, value); GC.KeepAlive(this); } }

        public unsafe double Wx { get { double result = Module1.eon(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eom(m_pNative, value); GC.KeepAlive(this); } }

        public unsafe double Wy { get { double result = Module1.eol(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eok(m_pNative, value); GC.KeepAlive(this); } }

        public unsafe double Dx { get { double result = Module1.eoj(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eoi(m_pNative, value); GC.KeepAlive(this); } }

        public unsafe double Dy { get { double result = Module1.eoh(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eog(m_pNative, value); GC.KeepAlive(this); } }

        public unsafe int Nx { get { int result = Module1.eof(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eoe(m_pNative, value); GC.KeepAlive(this); } }

        public unsafe int Ny { get { int result = Module1.eod(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eoc(m_pNative, value); GC.KeepAlive(this); } }

        public unsafe eBoundedSide BoundedSide { get { ASObjectsAPI.Arranger.eBoundedSide eBoundedSideTemp = Module1.eob(m_pNative); GC.KeepAlive(this); return (eBoundedSide)eBoundedSideTemp; } set { Module1.eoa(m_pNative, (ASObjectsAPI.Arranger.eBoundedSide)value); GC.KeepAlive(this); } }

        /// <summary>
        /// The Width setter always keeps the middle fixed (kMid). Use SetWidth to hold the left or
        /// right edge instead.
        /// </summary>
        public unsafe double Width { get { double result = Module1.enz(m_pNative); GC.KeepAlive(this); return result; } set { Module1.eny(m_pNative, value, ASObjectsAPI.Arranger.eFixSide.kMid); GC.KeepAlive(this); } }

        /// <summary>
        /// Uses the same native call as the Width setter, but lets the caller choose the fixed
        /// side.
        /// </summary>
        public unsafe void SetWidth(double dWidth, eFixSide fixSide)
        {
            Module1.eny(m_pNative, dWidth, (ASObjectsAPI.Arranger.eFixSide)fixSide);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Like Width, the Length setter always fixes the middle. SetLength chooses another side.
        /// </summary>
        public unsafe double Length { get { double result = Module1.enx(m_pNative); GC.KeepAlive(this); return result; } set { Module1.enw(m_pNative, value, ASObjectsAPI.Arranger.eFixSide.kMid); GC.KeepAlive(this); } }

        public unsafe void SetLength(double dLength, eFixSide fixSide)
        {
            Module1.enw(m_pNative, dLength, (ASObjectsAPI.Arranger.eFixSide)fixSide);
            GC.KeepAlive(this);
        }

        public unsafe double Radius { get { double result = Module1.env(m_pNative); GC.KeepAlive(this); return result; } set { Module1.enu(m_pNative, value); GC.KeepAlive(this); } }

        /// <summary>
        /// The element index is passed through unchanged, so the native side alone decides which
        /// range of indices is valid.
        /// </summary>
        public unsafe double GetAngleTo(int iElement)
        {
            double result = Module1.ent(m_pNative, iElement);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// This property is set-only. The matrix's Native pointer is reinterpreted as
        /// AstGeomMatrix2d* and handed to the native arranger.
        /// </summary>
        public unsafe Geometry.Matrix2d MatLocal2ObjectCS { set { ASObjectsAPI.Arranger* local = m_pNative; AstGeomMatrix2d* pMatT = (AstGeomMatrix2d*)value.Native; Module1.enq(local, pMatT); GC.KeepAlive(this); } }

        /// <summary>
        /// This pointer stays null after the parameterless constructor, and every member passes it
        /// to native code as is.
        /// </summary>
        protected unsafe ASObjectsAPI.Arranger* m_pNative;

        protected unsafe Arranger(ASObjectsAPI.Arranger* pNative)
        {
            m_pNative = pNative;
        }

        /// <summary>
        /// Leaves m_pNative null, so no member may be used until a derived class assigns the
        /// protected pointer.
        /// </summary>
        protected unsafe Arranger()
        {
            m_pNative = null;
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Returns the native pointer
        /// </summary>
        public unsafe ASObjectsAPI.Arranger* Native { get { return m_pNative; } }
        /// <summary>
        /// When disposing is true, the call goes through DisposeManaged; when false, it calls
        /// ReleaseNative directly. Both branches reach the same release.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
                //dispose managed resources
            }
            else
            {
                //dispose unmanaged resources
                ReleaseNative();
            }
        }

        /// <summary>
        /// SuppressFinalize tells the runtime not to call a finalizer for this object afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

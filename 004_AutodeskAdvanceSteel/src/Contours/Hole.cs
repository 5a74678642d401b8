using System;
using System.Linq;
using Autodesk.AdvanceSteel.Runtime;
using System.Runtime.InteropServices;

using Autodesk.AdvanceSteel.Arrangement;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.Contours
{
    public partial class Hole : IDisposable
    {
        /// <summary>
        /// The values start at 1, so zero is not a valid hole type.
        /// </summary>
        public enum eHoleType
        {
            kHole = 1,
            kSlottedHole = 2,
            kCounterSunk = 3,
            kBlindHole = 4,
            kThreadHole = 5,
            kSunkBolt = 6,
            kPunchMark = 7,
        }

        public enum eSlottedHoleOrientation
        {
            kXAxis = 1,
            kYAxis = 2,
        }

        /// <summary>
        /// Protected, so derived hole types share this pointer and the destruction below.
        /// </summary>
        unsafe protected ASObjectsAPI.Hole* m_pNative;

        /// <summary>
        /// A hole made this way holds a null pointer until a derived type or internal code sets it.
        /// </summary>
        internal unsafe Hole()
        {
            m_pNative = null;
        }
        internal unsafe Hole(ASObjectsAPI.Hole* pNative)
        {
            m_pNative = pNative;
        }

        private void releaseObject()
        {
            freeNativeObject();
        }

        private unsafe void freeNativeObject()
        {
            // The pointer is cleared once destroyed, so a second Dispose destroys nothing.
            if (m_pNative != null)
            {
                ASObjectsNative.AsObjHole_Destroy(m_pNative);
                m_pNative = null;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetPolygon(out Polyline3d polygon, Arranger arranger, double dDeviation)
        {
            // Passes 0.0 as the last argument of the full overload.
            return GetPolygon(out polygon, arranger, dDeviation, 0.0);
        }


        /// <summary>
        /// The native integer is cast straight to eHoleType, so a value outside the enum still
        /// comes through.
        /// </summary>
        public unsafe eHoleType Type { get { eHoleType result = (eHoleType)ASObjectsNative.AsObjHole_getType(m_pNative); GC.KeepAlive(this); return result; } }

        /// <summary>
        /// The setter writes the diameter straight into the native hole.
        /// </summary>
        public unsafe double Diameter { get { double result = ASObjectsNative.AsObjHole_getDiameter(m_pNative); GC.KeepAlive(this); return result; } set { ASObjectsNative.AsObjHole_setDiameter(m_pNative, value); GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSameWith(Hole other)
        {
            ASObjectsAPI.Hole* pHole = m_pNative;
            // A null other throws when its pointer is read; the engine does the comparison.
            bool result = ASObjectsNative.AsObjHole_IsSameWith(pHole, ((Hole)other).m_pNative);

            GC.KeepAlive(this);

            return result;
        }

        unsafe public ASObjectsAPI.Hole* Native { get { return m_pNative; } }

        #region IDisposable Members

        /// <summary>
        /// Both branches free the native hole, so finalizing releases it as disposing does.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                releaseObject();
            }
            else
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
            // Without this, the finalizer would destroy the hole a second time after Dispose.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }

        #endregion
    }
}

/*
 * ExtendedHole is a Hole wrapper with four properties that read and write values on the native
 * object through Module1 functions. Each getter and setter passes m_pNative cast to
 * ASObjectsAPI.ExtendedHole*. Every accessor ends with GC.KeepAlive(this), so the wrapper stays
 * reachable until the native call has returned. Instances are built internally from a native Hole
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Arrangement;
using Autodesk.AdvanceSteel.Modelling;
namespace Autodesk.AdvanceSteel.Contours
{
    public class ExtendedHole : Autodesk.AdvanceSteel.Contours.Hole
    {
        internal unsafe ExtendedHole(ASObjectsAPI.Hole* pNative)
            : base((ASObjectsAPI.Hole*)pNative)
        {
        }
        public unsafe double Alpha_e
        {
            get
            {
                // Treating m_pNative as ASObjectsAPI.ExtendedHole* is valid only when the wrapped
                // native object is of that type, which is a precondition on whoever calls the
                // internal constructor.
                double res = Module1.eki((ASObjectsAPI.ExtendedHole*)this.m_pNative);
                // Without KeepAlive, the wrapper could become unreachable once m_pNative has been
                // read, and the collector could finalize it while the native call is still
                // running.
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                Module1.ekh((ASObjectsAPI.ExtendedHole*)this.m_pNative, value);
                GC.KeepAlive(this);
            }
        }


        public unsafe double SunkDepth
        {
            get
            {
                double res = Module1.ekg((ASObjectsAPI.ExtendedHole*)this.m_pNative);
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                Module1.ekf((ASObjectsAPI.ExtendedHole*)this.m_pNative, value);
                GC.KeepAlive(this);
            }
        }


        public unsafe double HeadDiameter
        {
            get
            {
                double res = Module1.eke((ASObjectsAPI.ExtendedHole*)this.m_pNative);
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                Module1.ekd((ASObjectsAPI.ExtendedHole*)this.m_pNative, value);
                GC.KeepAlive(this);
            }
        }


        public unsafe bool IsTappingRight
        {
            // U1 on the getter's return value and on the setter's parameter marshals the bool as
            // one byte to match the native call.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool res = Module1.ekc((ASObjectsAPI.ExtendedHole*)this.m_pNative);
                GC.KeepAlive(this);
                return res;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.ekb((ASObjectsAPI.ExtendedHole*)this.m_pNative, value);
                GC.KeepAlive(this);
            }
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

/*
 * SlottedHole is a Hole wrapper that exposes slot length and slot direction, each read and written
 * through Module1 calls on m_pNative cast to ASObjectsAPI.SlottedHole*. The direction is held as a
 * managed eDirection and converted to and from the native enum by numeric value. GC.KeepAlive
 * after every native call keeps the wrapper alive until the call returns.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Arrangement;
using Autodesk.AdvanceSteel.Connection;
namespace Autodesk.AdvanceSteel.Contours
{
    public class SlottedHole : Autodesk.AdvanceSteel.Contours.Hole
    {
        internal unsafe SlottedHole(ASObjectsAPI.Hole* pNative)
            : base((ASObjectsAPI.Hole*)pNative)
        {
        }
        public unsafe double SlotLength
        {
            get
            {
                double res = Module1.ehy((ASObjectsAPI.SlottedHole*)this.m_pNative);
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                Module1.ehx((ASObjectsAPI.SlottedHole*)this.m_pNative, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The values are fixed at 0, 1 and 2 because the property casts by number: kArcAlong is
        /// passed as 0 and kYAxis as 2.
        /// </summary>
        public enum eDirection
        {
            kArcAlong = 0,
            kXAxis = 1,
            kYAxis = 2
        }

        public unsafe Autodesk.AdvanceSteel.Contours.SlottedHole.eDirection SlotDirection
        {
            get
            {
                // A native value outside 0 to 2 still casts without error and gives an eDirection
                // with no named member.
                Autodesk.AdvanceSteel.Contours.SlottedHole.eDirection res = (Autodesk.AdvanceSteel.Contours.SlottedHole.eDirection)Module1.ehw((ASObjectsAPI.SlottedHole*)this.m_pNative);
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                Module1.ehv((ASObjectsAPI.SlottedHole*)this.m_pNative, (ASObjectsAPI.SlottedHole.eDirection)value);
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

/*
 * Exposes the settings of a native hole definition as managed properties. Each property reads the
 * stored pointer and calls the matching Tunnels getter or setter only when that pointer is
 * non-null. It then calls GC.KeepAlive so the wrapper stays reachable until the native call has
 * returned. With a null pointer, getters return a fixed default and setters do nothing, so no
 * exception reports the absent native object. Disposal goes through ReleaseNative and
 * Native_destroyInstance.
 */
using System;
using System.Runtime.InteropServices;
using ASObjectsAPI;
using AstCommonEnums;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.CADLink;
using Autodesk.AdvanceSteel.Utils;
using Autodesk.AdvanceSteel.Contours;

namespace Autodesk.AdvanceSteel.Modelling
{
    public partial class HoleDefinition : IDisposable
    {
        /// <summary>
        /// Set by the internal constructor and not changed here; every property and the Native
        /// getter read it.
        /// </summary>
        private unsafe ASObjectsAPI.HoleDefinition* m_pNative;

        #region Internal life cycle
        /// <summary>
        /// Stores the pointer as given without validation; a null value leaves the wrapper usable
        /// but inert, with every getter returning its default.
        /// </summary>
        internal unsafe HoleDefinition(ASObjectsAPI.HoleDefinition* holeDef)
        {
            this.m_pNative = holeDef;
        }
        #endregion
        private void ReleaseNative()
        {
            Native_destroyInstance();
        }

        #region Properties
        /// <summary>
        /// The hole kind; without a native object the getter returns the enum member whose value is
        /// 1, not 0.
        /// </summary>
        public unsafe Hole.eHoleType HoleType
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                // Default for a null pointer; a native value is converted to int and then back to
                // Hole.eHoleType, so its integer value passes through unchanged.
                int result = 1;
                if (0L != (long)native)
                {
                    result = (int)Tunnels.GetHoleType(native);
                }
                // Keeps this wrapper reachable until the native call is done, so the collector
                // cannot reclaim it while its pointer is still in use.
                GC.KeepAlive(this);
                return (Hole.eHoleType)result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    // The cast to eObjType copies the integer value, so both enums must assign the
                    // same numbers to each hole type for the setting to mean the same thing.
                    Tunnels.SetHoleType(native, (eObjType)value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns 0 when no native object exists, which cannot be told apart from a real index of
        /// 0.
        /// </summary>
        public unsafe int ConnElemIndex
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                int result = 0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetConnElemIndex(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetConnElemIndex(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reads and writes go straight to the native object with no range check; 0.0 is returned
        /// when the pointer is null.
        /// </summary>
        public unsafe double HoleTolerance
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                double result = 0.0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetHoleTolerance(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetHoleTolerance(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The slotted hole orientation; like HoleType, the null-pointer default is the member with
        /// value 1.
        /// </summary>
        public unsafe Hole.eSlottedHoleOrientation Direction
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                int result = 1;
                if (0L != (long)native)
                {
                    result = (int)Tunnels.GetSlottedHoleDirection(native);
                }
                GC.KeepAlive(this);
                return (Hole.eSlottedHoleOrientation)result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    // Converted by integer value into the native orientation enum, so the
                    // numbering of Hole.eSlottedHoleOrientation must match it.
                    Tunnels.SetSlottedHoleDirection(native, (AstCommonHoleStruct.eSlottedHoleOrientation)value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Slot length passed through as a double; no check ties it to Direction or HoleType here.
        /// </summary>
        public unsafe double SlotLength
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                double result = 0.0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetSlotLength(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetSlotLength(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Backed by the native hole offset call; 0.0 without a native object.
        /// </summary>
        public unsafe double Offset
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                double result = 0.0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetHoleOffset(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetHoleOffset(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Sink depth as stored natively; 0.0 without a native object, and any value is accepted on
        /// write.
        /// </summary>
        public unsafe double SunkDepth
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                double result = 0.0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetSunkDepth(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetSunkDepth(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Head diameter as stored natively; reads 0.0 and ignores writes without a native object.
        /// </summary>
        public unsafe double HeadDiameter
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                double result = 0.0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetHeadDiameter(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetHeadDiameter(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Maps to the native AlphaE value with the same null handling as the other double
        /// properties.
        /// </summary>
        public unsafe double Alpha_e
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                double result = 0.0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetAlphaE(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetAlphaE(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An int passed through unchanged in both directions; 0 without a native object.
        /// </summary>
        public unsafe int Tapping
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                int result = 0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetTapping(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetTapping(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Hole diameter as stored natively; writes are forwarded without checking the value
        /// against HeadDiameter or SlotLength.
        /// </summary>
        public unsafe double HoleDiameter
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                double result = 0.0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetHoleDiameter(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetHoleDiameter(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An int flag kept by the native object; this wrapper neither interprets nor changes the
        /// value.
        /// </summary>
        public unsafe int ChangedByUser
        {
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                int result = 0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetChangedByUser(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetChangedByUser(native, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns false without a native object, so an absent object reads the same as a hole not
        /// used for numbering.
        /// </summary>
        public unsafe bool HoleUsedForNumbering
        {
            // Declares the returned bool as a one-byte value for interop marshalling.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                bool result = false;
                if (0L != (long)native)
                {
                    result = Tunnels.GetHoleUsedForNumbering(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ASObjectsAPI.HoleDefinition* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetHoleUsedForNumbering(native, value);
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region native implementation

        /// <summary>
        /// Hands out the stored raw pointer unchanged, null included, for code that calls the
        /// native API directly.
        /// </summary>
        public unsafe ASObjectsAPI.HoleDefinition* Native
        {
            get
            {
                return m_pNative;
            }
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Both branches call ReleaseNative, so the native instance is released whether disposal is
        /// explicit or not.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseNative();
            }
            else
            {
                this.ReleaseNative();
            }
        }
        public void Dispose()
        {
            // Releases the native instance first, then suppresses finalization.
            this.Dispose(true);
            // Tells the runtime that finalization is not needed once Dispose has run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}

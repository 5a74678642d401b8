/*
 * Wraps a native per-element node record holding efforts addressed by index. Methods read, add,
 * replace and remove efforts through Tunnels calls after checking the native pointer and any
 * effort argument, returning 0 or null when a check fails. Count reports the native effort count.
 * Node.GetElementInfo and Node.RemoveElementInfo create these wrappers around pointers the node
 * returns.
 */
using System;
using System.Runtime.InteropServices;
using ASObjectsAPI;
using AstCommonEnums;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.CADLink;

namespace Autodesk.AdvanceSteel.StructuralAnalysis
{
    public partial class NodeElemInfo : IDisposable
    {
        /// <summary>
        /// Read by every member and by the Native getter; a null value makes all of them skip the
        /// native call.
        /// </summary>
        protected unsafe ASObjectsAPI.NodeElemInfo* m_pNative;

        private void ReleaseNative()
        {
            Native_destroyInstance();
        }

        #region methods

        /// <summary>
        /// Unlike Node.GetEffort, the native result is wrapped without a null check, so an Effort
        /// is returned whenever this record has a native pointer; null means only that the record
        /// itself has none.
        /// </summary>
        public unsafe Effort GetEffort(int index)
        {
            ASObjectsAPI.NodeElemInfo* native = this.m_pNative;
            if (0L != (long)native)
            {
                Effort effort = new Effort(Tunnels.GetElemInfoEffort(native, index));
                GC.KeepAlive(this);
                return effort;
            }
            GC.KeepAlive(this);
            return null;
        }
        /// <summary>
        /// Returns nothing, so a skipped call for a null effort is silent.
        /// </summary>
        public unsafe void AddEffort(Effort effort)
        {
            ASObjectsAPI.NodeElemInfo* native = this.m_pNative;
            if (0L != (long)native && effort != null)
            {
                ASObjectsAPI.NodeElemInfo* target = native;
                ASObjectsAPI.Effort* native2 = effort.Native;
                Tunnels.AddElemInfoEffort(target, native2);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The index goes to the native call unchecked; 0 is returned when the record pointer or
        /// the effort is null.
        /// </summary>
        public unsafe int SetEffort(int index, Effort effort)
        {
            ASObjectsAPI.NodeElemInfo* native = this.m_pNative;
            int result = 0;
            if (0L != (long)native && effort != null)
            {
                ASObjectsAPI.NodeElemInfo* target = native;
                ASObjectsAPI.Effort* native2 = effort.Native;
                result = Tunnels.SetElemInfoEffort(target, index, native2);
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Only the record pointer is checked; index is forwarded as is.
        /// </summary>
        public unsafe int RemoveEffort(int index)
        {
            ASObjectsAPI.NodeElemInfo* native = this.m_pNative;
            int result = 0;
            if (0L != (long)native)
            {
                result = Tunnels.RemoveElemInfoEffort(native, index);
            }
            GC.KeepAlive(this);
            return result;
        }
        #endregion

        #region properties

        /// <summary>
        /// Read-only count from the native record; 0 without a native pointer.
        /// </summary>
        public unsafe int Count
        {
            get
            {
                ASObjectsAPI.NodeElemInfo* native = this.m_pNative;
                int result = 0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetElemInfoEffortCount(native);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
        #region native implementation

        public unsafe ASObjectsAPI.NodeElemInfo* Native
        {
            get
            {
                return m_pNative;
            }
        }
        #endregion
        #region IDisposable implementation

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
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}

/*
 * Wraps a native key that names one element of a node by index and end; Node and NodeElemInfo use
 * it to address element records and efforts. Each property checks the native pointer and calls
 * Tunnels only when it is non-null; otherwise a read returns a default and a write is ignored.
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
    public partial class NodeElemKey : IDisposable
    {
        /// <summary>
        /// Node methods pass this pointer as the key's native pointer; when it is null, every
        /// property here falls back to its default.
        /// </summary>
        protected unsafe ASObjectsAPI.NodeElemKey* m_pNative;
        private void ReleaseNative()
        {
            Native_destroyInstance();
        }

        #region Properties

        /// <summary>
        /// False without a native key; otherwise the native validity test decides.
        /// </summary>
        public unsafe bool IsValid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ASObjectsAPI.NodeElemKey* native = this.m_pNative;
                bool result = false;
                if (0L != (long)native)
                {
                    result = Tunnels.IsElemKeyValid(native);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// 0 without a native key, which reads the same as a real index of 0.
        /// </summary>
        public unsafe int ElementIndex
        {
            get
            {
                ASObjectsAPI.NodeElemKey* native = this.m_pNative;
                int result = 0;
                if (0L != (long)native)
                {
                    result = Tunnels.GetElementIndex(native);
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ASObjectsAPI.NodeElemKey* native = this.m_pNative;
                if (0L != (long)native)
                {
                    Tunnels.SetElementIndex(native, value);
                }
                GC.KeepAlive(this);
            }
        }
        public unsafe Node.eNodeElemEnd ElementEnd
        {
            get
            {
                ASObjectsAPI.NodeElemKey* native = this.m_pNative;
                // -1 is eNodeElemEnd.NotSet, so a key with no native object reports its end as not
                // set.
                int result = -1;
                if (0L != (long)native)
                {
                    result = (int)Tunnels.GetElementEnd(native);
                }
                GC.KeepAlive(this);
                return (Node.eNodeElemEnd)result;
            }
            set
            {
                ASObjectsAPI.NodeElemKey* native = this.m_pNative;
                if (0L != (long)native)
                {
                    // The cast keeps the integer value, so the managed and native end enums must
                    // number their members alike.
                    Tunnels.SetElementEnd(native, (ASObjectsAPI.Node.eNodeElemEnd)value);
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
        #region native implementation

        public unsafe ASObjectsAPI.NodeElemKey* Native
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
            // Stops finalization once the native key has been released by Dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        } 
        #endregion
    }
}

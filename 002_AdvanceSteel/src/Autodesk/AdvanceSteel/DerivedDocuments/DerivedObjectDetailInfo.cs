/*
 * Extends DerivedObjectInfo with a detail kind. The native detail pointer is stored in the base as
 * a DerivedObjectInfo pointer, and GetDetailType casts it back to read the kind through
 * Module1.ok.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.DerivedDocuments
{
    public class DerivedObjectDetailInfo : DerivedObjectInfo
    {
        public enum DetailType
        {
            kOverview = 0,
            Subpart = 1,
            MultiPart = 2
        }

        internal unsafe DerivedObjectDetailInfo(ASAPI.DerivedObjectDetailInfo* pDerObj)
            : base((ASAPI.DerivedObjectInfo*)pDerObj)
        {
        }

        public DerivedObjectDetailInfo()
        {
        }

        private void DisposeManaged()
        {
        }

        public unsafe DetailType GetDetailType()
        {
            // Without a native pointer the default 1 is returned, which is DetailType.Subpart.
            int result = 1;
            ASAPI.DerivedObjectDetailInfo* internalObjectInfo = (ASAPI.DerivedObjectDetailInfo*)GetInternalObjectInfo();
            if (internalObjectInfo != null)
            {
                result = global::Module1.ok(internalObjectInfo);
            }

            System.GC.KeepAlive(this);
            return (DetailType)result;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally makes the base release its native block even if DisposeManaged
                // throws. The non-disposing path goes to the base, which then releases nothing.
                try
                {
                    DisposeManaged();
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
}

/*
 * Wraps a native derived-object pointer and turns it into an info wrapper on demand. GetInfo asks
 * Module1.oj about the object and, depending on the answer, builds either a plain
 * DerivedObjectInfo or a DerivedObjectDetailInfo around a freshly allocated 8-byte native block.
 * Each returned wrapper owns its own block and must be disposed separately from this object. This
 * object's own block is freed by ReleaseNative on Dispose. A wrapper made with the public
 * constructor holds no pointer, and its GetInfo returns null.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.DerivedDocuments
{
    public class DerivedObject : IDisposable
    {
        /// <summary>
        /// Owned native pointer; it is null for the public constructor and after Dispose.
        /// </summary>
        private unsafe ASAPI.DerivedObject* m_pDerivedObject;

        internal unsafe DerivedObject(ASAPI.DerivedObject* pDerObj)
        {
            m_pDerivedObject = pDerObj;
        }

        public unsafe DerivedObject()
        {
            m_pDerivedObject = default(ASAPI.DerivedObject*);
        }

        /// <summary>
        /// Returns the 8-byte block and clears the field, so a second Dispose does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            ASAPI.DerivedObject* ptr = m_pDerivedObject;
            if (ptr != default(ASAPI.DerivedObject*))
            {
                global::Module1.delete(ptr, 8uL);
                m_pDerivedObject = default(ASAPI.DerivedObject*);
            }
        }

        public unsafe DerivedObjectInfo GetInfo()
        {
            ASAPI.DerivedObjectDetailInfo* detailPtr;
            ASAPI.DerivedObjectInfo* infoPtr;
            DerivedObjectInfo result = null;
            ASAPI.DerivedObject* ptr = m_pDerivedObject;
            if (ptr != default(ASAPI.DerivedObject*))
            {
                // A nonzero answer from oj selects the plain info branch and zero selects the
                // detail branch. The detail result still comes back through the DerivedObjectInfo
                // return type, so callers test its runtime type to reach GetDetailType.
                if ((int)global::Module1.oj(ptr) != 0)
                {
                    infoPtr = (ASAPI.DerivedObjectInfo*)global::Module1.@new(8uL);
                    bool constructed = false;
                    ASAPI.DerivedObjectInfo* createdInfo;
                    try
                    {
                        if (infoPtr != default(ASAPI.DerivedObjectInfo*))
                        {
                            createdInfo = global::Module1.og(infoPtr, global::Module1.oh(m_pDerivedObject));
                        }
                        else
                        {
                            createdInfo = default(ASAPI.DerivedObjectInfo*);
                        }

                        constructed = true;
                    }
                    finally
                    {
                        // If og throws, the finally frees the unused block and the exception
                        // propagates. A null block pointer instead yields a wrapper holding null.
                        if (!constructed)
                        {
                            global::Module1.delete(infoPtr, 8uL);
                        }
                    }

                    result = new DerivedObjectInfo(createdInfo);
                }
                else
                {
                    detailPtr = (ASAPI.DerivedObjectDetailInfo*)global::Module1.@new(8uL);
                    bool detailConstructed = false;
                    ASAPI.DerivedObjectDetailInfo* createdDetail;
                    try
                    {
                        if (detailPtr != default(ASAPI.DerivedObjectDetailInfo*))
                        {
                            // The same value returned by oh is cast to the detail pointer type
                            // here, so both branches build from the same source.
                            createdDetail = global::Module1.oi(detailPtr, (AstDerivedObjectDetailInfo*)global::Module1.oh(m_pDerivedObject));
                        }
                        else
                        {
                            createdDetail = default(ASAPI.DerivedObjectDetailInfo*);
                        }

                        detailConstructed = true;
                    }
                    finally
                    {
                        // As in the plain branch, the block is freed only when oi throws.
                        if (!detailConstructed)
                        {
                            global::Module1.delete(detailPtr, 8uL);
                        }
                    }

                    result = new DerivedObjectDetailInfo(createdDetail);
                }
            }

            // Keeps this wrapper reachable until the native calls above have returned.
            GC.KeepAlive(this);
            return result;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

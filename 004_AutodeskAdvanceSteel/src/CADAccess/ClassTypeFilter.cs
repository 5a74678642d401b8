using System;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// Owns a native class filter and destroys it on Dispose or on finalization.
    /// </summary>
    public class ClassTypeFilter: IClassTypeFilter, IDisposable
    {
        /// <summary>
        /// The native filter this wrapper destroys; SetNative replaces it without destroying the
        /// previous one.
        /// </summary>
        unsafe ASObjectsAPI.ClassTypeFilter* m_pNative;

        /// <summary>
        /// A new native filter, which accepts every class until told otherwise.
        /// </summary>
        public unsafe ClassTypeFilter()
        {
            m_pNative = ASObjectsNative.AsObjClassTypeFilter_Create();
        }

        public unsafe ClassTypeFilter(ASObjectsAPI.ClassTypeFilter* pNative)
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
                ASObjectsNative.AsObjClassTypeFilter_Destroy(m_pNative);
                m_pNative = null;
            }
        }

        /// <summary>
        /// Starts from a state where every class is accepted; later Append calls then narrow the
        /// set.
        /// </summary>
        public virtual unsafe void AcceptAllFirst()
        {
            ASObjectsNative.AsObjClassTypeFilter_AcceptAllFirst(m_pNative);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Starts from a state where every class is rejected; later AppendAccepted calls then widen
        /// the set.
        /// </summary>
        public virtual unsafe void RejectAllFirst()
        {
            ASObjectsNative.AsObjClassTypeFilter_RejectAllFirst(m_pNative);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Matches the exact class only; use AppendAcceptedBaseClass to cover derived types as
        /// well.
        /// </summary>
        public virtual unsafe void AppendAcceptedClass(FilerObject.eObjectType classType)
        {
            // The managed enum is cast to the native enum, so the two must keep the same numeric
            // values.
            ASObjectsNative.AsObjClassTypeFilter_AppendAcceptedClass(m_pNative, (ASObjectsAPI.FilerObject.eObjectType)classType);

            GC.KeepAlive(this);
        }

        public virtual unsafe void AppendRejectedClass(FilerObject.eObjectType classType)
        {
            ASObjectsNative.AsObjClassTypeFilter_AppendRejectedClass(m_pNative, (ASObjectsAPI.FilerObject.eObjectType)classType);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Accepts the class together with the classes derived from it, as opposed to the
        /// exact-match AppendAcceptedClass.
        /// </summary>
        public virtual unsafe void AppendAcceptedBaseClass(FilerObject.eObjectType classType)
        {
            ASObjectsNative.AsObjClassTypeFilter_AppendAcceptedBaseClass(m_pNative, (ASObjectsAPI.FilerObject.eObjectType)classType);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rejects the class together with the classes derived from it.
        /// </summary>
        public virtual unsafe void AppendRejectedBaseClass(FilerObject.eObjectType classType)
        {
            ASObjectsNative.AsObjClassTypeFilter_AppendRejectedBaseClass(m_pNative, (ASObjectsAPI.FilerObject.eObjectType)classType);

            GC.KeepAlive(this);
        }

        public virtual unsafe void Reset()
        {
            ASObjectsNative.AsObjClassTypeFilter_Reset(m_pNative);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns a type chosen by the filter, cast back from the native enum; the numbering of
        /// both enums must match.
        /// </summary>
        public virtual unsafe FilerObject.eObjectType Filter(FilerObject.eObjectType classType)
        {
            ASObjectsAPI.FilerObject.eObjectType result = ASObjectsNative.AsObjClassTypeFilter_filter(m_pNative, (ASObjectsAPI.FilerObject.eObjectType)classType);

            GC.KeepAlive(this);
            return (FilerObject.eObjectType)result;
        }

        /// <summary>
        /// The old pointer is not destroyed; the caller must release it or it leaks.
        /// </summary>
        public unsafe void SetNative(ASObjectsAPI.ClassTypeFilter* pNative)
        {
            m_pNative = pNative;
        }

        /// <summary>
        /// The pointer is still owned by this wrapper, so it must not be used after Dispose.
        /// </summary>
        public unsafe ASObjectsAPI.ClassTypeFilter* GetNative()
        {
            return m_pNative;
        }

        /// <summary>
        /// Both branches free the native filter, so a finalized filter is destroyed even if it was
        /// never disposed.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                freeNativeObject();
            }
            else
            {
                // Clean up any native resources held directly by this instance.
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
            // Without this, the finalizer would call Destroy on a filter that was already
            // destroyed.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }


    }


}

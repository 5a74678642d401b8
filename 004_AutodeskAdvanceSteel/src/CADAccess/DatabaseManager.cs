using System;
using System.Linq;
using Autodesk.AdvanceSteel.Runtime;
using Autodesk.AdvanceSteel.CADLink.Database;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.CADAccess
{
    /// <summary>
    /// Wraps a native database iterator and destroys it when disposed or finalized.
    /// </summary>
    public class DatabaseIterator : IDisposable
    {
        unsafe ASObjectsAPI.DatabaseIterator* m_pNative;

        /// <summary>
        /// A new native iterator over the model objects of the current database.
        /// </summary>
        public unsafe DatabaseIterator()
        {
            m_pNative = ASObjectsNative.AsObjDatabaseIterator_Create(null);
        }

        /// <summary>
        /// Takes ownership of the pointer, so the native iterator is destroyed when this wrapper is
        /// disposed.
        /// </summary>
        public unsafe DatabaseIterator(ASObjectsAPI.DatabaseIterator* pNative)
        {
            m_pNative = pNative;
        }

        ~DatabaseIterator()
        {
            Dispose(false);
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
                ASObjectsNative.AsObjDatabaseIterator_Destroy(m_pNative);
                m_pNative = null;
            }
        }

  
        /// <summary>
        /// Each read moves the native iterator forward; reading it twice skips an object.
        /// </summary>
        public unsafe FilerObject Next
        {
            get
            {
                // The native object is wrapped through GetFilerObject, which picks the managed
                // subclass.
                FilerObject result = FilerObject.GetFilerObject(ASObjectsNative.AsObjDatabaseIterator_next(m_pNative));

                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Count reported by the native iterator; reading it makes no managed allocation.
        /// </summary>
        public unsafe Int32 NumberOfObjects
        {
            get
            {
                int result = ASObjectsNative.AsObjDatabaseIterator_numberOfObjects(m_pNative);

                GC.KeepAlive(this);
                return result;
            }
        }


        /// <summary>
        /// Replaces the pointer without destroying the previous one, which stays the caller's to
        /// release.
        /// </summary>
        public unsafe void SetNative(ASObjectsAPI.DatabaseIterator* pNative)
        {
            m_pNative = pNative;
        }

        public unsafe ASObjectsAPI.DatabaseIterator* GetNative()
        {
            return m_pNative;
        }

        /// <summary>
        /// Both branches free the iterator, so the finalizer also releases it.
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
            // Finalization is suppressed so the iterator is destroyed only once after an explicit
            // Dispose.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }


    }


    public partial class DatabaseManager
    {

        /// <summary>
        /// Opens in kNormal mode.
        /// </summary>
        public static FilerObject Open(ObjectId id)
        {
            return Open(id, FilerObject.eOpenMode.kNormal);
        }


        /// <summary>
        /// Passes true to the full overload.
        /// </summary>
        public static ObjectId GetFilerObjectId(ObjectId idCadEntity)
        {
            return GetFilerObjectId(idCadEntity, true);
        }

        public static void GetModelObjectIds(out ObjectId[] ids)
        {    
            // Null filter and null third argument: the full overload is asked for all model
            // objects.
            GetModelObjectIds(out ids, null, null);
        }

        public static void GetModelObjectIds(out ObjectId[] ids, ClassTypeFilter pFilter)
        {            
            // Filters by class type only; the third argument stays null.
            GetModelObjectIds(out ids, pFilter, null);
        }
    }

}

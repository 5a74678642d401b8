/*
 * Wraps the native info object of a DerivedDocument in a disposable DerivedDocumentInfo. GetInfo
 * takes the document's native pointer, builds a native info object in an 8-byte block through
 * Module1, and gives ownership of that block to the returned wrapper, which frees it on Dispose.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
namespace Autodesk.AdvanceSteel.DerivedDocuments
{
    public class DerivedDocumentExtension
    {
        public unsafe static DerivedDocumentInfo GetInfo(DerivedDocument DerDoc)
        {
            ASAPI.DerivedDocumentInfo* ptr;
            ASAPI.DerivedDocumentInfo* created;
            DerivedDocumentInfo result = null;
            // A null document yields null rather than an empty wrapper.
            if (DerDoc != null)
            {
                ptr = (ASAPI.DerivedDocumentInfo*)global::Module1.@new(8uL);
                bool constructed = false;
                try
                {
                    if (ptr != default(ASAPI.DerivedDocumentInfo*))
                    {
                        created = global::Module1.od(ptr, global::Module1.oc((AstDerivedDocument*)DerDoc.GetNative()));
                    }
                    else
                    {
                        created = default(ASAPI.DerivedDocumentInfo*);
                    }

                    constructed = true;
                }
                finally
                {
                    // If construction throws, constructed stays false and the block is freed
                    // before the exception propagates. If the block pointer is null, the wrapper
                    // receives a null pointer.
                    if (!constructed)
                    {
                        global::Module1.delete(ptr, 8uL);
                    }
                }

                result = new DerivedDocumentInfo(created);
            }

            return result;
        }
    }
}

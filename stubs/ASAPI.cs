// Stands in for the host CAD program's native types of the services layer (part 002), which are
// not rebuilt here. See README.

using HostStandIn;

namespace ASAPI
{
	/// <summary>
	/// The host's information on a derived document: an 8-byte block that holds the document.
	/// </summary>
	public unsafe struct DerivedDocumentInfo
	{
		private AstDerivedDocument* m_document;

		/// <summary>
		/// The document that an information block is made from; null for one the host does not know.
		/// </summary>
		public static AstDerivedDocument* Source(AstDerivedDocument* document)
		{
			return Host.Get<Host.DerivedDocument>(document) == null ? null : document;
		}

		/// <summary>
		/// Makes the information block of the document in the memory given.
		/// </summary>
		public static DerivedDocumentInfo* Construct(DerivedDocumentInfo* block, AstDerivedDocument* document)
		{
			block->m_document = document;
			return block;
		}

		public static void Destroy(DerivedDocumentInfo* info)
		{
			info->m_document = null;
		}

		/// <summary>
		/// The approval status of the document; 0 (not set) for an unknown document.
		/// </summary>
		public static int GetApprovalStatus(DerivedDocumentInfo* info)
		{
			return Host.Get<Host.DerivedDocument>(info->m_document)?.ApprovalStatus ?? 0;
		}
	}
}

using System;
using System.Runtime.InteropServices;

namespace Autodesk.AdvanceSteel.DerivedDocuments
{
    /// <summary>                                                                                                                                                                                                        
    /// Derived document class.
    /// </summary>
	public class DerivedDocument : IDisposable
	{

        /// <summary>
        /// Derived document type enumeration.
        /// </summary>
        public enum eDocType
		{
            /// <summary>
            ///  Drawing view
            /// </summary>
            kDetail = 0,
            /// <summary>
            ///  Bill of materials
            /// </summary>
            kBOM = 1,
            /// <summary>
            ///  Numerical controlled document
            /// </summary>
            kNC = 2,
            /// <summary>
            ///  For internal use
            /// </summary>
			kAll=3
        }

        /// <summary>
        /// Derived document sub type enumeration.
        /// The used sub type also depends on the document type property.
        /// </summary>
        public enum eDocSubType
		{
            /// <summary>
            /// Use general type (e.g. in drawings)
            /// </summary>
			kDStV=0,
            /// <summary>
            /// DI12 20 specified extension
            /// </summary>
            kDSTVExtension = 1,
            /// <summary>
            /// Use other NC type (optimized DSTV)
            /// </summary>
			kOtherNC=2,
            /// <summary>
            /// kNone
            /// </summary>
			kNone=3,
            /// <summary>
            /// For internal use
            /// </summary>
			kAllSub=4
        }
		/// <summary>
		/// Raw native pointer; this wrapper never frees it, since both dispose paths are empty.
		/// </summary>
		private unsafe AstDerivedDocument* m_pNative;
		/// <summary>
		/// Public so any caller holding a native document pointer can wrap it.
		/// </summary>
		public unsafe DerivedDocument(AstDerivedDocument* pNative)
		{
			m_pNative = pNative;
		}

        private DerivedDocument() { }

        private void DisposeManaged() { }

        private void ReleaseNative() { }

		/// <summary>
		/// Replaces the wrapped pointer and does not release the previous one.
		/// </summary>
		public unsafe void SetNative(AstDerivedDocument* pNative)
		{
			m_pNative = pNative;
		}

		public unsafe AstDerivedDocument* GetNative()
		{
			return m_pNative;
		}

		/// <summary>
		/// Does nothing, so Dispose releases no native state for this class.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

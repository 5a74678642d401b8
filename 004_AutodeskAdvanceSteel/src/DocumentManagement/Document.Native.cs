namespace Autodesk.AdvanceSteel.DocumentManagement
{
    public partial class Document
    {
        /// <summary>
        /// The host owns the document, so only the pointer is given up.
        /// </summary>
        private unsafe void freeNativeObject()
        {
            m_pDocument = null;
        }
    }
}

namespace Autodesk.AdvanceSteel.DocumentManagement
{
    public partial class DocumentAccess
    {
        /// <summary>
        /// Ends the transaction of this access and discards the changes made in it; after that
        /// there is nothing left to discard.
        /// </summary>
        public void DiscardAllChanges()
        {
            if (_trans != null)
            {
                _trans.Discard();
                _trans = null;
            }
        }
    }
}

/*
 * Exposes a single static method, MarkUndo, which forwards to a parameterless Module1 routine.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
namespace Autodesk.AdvanceSteel.DocumentManagement
{
    public class DocumentManagerUtils
    {
        public static void MarkUndo()
        {
            global::Module1.ov();
        }
    }
}

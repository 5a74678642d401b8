/*
 * Each call returns a new OpenDatabase wrapper whose Native comes from Module1.enj; the method is
 * static, so no CADDocumentManager instance is needed.
 */
using Autodesk.AdvanceSteel.CADAccess;
namespace Autodesk.AdvanceSteel.DocumentManagement
{
    public class CADDocumentManager
    {
        public static unsafe OpenDatabase GetCurrentDatabase()
        {
            Autodesk.AdvanceSteel.CADAccess.OpenDatabase openDatabase = new OpenDatabase();
            openDatabase.Native = Module1.enj();
            return openDatabase;
        }
    }
}

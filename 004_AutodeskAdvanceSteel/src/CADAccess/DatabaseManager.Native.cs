using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Runtime;

namespace Autodesk.AdvanceSteel.CADAccess
{
    public partial class DatabaseManager
    {
        /// <summary>
        /// The object of the current database with this id, in the managed class of its type;
        /// null when there is none.
        /// </summary>
        public static unsafe FilerObject Open(ObjectId id, FilerObject.eOpenMode mode)
        {
            return FilerObject.GetFilerObject(ASObjectsNative.AsObjDatabase_Open(id, (int)mode));
        }

        /// <summary>
        /// The id of the object behind a CAD entity; with bMustExist, null unless the current
        /// database holds it.
        /// </summary>
        public static ObjectId GetFilerObjectId(ObjectId idCadEntity, bool bMustExist)
        {
            return ASObjectsNative.AsObjDatabase_GetFilerObjectId(idCadEntity, bMustExist);
        }

        /// <summary>
        /// The ids of the model objects of the database, the current one for null, that pass the
        /// filter; a null filter passes all.
        /// </summary>
        public static unsafe void GetModelObjectIds(out ObjectId[] ids, ClassTypeFilter pFilter, OpenDatabase database)
        {
            ids = ASObjectsNative.AsObjDatabase_GetModelObjectIds(database == null ? null : database.Native, pFilter == null ? null : pFilter.GetNative());
        }
    }
}

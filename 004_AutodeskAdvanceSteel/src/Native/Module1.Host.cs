using ASObjectsAPI;
using Autodesk.AdvanceSteel.Runtime;

/// <summary>
/// The object model's native layer: each function is one call into the host.
/// </summary>
internal static unsafe partial class Module1
{
	/// <summary>
	/// Starts a transaction on the document, or on the current one for null.
	/// </summary>
	internal static Transaction* fbn(Document* doc, bool bReadOnly)
	{
		return ASObjectsNative.AsObjDatabase_getTransaction(doc, bReadOnly);
	}

	internal static int fmx()
	{
		return ASObjectsNative.AsObjDocument_IsDuringXRefEdit();
	}

	/// <summary>
	/// Closes the native object.
	/// </summary>
	internal static void fdd(FilerObject* filerObject)
	{
		ASObjectsNative.AsObjFilerObject_Close(filerObject);
	}

	internal static OpenDatabase* enj()
	{
		return ASObjectsNative.AsObjDatabase_GetCurrent();
	}

	internal static AcDbHostApplicationServices* acdbHostApplicationServices()
	{
		return ASObjectsNative.AsObjHost_ApplicationServices();
	}

	/// <summary>
	/// Makes the database the working database of the application services.
	/// </summary>
	internal static void dtz(AcDbHostApplicationServices* services, AcDbDatabase* database)
	{
		ASObjectsNative.AsObjHost_SetWorkingDatabase(services, database);
	}

	internal static void dme(AstString* str)
	{
		ASObjectsNative.AsObjBlock_Clear(str, sizeof(AstString));
	}

	internal static void ctq(NativeBlock32* block)
	{
		ASObjectsNative.AsObjBlock_Clear(block, sizeof(NativeBlock32));
	}

	internal static void dnf(AstGeomPoint3d* point)
	{
		ASObjectsNative.AsObjGeom_Release(point);
	}

	internal static void dnz(AstGeomVector2d* vector)
	{
		ASObjectsNative.AsObjGeom_Release(vector);
	}

	internal static void dnr(AstGeomVector3d* vector)
	{
		ASObjectsNative.AsObjGeom_Release(vector);
	}

	/// <summary>
	/// The passive construction object that drives this one; null when none does.
	/// </summary>
	internal static PassiveConstructionObject* fjn(PassiveConstructionObject* passive)
	{
		return ASObjectsNative.AsObjPassiveConstructionObject_GetDriving(passive);
	}
}

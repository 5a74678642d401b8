// Stands in for the host CAD program's flat native functions, which are not rebuilt here; each
// works on the in-memory model of Host.cs. See README.

using System;
using System.Collections.Generic;
using System.Linq;
using ASObjectsAPI;
using Autodesk.AdvanceSteel.CADLink.Database;
using HostStandIn;
using ObjectType = ASObjectsAPI.FilerObject.eObjectType;

namespace Autodesk.AdvanceSteel.Runtime
{
	public static unsafe class ASObjectsNative
	{
		// ---- documents ----

		public static Document* AsObjDocument_GetCurrentDocument()
		{
			return (Document*)Host.DocumentPointer(Host.Current);
		}

		public static void AsObjDocument_SetCurrentDocument(Document* document)
		{
			Host.MakeCurrent(Host.Get<HostDocument>(document));
		}

		public static bool AsObjDocument_Equals(Document* document1, Document* document2)
		{
			return Host.DocumentAt(document1) == Host.DocumentAt(document2);
		}

		/// <summary>
		/// Locks the document, or the current one for null; 0 when there is none.
		/// </summary>
		public static int AsObjDocument_Lock(Document* document)
		{
			HostDocument target = Host.DocumentAt(document);
			if (target == null)
				return 0;
			target.LockCount++;
			return 1;
		}

		/// <summary>
		/// Unlocks the document, or the current one for null; 0 when it is not locked.
		/// </summary>
		public static int AsObjDocument_Unlock(Document* document)
		{
			HostDocument target = Host.DocumentAt(document);
			if (target == null || target.LockCount == 0)
				return 0;
			target.LockCount--;
			return 1;
		}

		public static long AsObjDocument_GetBuildingManagerObjectIdAsOldId(Document* document)
		{
			return Host.DocumentAt(document).BuildingStructureManager.Id.Handle;
		}

		public static int AsObjDocument_IsDuringXRefEdit()
		{
			return Host.XRefEdit ? 1 : 0;
		}

		// ---- databases and transactions ----

		/// <summary>
		/// The database of the current document; null when there is none.
		/// </summary>
		public static OpenDatabase* AsObjDatabase_GetCurrent()
		{
			return (OpenDatabase*)Host.DocumentPointer(Host.Current);
		}

		public static void AsObjTransaction_SetReactor(TransactionReactor reactor)
		{
			Host.Reactor = reactor;
		}

		/// <summary>
		/// Starts a transaction on the document, or the current one for null, and reports it to the
		/// reactor; null when there is no document.
		/// </summary>
		public static Transaction* AsObjDatabase_getTransaction(Document* document, bool bReadOnly)
		{
			HostDocument target = Host.DocumentAt(document);
			if (target == null)
				return null;
			Host.Raise(TransactionState.AboutToStart, target);
			List<HostObject> snapshot = target.Snapshot();
			target.Transactions.Add(snapshot);
			Host.Raise(TransactionState.Started, target);
			return (Transaction*)Host.Register(new KeyValuePair<HostDocument, List<HostObject>>(target, snapshot));
		}

		/// <summary>
		/// Ends the transaction: commits its changes, or discards them when bCommit is false. A
		/// transaction that has ended is left alone.
		/// </summary>
		public static void AsObjTransaction_Close(Transaction* transaction, bool bCommit)
		{
			if (!(Host.Get<object>(transaction) is KeyValuePair<HostDocument, List<HostObject>> record))
				return;
			Host.Unregister(transaction);
			HostDocument target = record.Key;
			int index = target.Transactions.IndexOf(record.Value);
			// An outer transaction that ended first took this one's snapshot with it.
			if (index < 0)
				return;
			Host.Raise(bCommit ? TransactionState.AboutToEnd : TransactionState.AboutToCancel, target);
			if (!bCommit)
				target.Restore(record.Value);
			target.Transactions.RemoveRange(index, target.Transactions.Count - index);
			Host.Raise(bCommit ? TransactionState.Ended : TransactionState.Canceled, target);
		}

		// ---- objects ----

		/// <summary>
		/// Opens the object of the current database; null when it has none with this id.
		/// </summary>
		public static FilerObject* AsObjDatabase_Open(ObjectId id, int openMode)
		{
			HostObject item = Host.Current?.Find(id);
			if (item != null)
				item.OpenCount++;
			return (FilerObject*)Host.Pointer(item);
		}

		/// <summary>
		/// The model objects of the database, or of the current one for null, that pass the filter.
		/// </summary>
		public static ObjectId[] AsObjDatabase_GetModelObjectIds(OpenDatabase* database, ClassTypeFilter* filter)
		{
			HostDocument target = Host.DocumentAt(database);
			if (target == null)
				return new ObjectId[0];
			return target.Objects.Where(o => filter == null || AsObjClassTypeFilter_filter(filter, o.Type) != ObjectType.kUnknown).Select(o => o.Id).ToArray();
		}

		/// <summary>
		/// The id of the object behind a CAD entity; every entity of the model is an object, so it
		/// is the entity's own id. When bMustExist is set, null unless the current database holds it.
		/// </summary>
		public static ObjectId AsObjDatabase_GetFilerObjectId(ObjectId idCadEntity, bool bMustExist)
		{
			return !bMustExist || Host.Current?.Find(idCadEntity) != null ? idCadEntity : null;
		}

		public static void AsObjFilerObject_Close(FilerObject* filerObject)
		{
			HostObject item = Host.FindObject(filerObject);
			if (item != null && item.OpenCount > 0)
				item.OpenCount--;
		}

		public static ObjectType AsObjFilerObject_Type(FilerObject* filerObject)
		{
			return Host.FindObject(filerObject)?.Type ?? ObjectType.kUnknown;
		}

		/// <summary>
		/// The object's id; null when the object is no longer in the model.
		/// </summary>
		public static ObjectId AsObjFilerObject_GetObjectId(FilerObject* filerObject)
		{
			return Host.FindObject(filerObject)?.Id;
		}

		public static void AsObjFilerObject_SetLayer(FilerObject* filerObject, string layer, bool bCreateIfMissing)
		{
			HostObject item = Host.FindObject(filerObject);
			if (item != null)
				item.Layer = layer;
		}

		/// <summary>
		/// A property of the object as text; null when it has none.
		/// </summary>
		public static string AsObjFilerObject_GetProperty(FilerObject* filerObject, string name)
		{
			return Host.ObjectAt(filerObject).Properties.TryGetValue(name, out string value) ? value : null;
		}

		public static void AsObjFilerObject_SetProperty(FilerObject* filerObject, string name, string value)
		{
			Host.ObjectAt(filerObject).Properties[name] = value;
		}

		// ---- modelling ----

		/// <summary>
		/// A plate on the closed outline in the current document; null for fewer than three
		/// vertices or without a document.
		/// </summary>
		public static Plate* AsObjPlate_CreateNative(AstGeomPolyline3d* poly)
		{
			return (Plate*)Host.CreateFromOutline(poly, ObjectType.kPlate);
		}

		/// <summary>
		/// The area of the plate's outline, whatever the face: the stand-in's plates have no holes
		/// and equal faces.
		/// </summary>
		public static double AsObjPlateBase_GetArea(PlateBase* plate, int nFace)
		{
			return HostGeometry.PolygonArea(Host.ObjectAt(plate).Points("outline"));
		}

		/// <summary>
		/// Outline area times thickness (default 10) times density (default steel, 7.85e-6 kg per
		/// cubic unit of length).
		/// </summary>
		public static double AsObjPlateBase_GetWeight(PlateBase* plate, int nWeightType)
		{
			HostObject item = Host.ObjectAt(plate);
			return AsObjPlateBase_GetArea(plate, -1) * item.Number("thickness", 10) * item.Number("density", 7.85e-6);
		}

		/// <summary>
		/// The plate that the feature belongs to (its plate property names it); null when none.
		/// </summary>
		public static FilerObject* AsObjPlateFeat_GetPlate(PlateFeat* feature, bool bFromShadow)
		{
			return (FilerObject*)Host.Pointer(Host.Referenced(Host.ObjectAt(feature), "plate"));
		}

		/// <summary>
		/// The system-line arc of the beam from its start, end, center and normal.
		/// </summary>
		public static void AsObjBentBeamBase_GetArc(BentBeamBase* beam, AstGeomCircArc3d* arc)
		{
			HostObject item = Host.ObjectAt(beam);
			HostGeometry.Arc(item.Points("start")[0], item.Points("end")[0], item.Points("center")[0], item.Points("normal")[0], arc);
		}

		public static void AsObjBentBeamBase_GetArcCenter(BentBeamBase* beam, out double x, out double y, out double z)
		{
			Host.ObjectAt(beam).Point("center", out x, out y, out z);
		}

		public static void AsObjBentBeamBase_GetArcNormal(BentBeamBase* beam, out double x, out double y, out double z)
		{
			AstGeomCircArc3d arc;
			AsObjBentBeamBase_GetArc(beam, &arc);
			x = arc.normal.x;
			y = arc.normal.y;
			z = arc.normal.z;
		}

		/// <summary>
		/// The length of the arc.
		/// </summary>
		public static double AsObjBentBeamBase_GetPhysLength(BentBeamBase* beam, int bodyContext)
		{
			AstGeomCircArc3d arc;
			AsObjBentBeamBase_GetArc(beam, &arc);
			return arc.radius * (arc.endAngle - arc.startAngle);
		}

		public static Autodesk.AdvanceSteel.Geometry.Polyline3d AsObjPolyBeam_GetPolyline(PolyBeam* beam, bool bFromShadow)
		{
			return new Autodesk.AdvanceSteel.Geometry.Polyline3d(Host.ObjectAt(beam).Points("vertices").Select(v => new Autodesk.AdvanceSteel.Geometry.Point3d(v[0], v[1], v[2])).ToArray());
		}

		/// <summary>
		/// Continuous when no two consecutive segments meet at an angle: the sine of the turn at
		/// each vertex is within the vector tolerance and the direction goes on forward.
		/// </summary>
		public static bool AsObjPolyBeam_IsContinuous(PolyBeam* beam, AstGeomTol tol)
		{
			double[][] v = Host.ObjectAt(beam).Points("vertices");
			for (int i = 1; i + 1 < v.Length; i++)
			{
				if (!HostGeometry.GoesStraightOn(v[i - 1], v[i], v[i + 1], tol.equalVector))
					return false;
			}
			return true;
		}

		public static void AsObjScrewBoltPattern_SetHoleTolerance(ScrewBoltPattern* pattern, double tolerance, bool bUpdateHoles)
		{
			Host.ObjectAt(pattern).Properties["holeTolerance"] = Host.Format(tolerance);
		}

		public static void AsObjAnchorPattern_SetNumberOfScrews(AnchorPattern* pattern, int count)
		{
			Host.ObjectAt(pattern).Properties["numberOfScrews"] = count.ToString();
		}

		public static void AsObjConnectionHoleFeature_GetPatternCenter(ConnectionHoleFeature* feature, bool bFromShadow, out double x, out double y, out double z)
		{
			Host.ObjectAt(feature).Point("center", out x, out y, out z);
		}

		/// <summary>
		/// Marks the element adjusted to the working planes of its document and gives their number.
		/// </summary>
		public static int AsObjConstructionElement_AdjustGeometryToWorkingPlanes(ConstructionElement* element, bool bUpdate)
		{
			HostObject item = Host.ObjectAt(element);
			item.Properties["adjustedToWorkingPlanes"] = "True";
			return Host.DocumentOf(item).Objects.Count(o => o.Type == ObjectType.kWorkingPlane);
		}

		/// <summary>
		/// The passive construction object that drives this one (its driving property names it);
		/// null when none.
		/// </summary>
		public static PassiveConstructionObject* AsObjPassiveConstructionObject_GetDriving(PassiveConstructionObject* passive)
		{
			return (PassiveConstructionObject*)Host.Pointer(Host.Referenced(Host.ObjectAt(passive), "driving"));
		}

		// ---- class type filters and iterators ----

		private sealed class TypeFilter
		{
			public bool AcceptAll = true;
			public readonly HashSet<ObjectType> Accepted = new HashSet<ObjectType>(), Rejected = new HashSet<ObjectType>();
			public readonly List<ObjectType> AcceptedBases = new List<ObjectType>(), RejectedBases = new List<ObjectType>();
		}

		public static ClassTypeFilter* AsObjClassTypeFilter_Create()
		{
			return (ClassTypeFilter*)Host.Register(new TypeFilter());
		}

		/// <summary>
		/// Destroying a filter twice does nothing the second time.
		/// </summary>
		public static void AsObjClassTypeFilter_Destroy(ClassTypeFilter* filter)
		{
			Host.Unregister(filter);
		}

		public static void AsObjClassTypeFilter_AcceptAllFirst(ClassTypeFilter* filter)
		{
			Host.Get<TypeFilter>(filter).AcceptAll = true;
		}

		public static void AsObjClassTypeFilter_RejectAllFirst(ClassTypeFilter* filter)
		{
			Host.Get<TypeFilter>(filter).AcceptAll = false;
		}

		public static void AsObjClassTypeFilter_AppendAcceptedClass(ClassTypeFilter* filter, ObjectType classType)
		{
			Host.Get<TypeFilter>(filter).Accepted.Add(classType);
		}

		public static void AsObjClassTypeFilter_AppendRejectedClass(ClassTypeFilter* filter, ObjectType classType)
		{
			Host.Get<TypeFilter>(filter).Rejected.Add(classType);
		}

		public static void AsObjClassTypeFilter_AppendAcceptedBaseClass(ClassTypeFilter* filter, ObjectType classType)
		{
			Host.Get<TypeFilter>(filter).AcceptedBases.Add(classType);
		}

		public static void AsObjClassTypeFilter_AppendRejectedBaseClass(ClassTypeFilter* filter, ObjectType classType)
		{
			Host.Get<TypeFilter>(filter).RejectedBases.Add(classType);
		}

		/// <summary>
		/// Back to accepting everything, with no class named.
		/// </summary>
		public static void AsObjClassTypeFilter_Reset(ClassTypeFilter* filter)
		{
			TypeFilter typeFilter = Host.Get<TypeFilter>(filter);
			typeFilter.AcceptAll = true;
			typeFilter.Accepted.Clear();
			typeFilter.Rejected.Clear();
			typeFilter.AcceptedBases.Clear();
			typeFilter.RejectedBases.Clear();
		}

		/// <summary>
		/// The class itself when the filter lets it through, else kUnknown. A class named exactly
		/// decides first; then the nearest named base class; then the default.
		/// </summary>
		public static ObjectType AsObjClassTypeFilter_filter(ClassTypeFilter* filter, ObjectType classType)
		{
			TypeFilter typeFilter = Host.Get<TypeFilter>(filter);
			bool accepted = typeFilter.AcceptAll;
			if (typeFilter.Accepted.Contains(classType))
				accepted = true;
			else if (typeFilter.Rejected.Contains(classType))
				accepted = false;
			else
			{
				ObjectType? nearest = null;
				foreach (ObjectType baseType in typeFilter.AcceptedBases.Concat(typeFilter.RejectedBases))
				{
					if (FilerObject.IsKindOf(classType, baseType) && (nearest == null || FilerObject.IsKindOf(baseType, nearest.Value)))
						nearest = baseType;
				}
				if (nearest != null)
					accepted = typeFilter.AcceptedBases.Contains(nearest.Value);
			}
			return accepted ? classType : ObjectType.kUnknown;
		}

		private sealed class Iterator
		{
			public List<HostObject> Objects;
			public int Position;
		}

		/// <summary>
		/// An iterator over the model objects of the database, or of the current one for null.
		/// </summary>
		public static DatabaseIterator* AsObjDatabaseIterator_Create(OpenDatabase* database)
		{
			HostDocument target = Host.DocumentAt(database);
			return (DatabaseIterator*)Host.Register(new Iterator { Objects = target == null ? new List<HostObject>() : target.Objects.ToList() });
		}

		/// <summary>
		/// The next object; null after the last.
		/// </summary>
		public static FilerObject* AsObjDatabaseIterator_next(DatabaseIterator* iterator)
		{
			Iterator state = Host.Get<Iterator>(iterator);
			return state.Position < state.Objects.Count ? (FilerObject*)Host.Pointer(state.Objects[state.Position++]) : null;
		}

		public static int AsObjDatabaseIterator_numberOfObjects(DatabaseIterator* iterator)
		{
			return Host.Get<Iterator>(iterator).Objects.Count;
		}

		public static void AsObjDatabaseIterator_Destroy(DatabaseIterator* iterator)
		{
			Host.Unregister(iterator);
		}

		// ---- blocks ----

		/// <summary>
		/// Initializes or releases a native block the object model hands over: the stand-in's
		/// blocks and strings hold nothing, so either leaves the block cleared.
		/// </summary>
		public static void AsObjBlock_Clear(void* block, int size)
		{
			for (int i = 0; i < size; i++)
				((byte*)block)[i] = 0;
		}

		/// <summary>
		/// Marks an undo point in the current document; nothing without one.
		/// </summary>
		public static void AsObjDocument_MarkUndo()
		{
			if (Host.Current != null)
				Host.Current.UndoMarks++;
		}

		/// <summary>
		/// Releases a geometry block that the host allocated.
		/// </summary>
		public static void AsObjGeom_Release(void* block)
		{
			if (block != null)
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)block);
		}

		private static AcDbHostApplicationServices* s_services;

		public static AcDbHostApplicationServices* AsObjHost_ApplicationServices()
		{
			if (s_services == null)
				s_services = (AcDbHostApplicationServices*)Host.Register(new object());
			return s_services;
		}

		public static void AsObjHost_SetWorkingDatabase(AcDbHostApplicationServices* services, AcDbDatabase* database)
		{
			Host.WorkingDatabase = database;
		}
	}
}

/*
 * Tests the document, transaction, object-access and helper classes of the modelling API against
 * the Host class, which builds models from lists of type names (Model.Open), switches the current
 * document and counts locks, open transactions and opened wrappers. Each test opens its own
 * models, calls the API, and then checks the host's counters as well as the returned values, so a
 * pass shows the calls reached the host. The tests share the host's current document, and opening
 * a model makes it current, so several tests switch back with Host.MakeCurrent before going on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.AdvanceSteel.BuildingStructure;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DerivedDocuments;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.Exceptions;
using Autodesk.AdvanceSteel.Modelling;
using Autodesk.AdvanceSteel.Utils;
using HostStandIn;
using Xunit;
using ObjectType = Autodesk.AdvanceSteel.CADAccess.FilerObject.eObjectType;

/// <summary>
/// Same collection as ServicesTests, which also changes the host's current document, so xUnit does
/// not run the two classes at the same time.
/// </summary>
[Collection("Host")]
public class ObjectModelTests
{
	[Fact]
	public void CurrentDocumentsLocksAndIdentity()
	{
		// With no current document, the getter returns null and locking fails instead of throwing.
		Host.MakeCurrent(null);
		Assert.Null(DocumentManager.GetCurrentDocument());
		Assert.False(DocumentManager.LockCurrentDocument());

		HostDocument first = Model.Open("Plate");
		HostDocument second = Model.Open("StraightBeam");
		// The model opened last is current, as the handle check below against the second model's
		// building structure manager confirms.
		Document current = DocumentManager.GetCurrentDocument();
		// Two separate calls to the getter must compare equal by both == and Equals.
		Assert.True(current == DocumentManager.GetCurrentDocument());
		Assert.True(current.Equals(DocumentManager.GetCurrentDocument()));
		Assert.Equal(second.BuildingStructureManager.Id.Handle, current.getBuildingManagerObjectIdAsOldId());

		Host.MakeCurrent(first);
		Document firstDoc = DocumentManager.GetCurrentDocument();
		Assert.True(firstDoc != current);
		Assert.False(firstDoc.Equals((Document)null));
		// Setting a document makes the host switch back to the second model. Passing null leaves
		// the current document as it is.
		DocumentManager.SetCurrentDocument(current);
		Assert.Same(second, Host.Current);
		DocumentManager.SetCurrentDocument(null);
		Assert.Same(second, Host.Current);

		// A null document is the current one.
		Assert.True(DocumentManager.LockCurrentDocument());
		Assert.True(DocumentManager.LockDocument(null));
		Assert.True(DocumentManager.LockDocument(firstDoc));
		// Trace: the second model is current and got two locks, one from LockCurrentDocument and
		// one from LockDocument(null). The first model got one lock through its own Document.
		Assert.Equal((2, 1), (second.LockCount, first.LockCount));
		Assert.True(DocumentManager.UnlockDocument(null));
		Assert.True(DocumentManager.UnlockCurrentDocument());
		// Both of the second model's locks were released by the two calls above, so a third unlock
		// finds nothing to release and returns false.
		Assert.False(DocumentManager.UnlockCurrentDocument());
		Assert.True(DocumentManager.UnlockDocument(firstDoc));
		Assert.Equal((0, 0), (second.LockCount, first.LockCount));
	}

	[Fact]
	public void DocumentAccessDiscardsItsChangesAndUnlocks()
	{
		HostDocument document = Model.Open("Plate layer=Plates");
		HostObject plate = document.Objects.Last();
		// Creating the access both locks the current document and opens one transaction, as the
		// counters just inside show.
		using (DocumentAccess access = new DocumentAccess())
		{
			Assert.Equal((1, 1), (document.LockCount, document.OpenTransactions));
			FilerObject opened;
			// While the wrapper is open, setting the layer writes straight through to the host
			// object.
			using (opened = DatabaseManager.Open(plate.Id))
				opened.Layer = "Changed";
			// A closed wrapper changes nothing.
			opened.Layer = "Closed";
			Assert.Equal("Changed", document.Find(plate.Id).Layer);
			// A transaction left open when the access discards ends quietly.
			Transaction inner = TransactionManager.StartTransaction();
			// The inner transaction is still open when the discard runs, and disposing it
			// afterwards must not throw.
			access.DiscardAllChanges();
			Assert.Null(Record.Exception(() => inner.Dispose()));
		}
		// Leaving the access releases its lock and its transaction. The discard rolls the layer
		// back to the value the model was opened with.
		Assert.Equal((0, 0), (document.LockCount, document.OpenTransactions));
		Assert.Equal("Plates", document.Find(plate.Id).Layer);
	}

	[Fact]
	public unsafe void TransactionsRaiseTheirEventsInOrderWithTheDatabase()
	{
		HostDocument other = Model.Open("Plate");
		HostDocument document = Model.Open("Plate");
		List<string> events = new List<string>();
		List<long> databases = new List<long>();
		// Builds one handler per event that logs the event name and the native pointer of the
		// database it was raised for.
		TransactionManager.TransactionStateEvent record(string name) => db => { events.Add(name); databases.Add((long)db.Native); };
		TransactionManager.TransactionStateEvent[] handlers = { record("AboutToStart"), record("Started"), record("AboutToEnd"), record("Ended"), record("AboutToCancel"), record("Canceled") };
		TransactionManager.TransactionAboutToStartEvent += handlers[0];
		TransactionManager.TransactionStartedEvent += handlers[1];
		TransactionManager.TransactionAboutToEndEvent += handlers[2];
		TransactionManager.TransactionEndedEvent += handlers[3];
		TransactionManager.TransactionAboutToCancelEvent += handlers[4];
		TransactionManager.TransactionCanceledEvent += handlers[5];
		try
		{
			// A disposed transaction without a discard raises the start pair followed by the end
			// pair.
			using (Transaction transaction = TransactionManager.StartTransaction())
				Assert.Equal(1, document.OpenTransactions);
			Assert.Equal(new[] { "AboutToStart", "Started", "AboutToEnd", "Ended" }, events);
			long current = (long)CADDocumentManager.GetCurrentDatabase().Native;
			Assert.All(databases, db => Assert.Equal(current, db));

			events.Clear();
			// Disposing a DocumentAccess raises the cancel pair instead of the end pair, even
			// though nothing was discarded.
			using (new DocumentAccess())
			{
			}
			Assert.Equal(new[] { "AboutToStart", "Started", "AboutToCancel", "Canceled" }, events);

			Host.MakeCurrent(other);
			long otherDatabase = (long)CADDocumentManager.GetCurrentDatabase().Native;
			Document otherDoc = DocumentManager.GetCurrentDocument();
			Host.MakeCurrent(document);
			databases.Clear();
			// Both overloads run against the given document, not the current one. Two transactions
			// of four events each give the 8 entries, all for the other model's database.
			TransactionManager.StartTransaction(otherDoc, true).Dispose();
			TransactionManager.StartTransaction(otherDoc).Dispose();
			Assert.Equal(8, databases.Count);
			Assert.All(databases, db => Assert.Equal(otherDatabase, db));
			Assert.Equal(0, other.OpenTransactions);
		}
		finally
		{
			// Unsubscribing in finally keeps these static handlers from recording events raised by
			// later tests.
			TransactionManager.TransactionAboutToStartEvent -= handlers[0];
			TransactionManager.TransactionStartedEvent -= handlers[1];
			TransactionManager.TransactionAboutToEndEvent -= handlers[2];
			TransactionManager.TransactionEndedEvent -= handlers[3];
			TransactionManager.TransactionAboutToCancelEvent -= handlers[4];
			TransactionManager.TransactionCanceledEvent -= handlers[5];
		}
	}

	[Fact]
	public void XRefEditComesFromTheHost()
	{
		Host.XRefEdit = true;
		Assert.True(TransactionManager.isDuringXRefEdit());
		Host.XRefEdit = false;
		Assert.False(TransactionManager.isDuringXRefEdit());
	}

	[Fact]
	public void ObjectsAreOpenedListedAndIterated()
	{
		HostDocument document = Model.Open("Plate", "StraightBeam", "BentBeam", "Slab");
		// Index 0 of Objects holds the building structure manager, so the listed types start at
		// index 1.
		HostObject plate = document.Objects[1];

		using (FilerObject opened = DatabaseManager.Open(plate.Id))
		{
			Assert.IsType<Plate>(opened);
			Assert.Equal(1, plate.OpenCount);
		}
		Assert.Equal(0, plate.OpenCount);
		// kToShadow mode also yields the typed wrapper.
		Assert.IsType<StraightBeam>(DatabaseManager.Open(document.Objects[2].Id, FilerObject.eOpenMode.kToShadow));
		// Opening another model makes it current, so the first model is made current again. An id
		// from another database then opens to null.
		ObjectId elsewhere = Model.Open("Plate").Objects[1].Id;
		Host.MakeCurrent(document);
		Assert.Null(DatabaseManager.Open(elsewhere));

		// The id is returned when it belongs to the current database and null otherwise. With
		// false as the second argument, the foreign id is returned anyway.
		Assert.Equal(plate.Id, DatabaseManager.GetFilerObjectId(plate.Id));
		Assert.Null(DatabaseManager.GetFilerObjectId(elsewhere));
		Assert.Equal(elsewhere, DatabaseManager.GetFilerObjectId(elsewhere, false));

		// The unfiltered list holds every host object in model order, manager included.
		DatabaseManager.GetModelObjectIds(out ObjectId[] ids);
		Assert.Equal(document.Objects.Select(o => o.Id), ids);
		using (ClassTypeFilter beams = new ClassTypeFilter())
		{
			// Only classes derived from kBeam pass, so of the four typed objects only the straight
			// and bent beams remain.
			beams.RejectAllFirst();
			beams.AppendAcceptedBaseClass(ObjectType.kBeam);
			DatabaseManager.GetModelObjectIds(out ids, beams);
			Assert.Equal(new[] { document.Objects[2].Id, document.Objects[3].Id }, ids);
		}

		using (DatabaseIterator iterator = new DatabaseIterator())
		{
			// Five objects: the manager plus the four opened types, returned by Next in model
			// order until it yields null.
			Assert.Equal(5, iterator.NumberOfObjects);
			List<ObjectType> types = new List<ObjectType>();
			for (FilerObject item = iterator.Next; item != null; item = iterator.Next)
				types.Add(item.Type());
			Assert.Equal(new[] { ObjectType.kBuildingStructureManager, ObjectType.kPlate, ObjectType.kStraightBeam, ObjectType.kBentBeam, ObjectType.kSlab }, types.ToArray());
		}
	}

	[Fact]
	public void ClassFiltersDecideByTheNearestNamedClass()
	{
		using (ClassTypeFilter filter = new ClassTypeFilter())
		{
			// A fresh filter passes every type through unchanged. After RejectAllFirst, rejection
			// comes back as kUnknown.
			Assert.Equal(ObjectType.kPlate, filter.Filter(ObjectType.kPlate));
			filter.RejectAllFirst();
			Assert.Equal(ObjectType.kUnknown, filter.Filter(ObjectType.kPlate));
			filter.AppendAcceptedBaseClass(ObjectType.kMainAlias);
			filter.AppendRejectedBaseClass(ObjectType.kBentBeamBase);
			filter.AppendAcceptedClass(ObjectType.kConcreteBentBeam);
			filter.AppendRejectedClass(ObjectType.kSlab);
			// kPlate and kStraightBeam pass through the accepted base kMainAlias. kBentBeam is
			// stopped by the rejected base kBentBeamBase.
			Assert.Equal(ObjectType.kPlate, filter.Filter(ObjectType.kPlate));
			Assert.Equal(ObjectType.kStraightBeam, filter.Filter(ObjectType.kStraightBeam));
			Assert.Equal(ObjectType.kUnknown, filter.Filter(ObjectType.kBentBeam));
			// The exact class entries decide here: kConcreteBentBeam passes, while kSlab is
			// rejected. kBeamNotch is rejected as well.
			Assert.Equal(ObjectType.kConcreteBentBeam, filter.Filter(ObjectType.kConcreteBentBeam));
			Assert.Equal(ObjectType.kUnknown, filter.Filter(ObjectType.kSlab));
			Assert.Equal(ObjectType.kUnknown, filter.Filter(ObjectType.kBeamNotch));

			// After Reset and AcceptAllFirst, only the rejected base kFeatureObject stops types:
			// kBeamNotchEx falls under it and kSlab does not.
			filter.Reset();
			filter.AcceptAllFirst();
			filter.AppendRejectedBaseClass(ObjectType.kFeatureObject);
			Assert.Equal(ObjectType.kUnknown, filter.Filter(ObjectType.kBeamNotchEx));
			Assert.Equal(ObjectType.kSlab, filter.Filter(ObjectType.kSlab));
		}
	}

	[Fact]
	public unsafe void WrappersOfOneObjectAreEqualAndCarryItsIdLayerAndType()
	{
		HostDocument document = Model.Open("Plate", "Plate");
		HostObject plate = document.Objects[1];
		FilerObject first = DatabaseManager.Open(plate.Id);
		// Rewrapping the native pointer gives a different wrapper instance that is equal by ==,
		// Equals and hash code.
		FilerObject second = FilerObject.GetFilerObject(first.GetFilerObject());
		FilerObject other = DatabaseManager.Open(document.Objects[2].Id);
		Assert.NotSame(first, second);
		Assert.True(first == second);
		Assert.True(first.Equals((object)second));
		Assert.Equal(first.GetHashCode(), second.GetHashCode());
		Assert.True(first != other);
		// Comparison with an object of another type, or with null, is false rather than an error.
		Assert.False(first.Equals((object)"plate"));
		Assert.False(first == null);
		Assert.Equal(plate.Id, first.GetObjectId());
		Assert.Null(FilerObject.GetFilerObject(null));

		// Both the Layer setter and SetLayer write through to the host object.
		first.Layer = "Plates";
		Assert.Equal("Plates", plate.Layer);
		first.SetLayer("Main", false);
		Assert.Equal("Main", plate.Layer);

		// Accept calls only the visit method for the wrapper's own class.
		RecordingVisitor visitor = new RecordingVisitor();
		first.Accept(visitor);
		Assert.Equal(new[] { "visit_Plate" }, visitor.Visited);

		// Only the wrapper made by DatabaseManager.Open counts as an open of the plate. Disposing
		// it clears its id and drops the count to zero.
		Assert.Equal(1, plate.OpenCount);
		first.Dispose();
		Assert.Null(first.GetObjectId());
		Assert.Equal(0, plate.OpenCount);
	}

	[Fact]
	public void EveryModelClassAnswersItsTypeItsBasesAndItsVisit()
	{
		ObjectType[] types = { ObjectType.kStraightBeam, ObjectType.kUnfoldedStraightBeam, ObjectType.kBentBeam, ObjectType.kPolyBeam, ObjectType.kConcreteBentBeam,
			ObjectType.kCompoundStraightBeam, ObjectType.kConcreteBeam, ObjectType.kTimberBeam, ObjectType.kPlate, ObjectType.kPlateFold, ObjectType.kGrating, ObjectType.kSlab,
			ObjectType.kFootingIsolated, ObjectType.kPlateFoldRelation, ObjectType.kPlateFeatContour, ObjectType.kBeamShortening, ObjectType.kBeamNotch, ObjectType.kBeamNotch2Ortho,
			ObjectType.kBeamNotchEx, ObjectType.kBeamMultiContourNotch, ObjectType.kBeamFeatEdge, ObjectType.kConnectionHoleBeam, ObjectType.kConnectionHolePlate,
			ObjectType.kCircleScrewBoltPattern, ObjectType.kAnchorPattern, ObjectType.kFinitRectScrewBoltPattern, ObjectType.kInfinitRectScrewBoltPattern,
			ObjectType.kInfinitMidScrewBoltPattern, ObjectType.kWeldLevel, ObjectType.kConnector, ObjectType.kSpecialPart, ObjectType.kGrid, ObjectType.kGrid1D, ObjectType.kGridCircle,
			ObjectType.kConnection, ObjectType.kExternalConElement, ObjectType.kActiveConstructionConnectionObject, ObjectType.kContourConstructionObject, ObjectType.kAreaObject,
			ObjectType.kOpeningObject, ObjectType.kConnectionConstructionObject, ObjectType.kCompoundConstructionObject, ObjectType.kTaperedConstructionObject,
			ObjectType.kConstructionFeatureRule, ObjectType.kBuildingStructureManagerListObject, ObjectType.kBuildingStructureObject, ObjectType.kBuildingStructureTreeObject,
			ObjectType.kBuildingStructureItem, ObjectType.kLevelObject, ObjectType.kWorkingPlane, ObjectType.kObjectsGroup, ObjectType.kObjectsQuery };
		// Each host type name is the enum name without its leading 'k'.
		HostDocument document = Model.Open(types.Select(t => t.ToString().Substring(1)).ToArray());
		ObjectType[] all = (ObjectType[])Enum.GetValues(typeof(ObjectType));
		foreach (HostObject item in document.Objects)
		{
			using (FilerObject wrapper = DatabaseManager.Open(item.Id))
			{
				ObjectType type = (ObjectType)item.Type;
				Assert.Equal(type, wrapper.Type());
				foreach (ObjectType other in all)
				{
					// For every pair of types, the wrapper's IsKindOf must agree with the native
					// IsKindOf.
					bool expected = ASObjectsAPI.FilerObject.IsKindOf(item.Type, (ASObjectsAPI.FilerObject.eObjectType)other);
					Assert.True(expected == wrapper.IsKindOf(other), type + " IsKindOf " + other);
				}
				RecordingVisitor visitor = new RecordingVisitor();
				wrapper.Accept(visitor);
				// Each wrapper gets exactly one visit, named after its own class.
				Assert.Equal("visit_" + wrapper.GetType().Name, visitor.Visited.Single());
			}
		}
	}

	[Fact]
	public unsafe void BuildingStructureManagerLinksAndTreeNodes()
	{
		HostDocument document = Model.Open("Plate");
		// The static getter returns the manager of the current document.
		BuildingStructureManager manager = BuildingStructureManager.getBuildingStructureManager();
		Assert.Equal(document.BuildingStructureManager.Id, manager.GetObjectId());
		Assert.True(manager.IsKindOf(ObjectType.kConstructionElem));

		using (Plate plate = (Plate)DatabaseManager.Open(document.Objects[1].Id))
			BuildingStructureManager.LinkObject(plate, CADDocumentManager.GetCurrentDatabase());
		Assert.Equal(new[] { document.Objects[1].Id }, document.LinkedObjects);

		// The native node stays live until Dispose. After that, the getter returns null.
		BuildingStructureTreeObjectData node = BuildingStructureTreeObjectData.CreateNewNode();
		void* native = node.getAstTreeNode();
		Assert.True(Host.IsLive(native));
		node.Dispose();
		Assert.False(Host.IsLive(native));
		Assert.True(node.getAstTreeNode() == null);

		// With no current document there is no manager to return.
		Host.MakeCurrent(null);
		Assert.Null(BuildingStructureManager.getBuildingStructureManager());
	}

	[Fact]
	public unsafe void DerivedDocumentsReportsExceptionsAndLifeSign()
	{
		AstDerivedDocument* pointer = (AstDerivedDocument*)0x5000;
		DerivedDocument derived = new DerivedDocument(pointer);
		// GetNative returns whatever pointer was stored, and SetNative replaces it, including with
		// null.
		Assert.True(derived.GetNative() == pointer);
		derived.SetNative(null);
		Assert.True(derived.GetNative() == null);

		Report report = new Report();
		ReportItem item = new ReportItem { Id = 7, Uids = new List<Guid> { Guid.Empty }, Properties = new List<ReportItem.Property> { new ReportItem.Property("Length", "12") }, Errors = new List<string> { "Too short" } };
		StringWriter writer = new StringWriter();
		// Each Guid is written as a Uid element and each error string as an Error element.
		// Properties round-trip through deserialization with their name and value.
		new XmlSerializer(typeof(ReportItem)).Serialize(writer, item);
		string xml = writer.ToString();
		Assert.Contains("<Uid>00000000-0000-0000-0000-000000000000</Uid>", xml);
		Assert.Contains("<Property>", xml);
		Assert.Contains("<Error>Too short</Error>", xml);
		ReportItem back = (ReportItem)new XmlSerializer(typeof(ReportItem)).Deserialize(new StringReader(xml));
		Assert.Equal(("Length", "12"), (back.Properties[0].Name, back.Properties[0].Value));
		report.Items = new List<ReportItem> { item };
		StringWriter reportWriter = new StringWriter();
		new XmlSerializer(typeof(Report)).Serialize(reportWriter, report);
		Assert.Contains("<Item>", reportWriter.ToString());

		// Code 100 maps to the message shown, and getExceptionMessage(1) returns an empty string.
		Assert.Equal("Compound elements are already created.", new ASAPIException(100).Message);
		Assert.Equal("", new ASAPIException().getExceptionMessage(1));

		// LifeSignManager hands out the same instance on each call. Mark is only checked not to
		// throw.
		LifeSign sign = LifeSign.LifeSignManager();
		Assert.Same(sign, LifeSign.LifeSignManager());
		sign.Mark("Export");
	}
}

/*
 * Checks the static EventsHandler and the document helpers against the Host class. One test
 * subscribes a logging handler to every event, raises all of them, and compares the log. It then
 * unsubscribes all but one handler to show that removal works per handler. Other tests cover undo
 * marks on the current document and the approval status read from derived documents.
 */
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.DerivedDocuments;
using Autodesk.AdvanceSteel.DocumentManagement;
using HostStandIn;
using Xunit;

/// <summary>
/// Shares the "Host" collection with ObjectModelTests, since both change the host's current
/// document.
/// </summary>
[Collection("Host")]
public class ServicesTests
{
	[Fact]
	public void HostEventsReachEverySubscriberWithTheirArguments()
	{
		HostDocument model = Model.Open("Plate");
		ObjectId id = model.Objects[1].Id;
		Document document = DocumentManager.GetCurrentDocument();
		List<string> calls = new List<string>();
		// Each handler logs its event and whether its arguments match the id and document passed
		// to the raise methods.
		ObjectsSelectedHandler selected = ids => calls.Add("selected " + ids.Count + " " + (ids[0] == id));
		ManyObjectsSelectedHandler many = () => calls.Add("many");
		CommandStartedHandler started = name => calls.Add("started " + name);
		CommandEndedHandler ended = name => calls.Add("ended " + name);
		CommandCanceledHandler canceled = name => calls.Add("canceled " + name);
		EraseEnvironmentHandler erase = (i, d) => calls.Add("erase " + (i == id) + " " + (d == document));
		ObjectChangedHandler changed = (i, d) => calls.Add("changed " + (i == id) + " " + (d == document));
		ObjectAppendedHandler appended = (i, d) => calls.Add("appended " + (i == id) + " " + (d == document));
		ObjectAppendedHandler appendedToo = (i, d) => calls.Add("appended too");
		RefreshProjectExplorerHandler refresh = () => calls.Add("refresh");
		EventsHandler.ObjectsSelected += selected;
		EventsHandler.ManyObjectsSelected += many;
		EventsHandler.CommandStarted += started;
		EventsHandler.CommandEnded += ended;
		EventsHandler.CommandCanceled += canceled;
		EventsHandler.EraseEnvironment += erase;
		EventsHandler.ObjectChanged += changed;
		EventsHandler.ObjectAppended += appended;
		// Two handlers on ObjectAppended are both called, in the order they subscribed.
		EventsHandler.ObjectAppended += appendedToo;
		EventsHandler.RefreshProjectExplorer += refresh;

		void RaiseAll()
		{
			EventsHandler.RaiseObjectsSelected(new List<ObjectId> { id });
			EventsHandler.RaiseManyObjectsSelected();
			EventsHandler.RaiseCommandStarted("PLATE");
			EventsHandler.RaiseCommandEnded("PLATE");
			EventsHandler.RaiseCommandCanceled("BEAM");
			EventsHandler.RaiseEraseEnvironment(id, document);
			EventsHandler.RaiseObjectChanged(id, document);
			EventsHandler.RaiseObjectAppended(id, document);
			EventsHandler.RaiseRefreshProjectExplorer();
		}

		RaiseAll();
		Assert.Equal(new[] { "selected 1 True", "many", "started PLATE", "ended PLATE", "canceled BEAM", "erase True True", "changed True True", "appended True True", "appended too", "refresh" }, calls);

		// Every handler but appendedToo is removed, so raising all events again must log only that
		// one.
		EventsHandler.ObjectsSelected -= selected;
		EventsHandler.ManyObjectsSelected -= many;
		EventsHandler.CommandStarted -= started;
		EventsHandler.CommandEnded -= ended;
		EventsHandler.CommandCanceled -= canceled;
		EventsHandler.EraseEnvironment -= erase;
		EventsHandler.ObjectChanged -= changed;
		EventsHandler.ObjectAppended -= appended;
		EventsHandler.RefreshProjectExplorer -= refresh;
		calls.Clear();
		RaiseAll();
		Assert.Equal(new[] { "appended too" }, calls);
		// Removed at the end so later tests do not see this static subscription.
		EventsHandler.ObjectAppended -= appendedToo;
	}

	[Fact]
	public void MarkUndoMarksTheCurrentDocument()
	{
		// A model with no objects is enough, because only the undo mark count is checked.
		HostDocument document = Model.Open();
		DocumentManagerUtils.MarkUndo();
		DocumentManagerUtils.MarkUndo();
		Assert.Equal(2, document.UndoMarks);
		// With no current document, MarkUndo does nothing and does not throw.
		Host.MakeCurrent(null);
		Assert.Null(Record.Exception(() => DocumentManagerUtils.MarkUndo()));
	}

	[Fact]
	public unsafe void DerivedDocumentsGiveTheirApprovalStatus()
	{
		// The host builds a native derived document that carries the given approval status.
		DerivedDocument drawing = new DerivedDocument(Host.NewDerivedDocument((int)ConstructionElement.eApprovalStatus.kApproved));
		using (DerivedDocumentInfo info = DerivedDocumentExtension.GetInfo(drawing))
			Assert.Equal(ConstructionElement.eApprovalStatus.kApproved, info.GetApprovalStatus());
		DerivedDocument bom = new DerivedDocument(Host.NewDerivedDocument((int)ConstructionElement.eApprovalStatus.kRejected));
		DerivedDocumentInfo bomInfo = DerivedDocumentExtension.GetInfo(bom);
		Assert.Equal(ConstructionElement.eApprovalStatus.kRejected, bomInfo.GetApprovalStatus());
		// After Dispose, the info reports kNotSet instead of the stored status.
		bomInfo.Dispose();
		Assert.Equal(ConstructionElement.eApprovalStatus.kNotSet, bomInfo.GetApprovalStatus());

		Assert.Null(DerivedDocumentExtension.GetInfo(null));
	}
}

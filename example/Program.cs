using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modelling;
using BIMREVIEW.AS.Plugin.Forms;
using HostStandIn;

internal static class Program
{
	[STAThread]
	private static int Main()
	{
		// Geometry: the arc through three points of the circle of radius 5 about (1,2).
		CircArc2d arc = new CircArc2d().Set(new Point2d().Set(6, 2), new Point2d().Set(1, 7), new Point2d().Set(-4, 2));
		Console.WriteLine("Arc centre (" + arc.Center.X + ", " + arc.Center.Y + "), radius " + arc.Radius);

		// Units: a length of 1689.1 mm in feet and fractional inches (to 1/16).
		UnitsSet units = new UnitsSet();
		units.UnitOfDistance = new Unit { UnitKey = Unit.eSystemUnits.kFoot, ReprKey = Unit.eSystemRepresentation.kFeetAndFractionalInch, PrecisionKey = 4 };
		Console.WriteLine("1689.1 mm is " + units.UnitOfDistance.GetDisplayString(1689.1));

		// Reference database: a steel's strengths, from the shipped database.
		AstorBase.Instance.readMaterialEfforts("S355", out string steel, out double fy, out double fu, out double e);
		Console.WriteLine(steel + ": Fy " + fy + ", Fu " + fu + ", E " + e + " N/mm2");

		// The host's part: it opens a model file and makes it the current document.
		Host.OpenModel(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.txt"));

		// The plug-in: list the model's objects by type, as it does while it exports them.
		Document document = DocumentManager.GetCurrentDocument();
		RecordingVisitor visitor = new RecordingVisitor();
		using (Transaction transaction = TransactionManager.StartTransaction(document, true))
		using (DatabaseIterator objects = new DatabaseIterator())
		using (ProgressDisplay progress = new ProgressDisplay())
		{
			progress.pbBar.Maximum = objects.NumberOfObjects;
			progress.Show();
			for (FilerObject item = objects.Next; item != null; item = objects.Next)
			{
				progress.lPbar.Text = "Exporting " + item.Type() + "...";
				item.Accept(visitor);
				progress.pbBar.PerformStep();
				Application.DoEvents();
			}
			Console.WriteLine("Exported " + progress.pbBar.Value + " of " + progress.pbBar.Maximum + " objects");
			progress.Close();
		}
		foreach (var group in visitor.Visited.GroupBy(name => name.Substring("visit_".Length)))
			Console.WriteLine("  " + group.Key + ": " + group.Count());

		// A plate from a 2000 by 1000 rectangle; the host tells the plug-ins that it was appended.
		EventsHandler.ObjectAppended += (id, doc) => Console.WriteLine("Appended: " + DatabaseManager.Open(id).Type());
		using (Transaction transaction = TransactionManager.StartTransaction(document))
		{
			Polyline3d rectangle = new Polyline3d(new[] { new Point3d(0, 0, 0), new Point3d(2000, 0, 0), new Point3d(2000, 1000, 0), new Point3d(0, 1000, 0) });
			Plate plate = Plate.Create(rectangle);
			EventsHandler.RaiseObjectAppended(plate.GetObjectId(), document);
			Console.WriteLine("New plate's area: " + plate.GetArea() + " mm2");
		}
		return 0;
	}
}

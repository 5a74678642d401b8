using System;
using System.Windows.Forms;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Autodesk.AdvanceSteel.Geometry;
using BIMREVIEW.AS.Plugin.Forms;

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

		string[] items = { "Beams", "Plates", "Bolts", "Welds" };
		using (ProgressDisplay progress = new ProgressDisplay())
		{
			progress.pbBar.Maximum = items.Length;
			progress.Show();
			foreach (string item in items)
			{
				progress.lPbar.Text = "Exporting " + item + "...";
				progress.pbBar.PerformStep();
				Application.DoEvents();
				Console.WriteLine(progress.lPbar.Text + " " + progress.pbBar.Value + "/" + progress.pbBar.Maximum);
			}
			progress.Close();
		}
		return 0;
	}
}

using System;
using System.Windows.Forms;
using BIMREVIEW.AS.Plugin.Forms;

internal static class Program
{
	[STAThread]
	private static int Main()
	{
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

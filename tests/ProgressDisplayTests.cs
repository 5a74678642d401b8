/*
 * Shows the progress window, sets its label and steps its bar: two steps reach 2, so each adds
 * one, and extra steps stop at Maximum 3. The window has no control box.
 */
using System.Windows.Forms;
using BIMREVIEW.AS.Plugin.Forms;
using Xunit;

public class ProgressDisplayTests
{
	[Fact]
	public void ShownWindowHoldsLabelTextAndSteppedBar()
	{
		using (ProgressDisplay progress = new ProgressDisplay())
		{
			progress.pbBar.Maximum = 3;
			progress.Show();
			progress.lPbar.Text = "Exporting plates...";
			progress.pbBar.PerformStep();
			progress.pbBar.PerformStep();
			Application.DoEvents();

			Assert.True(progress.Visible);
			Assert.False(progress.ControlBox);
			Assert.Equal("Exporting plates...", progress.lPbar.Text);
			Assert.Equal(2, progress.pbBar.Value);
			progress.pbBar.PerformStep();
			progress.pbBar.PerformStep();
			Assert.Equal(3, progress.pbBar.Value);
		}
	}
}

/*
 * Builds an always-on-top window without a close button, showing a status label above a continuous
 * progress bar.
 */
using System.Windows.Forms;

namespace BIMREVIEW.AS.Plugin.Forms
{
    public class ProgressDisplay : Form
    {
        /// <summary>
        /// Public so callers can update the label text and bar progress directly.
        /// </summary>
        public Label lPbar;
        public ProgressBar pbBar;

        public ProgressDisplay()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lPbar = new Label();
            pbBar = new ProgressBar();
            SuspendLayout();

            lPbar.Location = new System.Drawing.Point(12, 9);
            lPbar.Name = "lPbar";
            lPbar.Size = new System.Drawing.Size(411, 24);
            lPbar.TabIndex = 0;
            lPbar.Text = "Exporting data....";

            pbBar.Location = new System.Drawing.Point(12, 39);
            pbBar.Name = "pbBar";
            pbBar.Size = new System.Drawing.Size(411, 23);
            pbBar.Step = 1;
            pbBar.Style = ProgressBarStyle.Continuous;
            pbBar.TabIndex = 1;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(435, 72);
            ControlBox = false;
            Controls.Add(pbBar);
            Controls.Add(lPbar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProgressDisplay";
            StartPosition = FormStartPosition.CenterParent;
            Text = "BIMReview Plugin";
            TopMost = true;
            ResumeLayout(false);
        }
    }
}

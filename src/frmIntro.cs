/*
 * A borderless, centred, topmost startup window with a fixed title and a status line docked along
 * its bottom edge. The startup code sets that line through UpdateStatus as it works.
 */
using System.Drawing;
using System.Windows.Forms;

namespace handBoard7
{
    /// <summary>
    /// The window shown while the program starts, with a line telling what it is doing.
    /// </summary>
    public class frmIntro : Form
    {
        private readonly Label lblStatus = new Label { Dock = DockStyle.Bottom, Height = 24, ForeColor = Color.Gainsboro };

        public frmIntro()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(37, 37, 37);
            Size = new Size(420, 160);
            Controls.Add(lblStatus);
            Controls.Add(new Label { Text = "handBoard 7", Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 20F) });
        }

        public void UpdateStatus(string sStatus)
        {
            lblStatus.Text = sStatus;
            // Refresh repaints the label at once, so the new text shows even while startup keeps
            // the UI thread busy and paint messages wait.
            lblStatus.Refresh();
        }
    }
}

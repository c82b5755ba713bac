/*
 * Lets the operator pick, view and clear the sponsor logo file whose path is stored in start.xml
 * under SETTINGS/BOARD/LogoSponsor. Choosing or clearing only writes that setting. ShowSponsor
 * then reads the setting back to refresh the preview and the path label, and it does the same each
 * time the panel becomes visible.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The sponsor logo the board pages use (BOARD/LogoSponsor): chosen, shown and cleared here.
    /// </summary>
    public class frmSponsors : frmPanel
    {
        private readonly PictureBox picSponsor = new PictureBox { Width = 200, Height = 120, BackgroundImageLayout = ImageLayout.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly Label lblFile = new Label { AutoSize = true };

        public frmSponsors()
        {
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            page.Controls.Add(new Label { Text = "Sponsor Logo", AutoSize = true });
            page.Controls.Add(picSponsor);
            page.Controls.Add(lblFile);
            var row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.Add(NewButton("Choose", Choose));
            row.Controls.Add(NewButton("Clear", (s, e) => SetSponsor(string.Empty)));
            row.Controls.Add(NewButton("Back", (s, e) => Hide()));
            page.Controls.Add(row);
            Controls.Add(page);
            // Read again on every showing, so the preview follows a setting changed while the
            // panel was hidden.
            VisibleChanged += (s, e) => { if (Visible) ShowSponsor(); };
        }


        private void Choose(object sender, EventArgs e)
        {
            string[] files = PickFiles(IMAGES, false);
            // An empty pick leaves the setting as it was, and only the first file is taken.
            if (files.Length > 0) SetSponsor(files[0]);
        }

        private void SetSponsor(string sFile)
        {
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoSponsor", sFile);
            // The preview is refreshed from what was stored rather than from sFile, so it shows
            // what the board pages will read.
            ShowSponsor();
        }

        private void ShowSponsor()
        {
            string sFile = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoSponsor");
            // A cleared setting (an empty string) or a path to a missing file shows no picture.
            // The label still shows the stored path.
            picSponsor.BackgroundImage = File.Exists(sFile) ? cRun.GetImage(sFile) : null;
            lblFile.Text = sFile ?? string.Empty;
        }
    }
}

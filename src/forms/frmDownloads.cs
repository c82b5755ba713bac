/*
 * Embeds three statistics forms in stacked panels, switches between them with a row of tab
 * buttons, and gives a fourth panel a button that opens a media folder in Explorer. The
 * constructor loads localized captions, but ShowForm must be called to size the panels, embed the
 * child forms and show the window. A shared flag in cG is set true by ShowForm and cleared on
 * closing, when the embedded forms are closed and disposed. Escape closes the window because
 * KeyPreview lets the form see keys first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;

namespace handBoard7.forms
{
    public partial class frmDownloads : Form
    {
        /// <summary>
        /// Results and fixtures use the same form type and differ only by the first argument passed
        /// to their ShowForm call.
        /// </summary>
        private frmStatsStandings f_DStandings = new frmStatsStandings();
        private frmStatsResults f_DResults = new frmStatsResults();
        private frmStatsResults f_DFixtures = new frmStatsResults();

        public frmDownloads()
        {
            InitializeComponent();
            LoadLanguage();
        }

        /// <summary>
        /// Base painting is not called; the width and height minus one keep the right and bottom
        /// edges inside the client area, so a 585x616 client gets a rectangle from (0,0) to
        /// (584,615).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Honeydew, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Repaints so the border follows the new edges.
            this.Invalidate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            cG.bDownloadsOpen = false;

            if (f_DStandings != null && !f_DStandings.IsDisposed)
            {
                f_DStandings.Close();
                f_DStandings.Dispose();
            }
            if (f_DResults != null && !f_DResults.IsDisposed)
            {
                f_DResults.Close();
                f_DResults.Dispose();
            }
            if (f_DFixtures != null && !f_DFixtures.IsDisposed)
            {
                f_DFixtures.Close();
                f_DFixtures.Dispose();
            }
        }

        internal void LoadLanguage()
        {
            // If the file is missing, the buttons keep their designer captions, but the
            // repositioning below still runs.
            if (File.Exists(@"common/xml/lang.xml"))
            {
                XDocument doc = XDocument.Load(@"common/xml/lang.xml");

                // Each lookup falls back to the English default when the LANG element, the key or
                // the language child is absent.
                btnShowDownloads.Text = doc.Element("LANG")?.Element("ShowDownloadedFiles")?.Element(cG.sLang)?.Value ?? "Show Downloaded Files";
                btnMenu00.Text = cRun.GetTruncatedText(doc.Element("LANG")?.Element("Table")?.Element(cG.sLang)?.Value ?? "Table", btnMenu00, cG.iMaxWidth);
                btnMenu01.Text = cRun.GetTruncatedText(doc.Element("LANG")?.Element("Results")?.Element(cG.sLang)?.Value ?? "Results", btnMenu01, cG.iMaxWidth);
                btnMenu02.Text = cRun.GetTruncatedText(doc.Element("LANG")?.Element("Schedule")?.Element(cG.sLang)?.Value ?? "Schedule", btnMenu02, cG.iMaxWidth);
                btnMenu03.Text = cRun.GetTruncatedText(doc.Element("LANG")?.Element("DownloadsFolder")?.Element(cG.sLang)?.Value ?? "Downloads Folder", btnMenu03, cG.iMaxWidth);
            }
            // Buttons are placed left to right with 6-pixel gaps from their current widths;
            // btnMenu04 stays hidden and is not moved. With btnMenu00 at 6 and 40 wide, btnMenu01
            // lands at 52.
            btnMenu01.Left = btnMenu00.Left + btnMenu00.Width + 6;
            btnMenu02.Left = btnMenu01.Left + btnMenu01.Width + 6;
            btnMenu03.Left = btnMenu02.Left + btnMenu02.Width + 6;
        }

        public void ShowForm()
        {
            cG.bDownloadsOpen = true;

            pMenu.Location = new Point(1, 0);
            pMenu.Size = new Size(ClientSize.Width - 2, 44);
            // All four frames share one rectangle below pLine, so only z-order decides which is
            // visible; pLine at 38 with height 6 puts them at y=50.
            pFrame03.Location = pFrame02.Location = pFrame01.Location = pFrame00.Location = new Point(1, pLine.Top + pLine.Height + 6);
            // Fills the rest of the client area less the 1-pixel border, e.g. 616 - 50 - 1 = 565.
            pFrame03.Size = pFrame02.Size = pFrame01.Size = pFrame00.Size = new Size(ClientSize.Width - 2, ClientSize.Height - pFrame00.Top - 1);


            // A form must stop being top-level before it can be added to a panel's controls.
            f_DStandings.TopLevel = false;
            f_DStandings.Width = pFrame00.Width;
            f_DStandings.Height = pFrame00.Height;
            pFrame00.Controls.Add(f_DStandings);
            f_DStandings.ShowForm("frmDownloads");

            f_DResults.TopLevel = false;
            f_DResults.Width = pFrame01.Width;
            f_DResults.Height = pFrame01.Height;
            pFrame01.Controls.Add(f_DResults);
            f_DResults.ShowForm("Results", "frmDownloads");

            f_DFixtures.TopLevel = false;
            f_DFixtures.Width = pFrame02.Width;
            f_DFixtures.Height = pFrame02.Height;
            pFrame02.Controls.Add(f_DFixtures);
            f_DFixtures.ShowForm("Fixtures", "frmDownloads");

            // Opens on the first tab; the null EventArgs is fine because Menu_Select never reads
            // it.
            Menu_Select(btnMenu00, null);

            Show();
            BringToFront();
        }

        /// <summary>
        /// Sender must be a Button or the cast throws; a name matching no case leaves every button
        /// grey and no frame raised.
        /// </summary>
        private void Menu_Select(object sender, EventArgs e)
        {
            btnMenu00.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu01.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu02.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu03.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu04.BackColor = Color.FromArgb(55, 55, 55);


            pLine.Focus();


            switch (((Button)sender).Name)
            {
                case "btnMenu00":
                    btnMenu00.BackColor = Color.Olive;
                    pFrame00.BringToFront();
                    break;
                case "btnMenu01":
                    btnMenu01.BackColor = Color.Olive;
                    pFrame01.BringToFront();
                    break;
                case "btnMenu02":
                    btnMenu02.BackColor = Color.Olive;
                    pFrame02.BringToFront();
                    break;
                case "btnMenu03":
                    btnMenu03.BackColor = Color.Olive;
                    pFrame03.BringToFront();
                    break;

            }
        }

        private void btnShowDownloads_Click(object sender, EventArgs e)
        {
            string relativePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"media/downloads", "images");
            // Normalizes the mixed separators into one absolute path.
            string absolutePath = Path.GetFullPath(relativePath);

            if (!Directory.Exists(absolutePath))
            {
                // A missing folder is only written to the console; the user sees nothing.
                Console.WriteLine($"Hata: {absolutePath} dizini bulunamadı!");
            }
            else
            {
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = "explorer.exe",
                    Arguments = $"\"{absolutePath}\"",
                    UseShellExecute = true,
                    CreateNoWindow = true
                };
                Process.Start(startInfo);
            }

        }

        #region Global Keydown

        private void frmDownloads_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Stops the Escape key from also reaching the focused control.
                e.SuppressKeyPress = true;
                Close();
            }
        }

        #endregion
    }
}

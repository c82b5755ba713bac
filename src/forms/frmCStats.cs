/*
 * Hosts four statistics sub-forms inside one borderless window. A button strip across the top
 * switches between them. Each sub-form is created once with this form and embedded in pFrame as a
 * non-top-level child. When a button is clicked, Menu_Select first looks for an already open
 * instance of the matching form type and falls back to the field instance. Resize keeps the strip,
 * the line and pFrame filling the client area, and sizes the field sub-forms to match. The
 * constructor shows the timeline view first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace handBoard7.forms
{
    public partial class frmCStats : Form
    {
        /// <summary>
        /// These instances live as long as this form and are reused on every menu switch. Both the
        /// Results and the Schedule buttons use f_SResults.
        /// </summary>
        private frmStatsHistory f_SHistory = new frmStatsHistory();
        private frmStatsStats f_SStats = new frmStatsStats();
        private frmStatsStandings f_SStandings = new frmStatsStandings();
        private frmStatsResults f_SResults = new frmStatsResults();

        public frmCStats()
        {
            InitializeComponent();
            // This runs before the initial selection so that button texts and positions are final
            // when the first view is shown.
            LoadLanguage();

            // The first button is passed directly with null EventArgs; Menu_Select ignores e, so
            // this is the same as a click.
            this.Menu_Select(this.btnMenu00, null);
        }

        // ============================================================
        // LoadLanguage
        // ============================================================
        internal void LoadLanguage()
        {
            // If the file is missing, the buttons keep their designer texts "01" to "06", but the
            // layout chain below still runs.
            if (File.Exists("common/xml/lang.xml"))
            {
                XDocument xDoc = XDocument.Load("common/xml/lang.xml");

                // The text is looked up at LANG, then the key, then the current language element;
                // a missing element at any step falls through to the English default. The result
                // is then fitted to cG.iMaxWidth against the button.
                this.btnMenu00.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Timeline")?.Element(cG.sLang)?.Value ?? "Timeline", this.btnMenu00, cG.iMaxWidth);
                this.btnMenu01.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Stats")?.Element(cG.sLang)?.Value ?? "Stats", this.btnMenu01, cG.iMaxWidth);
                // The lookup key here is "Table", while the fallback text is "Standings".
                this.btnMenu02.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Table")?.Element(cG.sLang)?.Value ?? "Standings", this.btnMenu02, cG.iMaxWidth);
                this.btnMenu03.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Results")?.Element(cG.sLang)?.Value ?? "Results", this.btnMenu03, cG.iMaxWidth);
                this.btnMenu04.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Schedule")?.Element(cG.sLang)?.Value ?? "Schedule", this.btnMenu04, cG.iMaxWidth);
                this.btnMenu05.Text = cRun.GetTruncatedText("AI ", this.btnMenu05, cG.iMaxWidth);
            }

            // Each button is placed 6 pixels after the previous one using its current width. For
            // example, btnMenu00 at Left 6 with width 40 puts btnMenu01 at 52.
            this.btnMenu01.Left = this.btnMenu00.Left + this.btnMenu00.Width + 6;
            this.btnMenu02.Left = this.btnMenu01.Left + this.btnMenu01.Width + 6;
            this.btnMenu03.Left = this.btnMenu02.Left + this.btnMenu02.Width + 6;
            this.btnMenu04.Left = this.btnMenu03.Left + this.btnMenu03.Width + 6;
            this.btnMenu05.Left = this.btnMenu04.Left + this.btnMenu04.Width + 6;
        }

        // ============================================================
        // AddEvent
        // ============================================================
        public void AddEvent(string colInfo01, string colMin01, string colMin02, string colInfo02, string c6, string c7)
        {
            // Events always go to the field instance, even when Menu_Select has shown another open
            // frmStatsHistory instead.
            this.f_SHistory.AddEvent(colInfo01, colMin01, colMin02, colInfo02, c6, c7);
        }

        public void SetFocus()
        {
            this.Focus();
        }

        // ============================================================
        // frmStats_Resize
        // ============================================================
        private void frmCStat_Resize(object sender, EventArgs e)
        {
            // ===================================
            this.pMenu.Left = 0;
            this.pMenu.Top = 0;
            // The strip spans the full client width; its height stays at the designer value.
            this.pMenu.Width = this.ClientSize.Width;

            this.pLine.Width = this.ClientSize.Width;

            this.pFrame.Left = 0;
            // pFrame starts right under the olive line. With the designer values (line Top 38,
            // Height 6), pFrame.Top is 44; a 933x588 client then gives pFrame a height of 544.
            this.pFrame.Top = this.pLine.Top + this.pLine.Height;
            this.pFrame.Width = this.ClientSize.Width;
            this.pFrame.Height = this.ClientSize.Height - this.pFrame.Top;

            // Only the field instances are resized here. An instance found through
            // Application.OpenForms is resized only when its menu button is clicked.
            this.f_SHistory.Width = this.pFrame.Width;
            this.f_SHistory.Height = this.pFrame.Height;
            this.f_SStats.Width = this.pFrame.Width;
            this.f_SStats.Height = this.pFrame.Height;
            this.f_SStandings.Width = this.pFrame.Width;
            this.f_SStandings.Height = this.pFrame.Height;
            this.f_SResults.Width = this.pFrame.Width;
            this.f_SResults.Height = this.pFrame.Height;

            // ===================================
            this.AutoScroll = false;
            // Scrolling is turned off because pFrame is always sized to fit the client area.
            this.HorizontalScroll.Visible = false;
            this.VerticalScroll.Visible = false;
        }

        // ============================================================
        // Menu_Select
        // ============================================================
        private void Menu_Select(object sender, EventArgs e)
        {
            // While downloads are open, clicks are ignored, and the highlight and the current view
            // stay as they were.
            if (cG.bDownloadsOpen) return;

            // All selectable buttons return to the idle grey; the chosen one is set to olive in
            // its case below. btnMenu05 is not included because it uses its own click handler.
            this.btnMenu00.BackColor = Color.FromArgb(55, 55, 55);
            this.btnMenu01.BackColor = Color.FromArgb(55, 55, 55);
            this.btnMenu02.BackColor = Color.FromArgb(55, 55, 55);
            this.btnMenu03.BackColor = Color.FromArgb(55, 55, 55);
            this.btnMenu04.BackColor = Color.FromArgb(55, 55, 55);
            this.pLine.Focus();

            // The sender must be a Button, since the switch dispatches on its Name.
            string sName = ((Button)sender).Name;

            switch (sName)
            {
                case "btnMenu00":
                    this.btnMenu00.BackColor = Color.Olive;

                    // An already open frmStatsHistory takes priority over the field instance.
                    frmStatsHistory f_SHistory1 = Application.OpenForms.OfType<frmStatsHistory>().FirstOrDefault();
                    if (f_SHistory1 != null)
                    {
                        // One open on its own stops being top-level before it joins the panel.
                        f_SHistory1.TopLevel = false;
                        f_SHistory1.ShowForm("St");
                        f_SHistory1.Width = this.pFrame.Width;
                        f_SHistory1.Height = this.pFrame.Height;
                        this.pFrame.Controls.Add(f_SHistory1);

                        // Setting TopMost briefly and then clearing it raises the form to the
                        // front once without leaving it pinned above other windows.
                        f_SHistory1.TopMost = true;     
                        f_SHistory1.BringToFront();
                        f_SHistory1.Activate();
                        f_SHistory1.TopMost = false;
                    }
                    else
                    {
                        // TopLevel must be false before Controls.Add, because WinForms rejects
                        // adding a top-level form to a container.
                        this.f_SHistory.TopLevel = false;
                        this.f_SHistory.Width = this.pFrame.Width;
                        this.f_SHistory.Height = this.pFrame.Height;
                        this.pFrame.Controls.Add(this.f_SHistory);
                        this.f_SHistory.ShowForm("St");                        
                    }
                    break;

                case "btnMenu01":
                    this.btnMenu01.BackColor = Color.Olive;

                    // Unlike the timeline case, a found instance is only shown and resized here;
                    // it is not made a child of pFrame.
                    frmStatsStats f_SStats1 = Application.OpenForms.OfType<frmStatsStats>().FirstOrDefault();

                    if (f_SStats1 != null)
                    {
                        f_SStats1.ShowForm();
                        f_SStats1.Width = this.pFrame.Width;
                        f_SStats1.Height = this.pFrame.Height;
                    }
                    else
                    {
                        this.f_SStats.TopLevel = false;
                        this.f_SStats.Width = this.pFrame.Width;
                        this.f_SStats.Height = this.pFrame.Height;
                        this.pFrame.Controls.Add(this.f_SStats);
                        this.f_SStats.ShowForm();
                    }
                    break;

                case "btnMenu02":
                    this.btnMenu02.BackColor = Color.Olive;

                    frmStatsStandings f_SStandings1 = Application.OpenForms.OfType<frmStatsStandings>().FirstOrDefault();

                    if (f_SStandings1 != null)
                    {
                        f_SStandings1.ShowForm("frmCStats");
                        f_SStandings1.Width = this.pFrame.Width;
                        f_SStandings1.Height = this.pFrame.Height;
                    }
                    else
                    {
                        this.f_SStandings.TopLevel = false;
                        this.f_SStandings.Width = this.pFrame.Width;
                        this.f_SStandings.Height = this.pFrame.Height;
                        this.pFrame.Controls.Add(this.f_SStandings);
                        this.f_SStandings.ShowForm("frmCStats");
                    }
                    break;

                case "btnMenu03":
                    this.btnMenu03.BackColor = Color.Olive;

                    // The Results and Schedule buttons share frmStatsResults and differ only by
                    // the mode string, "Results" or "Fixtures".
                    frmStatsResults f_SResults1 = Application.OpenForms.OfType<frmStatsResults>().FirstOrDefault();

                    if (f_SResults1 != null)
                    {
                        f_SResults1.ShowForm("Results", "frmCStats");
                        f_SResults1.Width = this.pFrame.Width;
                        f_SResults1.Height = this.pFrame.Height;
                    }
                    else
                    {
                        this.f_SResults.TopLevel = false;
                        this.f_SResults.Width = this.pFrame.Width;
                        this.f_SResults.Height = this.pFrame.Height;
                        this.pFrame.Controls.Add(this.f_SResults);
                        this.f_SResults.ShowForm("Results", "frmCStats");
                    }
                    break;

                case "btnMenu04":
                    this.btnMenu04.BackColor = Color.Olive;

                    frmStatsResults f_SResults2 = Application.OpenForms.OfType<frmStatsResults>().FirstOrDefault();

                    if (f_SResults2 != null)
                    {                       
                        f_SResults2.ShowForm("Fixtures", "frmCStats");
                        f_SResults2.Width = this.pFrame.Width;
                        f_SResults2.Height = this.pFrame.Height;
                    }
                    else
                    {

                        this.f_SResults.TopLevel = false;
                        this.f_SResults.Width = this.pFrame.Width;
                        this.f_SResults.Height = this.pFrame.Height;
                        this.pFrame.Controls.Add(this.f_SResults);
                        this.f_SResults.ShowForm("Fixtures", "frmCStats");
                    }
                    break;

                default:
                    break;
            }
        }

        // ============================================================
        // btnMenu05_Click
        // ============================================================
        private void btnMenu05_Click(object sender, EventArgs e)
        {
            // The AI view is opened by the main form through cG.f_MAIN rather than inside pFrame,
            // and the strip highlight is left unchanged.
            cG.f_MAIN.ShowAI();
        }
    }
}

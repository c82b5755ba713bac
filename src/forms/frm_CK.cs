/*
 * Hosts the chroma-key control screen: a row of menu buttons switches between three stacked panels
 * (the overlay tabs in pCK, an embedded media, camera or capture form in pWindow, and the
 * key-color picker in pColor) by bringing one to the front. Child editor forms are created once as
 * fields and, on first use, embedded into a panel as non-top-level forms; later clicks find the
 * already-open instance through Application.OpenForms and show and resize it again. Overlay show
 * and hide buttons send loadHTML script calls to the main form through cG.f_MAIN.ExecuteJS_CK. The
 * chosen key color is read from and written to start.xml and mirrored in cG.sCK_Color. Other forms
 * drive the blinking of the active source's menu button through CKTimerPulseStart and
 * CKTimerPulseStop.
 */
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Net.Http;
using System.IO;
using System.Drawing.Imaging;

namespace handBoard7.forms
{
    public partial class frm_CK : Form
    {
        /// <summary>
        /// One instance of each child form lives as long as this host; the menu and tab handlers
        /// embed these same objects, so their state persists between switches instead of being
        /// rebuilt.
        /// </summary>
        private frm_CKGoal f_CKGoal = new frm_CKGoal();
        private frm_CKCard f_CKCard = new frm_CKCard();
        private frm_CKSubst f_CKSubst = new frm_CKSubst();
        private frm_CKCamera f_Camera = new frm_CKCamera();
        private frm_CKMedia f_Media = new frm_CKMedia();
        private frm_CKCapture f_Capture = new frm_CKCapture();
        private frmInfoVar f_CKVar = new frmInfoVar();
        private frmStatsHistory f_CKStatsHistory = new frmStatsHistory();
        public frm_CK()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer texts and then
            // repositions buttons from their resulting widths.
            LoadLanguage();
        }
        /// <summary>
        /// Labels come from common/xml/lang.xml, a path relative to the working directory, using
        /// the lookup LANG/&lt;key&gt;/&lt;cG.sLang&gt;; any missing element falls back to the
        /// English text after ??. If the file is absent, the designer texts stay and only the menu
        /// buttons are re-chained.
        /// </summary>
        internal void LoadLanguage()
        {
            if (File.Exists("common/xml/lang.xml"))
            {
                XDocument xDoc = XDocument.Load("common/xml/lang.xml");
                lblTitle.Text = xDoc.Element("LANG")?.Element("CKColor")?.Element(cG.sLang)?.Value ?? "Chroma Key Color";
                // Each button's text is whatever cRun.GetTruncatedText returns for the string, the
                // button and cG.iMaxWidth, and the button widths it leaves behind drive the
                // placement further down.
                btnMenu00.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Info")?.Element(cG.sLang)?.Value ?? "Info", btnMenu00, cG.iMaxWidth);
                btnMenu01.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("MediaPlayer")?.Element(cG.sLang)?.Value ?? "Media Player", btnMenu01, cG.iMaxWidth);
                btnMenu02.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Camera")?.Element(cG.sLang)?.Value ?? "Camera", btnMenu02, cG.iMaxWidth);
                btnMenu03.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("ScreenCapture")?.Element(cG.sLang)?.Value ?? "Screen Capture", btnMenu03, cG.iMaxWidth);
                btnMenu04.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Settings")?.Element(cG.sLang)?.Value ?? "Settings", btnMenu04, cG.iMaxWidth);
                btnTab01.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Scoreboard")?.Element(cG.sLang)?.Value ?? "Scoreboard", btnTab01, cG.iMaxWidth);
                btnTab02.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Goal")?.Element(cG.sLang)?.Value ?? "Goal", btnTab02, cG.iMaxWidth);
                btnTab03.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("CardYellow")?.Element(cG.sLang)?.Value ?? "Yellow Card", btnTab03, cG.iMaxWidth);
                btnTab04.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("CardRed")?.Element(cG.sLang)?.Value ?? "Red Card", btnTab04, cG.iMaxWidth);
                btnTab05.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Substitution")?.Element(cG.sLang)?.Value ?? "Substitution", btnTab05, cG.iMaxWidth);
                btnTab06.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("TwoMin")?.Element(cG.sLang)?.Value ?? "2 Min", btnTab06, cG.iMaxWidth);
                btnTab07.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Timeline")?.Element(cG.sLang)?.Value ?? "Timeline", btnTab07, cG.iMaxWidth);

                // Only the first Hide button is looked up; the other six copy its text and width
                // so the whole column matches.
                btnHide01.Text = cRun.GetTruncatedText(xDoc.Element("LANG")?.Element("Hide")?.Element(cG.sLang)?.Value ?? "Hide", btnHide01, cG.iMaxWidth);
                btnHide02.Text = btnHide01.Text;
                btnHide03.Text = btnHide01.Text;
                btnHide04.Text = btnHide01.Text;
                btnHide05.Text = btnHide01.Text;
                btnHide06.Text = btnHide01.Text;
                btnHide07.Text = btnHide01.Text;
                btnHide02.Width = btnHide01.Width;
                btnHide03.Width = btnHide01.Width;
                btnHide04.Width = btnHide01.Width;
                btnHide05.Width = btnHide01.Width;
                btnHide06.Width = btnHide01.Width;
                btnHide07.Width = btnHide01.Width;
                // Each Hide button sits 6 px to the right of its row's tab button; with the
                // designer values Left 12 and Width 112 that gives 12 + 112 + 6 = 130.
                btnHide01.Left = btnTab01.Left + btnTab01.Width + 6;
                btnHide02.Left = btnTab02.Left + btnTab02.Width + 6;
                btnHide03.Left = btnTab03.Left + btnTab03.Width + 6;
                btnHide04.Left = btnTab04.Left + btnTab04.Width + 6;
                btnHide05.Left = btnTab05.Left + btnTab05.Width + 6;
                btnHide06.Left = btnTab06.Left + btnTab06.Width + 6;
                btnHide07.Left = btnTab07.Left + btnTab07.Width + 6;
            }
            // Chains the menu buttons left to right with 6 px gaps, so a longer translated label
            // pushes the following buttons along; with widths of 40 and btnMenu00 at 6, btnMenu01
            // lands at 52.
            btnMenu01.Left = btnMenu00.Left + btnMenu00.Width + 6;
            btnMenu02.Left = btnMenu01.Left + btnMenu01.Width + 6;
            btnMenu03.Left = btnMenu02.Left + btnMenu02.Width + 6;
            btnMenu04.Left = btnMenu03.Left + btnMenu03.Width + 6;
        }
        /// <summary>
        /// Lays all three content panels over the same rectangle below the olive line, so the one
        /// most recently brought to the front is the one that shows. With ClientSize 933x588 and
        /// pLine at Top 38, Height 6, each panel gets Top 44 and Height 588 - 44 = 544.
        /// </summary>
        void Form_Resize(object sender, EventArgs e)
        {
            pMenu.Left = 0;
            pMenu.Top = 0;
            pMenu.Width = ClientSize.Width;
            pLine.Width = ClientSize.Width;

            pCK.Left = 0;
            pCK.Top = pLine.Top + pLine.Height;
            pCK.Width = ClientSize.Width;
            pCK.Height = ClientSize.Height - pCK.Top;

            pWindow.Left = 0;
            pWindow.Top = pLine.Top + pLine.Height;
            pWindow.Width = ClientSize.Width;
            pWindow.Height = ClientSize.Height - pWindow.Top;

            pColor.Left = 0;
            pColor.Top = pLine.Top + pLine.Height;
            pColor.Width = ClientSize.Width;
            pColor.Height = ClientSize.Height - pColor.Top;


            // Embedded child forms take pCK's size; pWindow is given the same rectangle above, so
            // the media, camera and capture forms fit pWindow as well.
            f_CKGoal.Width = pCK.Width;
            f_CKGoal.Height = pCK.Height;
            f_CKCard.Width = pCK.Width;
            f_CKCard.Height = pCK.Height;
            f_CKSubst.Width = pCK.Width;
            f_CKSubst.Height = pCK.Height;
            f_Camera.Height = pCK.Height;
            f_Camera.Width = pCK.Width;
            f_Capture.Height = pCK.Height;
            f_Capture.Width = pCK.Width;
            f_Media.Height = pCK.Height;
            f_Media.Width = pCK.Width;
            pTitle.Width = pCK.Width;
            

            // Turns off scrolling and hides both scroll bars on the host after the layout changes.
            this.AutoScroll = false;
            this.HorizontalScroll.Visible = false;
            this.VerticalScroll.Visible = false;

        }

        /// <summary>
        /// Shared Click handler for the five menu buttons: it clears every highlight, then the case
        /// for the sender's Name highlights that button in olive and brings its panel to the front.
        /// A name not listed falls through to default and leaves all buttons grey.
        /// </summary>
        void Menu_Select(object sender, EventArgs e)
        {
            btnMenu00.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu01.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu02.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu03.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu04.BackColor = Color.FromArgb(55, 55, 55);

            // Moves keyboard focus off the clicked button onto the line panel.
            pLine.Focus();
            string sButton = ((Button)sender).Name;

            switch (sButton)
            {
                case ("btnMenu00"):
                    btnMenu00.BackColor = Color.Olive;
                    pCK.BringToFront();
                    break;
                case ("btnMenu01"):
                    btnMenu01.BackColor = Color.Olive;
                    {
                        // Application.OpenForms lists only forms that are currently open, so a
                        // null result means the field instance has not been embedded and shown
                        // yet.
                        frm_CKMedia _f_Media = Application.OpenForms.OfType<frm_CKMedia>().FirstOrDefault();
                        if (_f_Media == null)
                        {
                            // TopLevel must be false before a Form can be added to another
                            // control's Controls collection; WinForms rejects adding a top-level
                            // form as a child.
                            f_Media.TopLevel = false;
                            f_Media.Width = pWindow.Width;
                            f_Media.Height = pWindow.Height;
                            pWindow.Controls.Add(f_Media);
                            f_Media.ShowForm();
                        }
                        else
                        {
                            // The form found already open is shown again and resized to pWindow,
                            // whose size may have changed through Form_Resize since it was
                            // embedded.
                            _f_Media.ShowForm();
                            _f_Media.Width = pWindow.Width;
                            _f_Media.Height = pWindow.Height;
                        }
                        pWindow.BringToFront();
                        break;
                    }
                case ("btnMenu02"):
                    btnMenu02.BackColor = Color.Olive;
                    {
                        frm_CKCamera _f_Camera = Application.OpenForms.OfType<frm_CKCamera>().FirstOrDefault();
                        if (_f_Camera == null)
                        {
                            f_Camera.TopLevel = false;
                            f_Camera.Width = pWindow.Width;
                            f_Camera.Height = pWindow.Height;
                            pWindow.Controls.Add(f_Camera);
                            f_Camera.ShowForm();
                        }
                        else
                        {
                            _f_Camera.ShowForm();
                            _f_Camera.Width = pWindow.Width;
                            _f_Camera.Height = pWindow.Height;
                        }
                        pWindow.BringToFront();
                        break;
                    }
                case ("btnMenu03"):
                    btnMenu03.BackColor = Color.Olive;
                    {
                        frm_CKCapture _f_Capture = Application.OpenForms.OfType<frm_CKCapture>().FirstOrDefault();
                        if (_f_Capture == null)
                        {
                            f_Capture.TopLevel = false;
                            f_Capture.Width = pWindow.Width;
                            f_Capture.Height = pWindow.Height;
                            pWindow.Controls.Add(f_Capture);
                            f_Capture.ShowForm();
                        }
                        else
                        {
                            _f_Capture.ShowForm();
                            _f_Capture.Width = pWindow.Width;
                            _f_Capture.Height = pWindow.Height;
                        }
                        pWindow.BringToFront();
                        break;
                    }
                case ("btnMenu04"):
                    btnMenu04.BackColor = Color.Olive;
                    // Settings reloads the key color from start.xml each time it is opened, so the
                    // highlighted swatch and the numbers always match what is stored, not just the
                    // last in-memory choice.
                    cG.sCK_Color = cRun.ReadXML("start.xml", "SETTINGS", "CK", "KeyColor");
                    btnC01.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
                    btnC02.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
                    btnC03.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
                    btnC04.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
                    // Stays Black when the stored value matches no case; then no swatch is
                    // highlighted, cG.sCK_Color keeps the unmatched text, and the labels read R 0,
                    // G 0, B 0, A 255.
                    Color _cColor = Color.Black;
                    
                    switch (cG.sCK_Color)
                    {
                        case "Transparent":
                            btnC01.FlatAppearance.BorderColor = Color.Red;
                            cG.sCK_Color = "Transparent";
                            _cColor = Color.Transparent;
                            break;
                        case "Green":
                            btnC02.FlatAppearance.BorderColor = Color.Red;
                            cG.sCK_Color = "Green";
                            _cColor = Color.Lime;
                            break;
                        case "Blue":
                            btnC03.FlatAppearance.BorderColor = Color.Red;
                            cG.sCK_Color = "Blue";
                            _cColor = Color.Blue;
                            break;
                        case "Magenta":
                            btnC04.FlatAppearance.BorderColor = Color.Red;
                            cG.sCK_Color = "Magenta";
                            _cColor = Color.Magenta;
                            break;
                    }
                    // Shows the ARGB channels of the chosen color; for Green the Lime swatch gives
                    // 0, 255, 0, 255, and Transparent gives 255, 255, 255 with alpha 0.
                    lblRR.Text = _cColor.R.ToString();
                    lblRG.Text = _cColor.G.ToString();
                    lblRB.Text = _cColor.B.ToString();
                    lblRA.Text = _cColor.A.ToString();

                    pColor.BringToFront();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Always reopens on the Info panel: Menu_Select is called directly with btnMenu00 as
        /// sender, which resets the highlights and brings pCK to the front before the host is
        /// shown.
        /// </summary>
        public void ShowForm()
        {
            Menu_Select(btnMenu00, null);

            base.Show();
            this.BringToFront();
        }
        /// <summary>
        /// Stops capture, camera and media in that order through the field instances, not through
        /// an Application.OpenForms lookup.
        /// </summary>
        public void CKKill()
        {
            CKStopCapture();
            CKStopCamera();
            CKStopMedia();
        }

        /// <summary>
        /// Loads CK_Game.html into the dynamicHTML00 slot of the main form's chroma-key page,
        /// passing "CK_Game" as the first argument.
        /// </summary>
        void btnTab01_Click(object sender, EventArgs e)
        {
            cG.f_MAIN.ExecuteJS_CK("CK_Game", $"loadHTML('dynamicHTML00','http://sb7localhost/CK_Game.html');", null);
        }
        /// <summary>
        /// Passes 'blank' instead of a URL to clear the dynamicHTML00 slot, with null as the first
        /// argument.
        /// </summary>
        void btnHide01_Click(object sender, EventArgs e) 
        {
            cG.f_MAIN.ExecuteJS_CK(null, $"loadHTML('dynamicHTML00','blank');", null);
        }
        /// <summary>
        /// Loads CK_Goal.html into the dynamicHTML01 slot, passing "CK_Goal" as the first argument.
        /// </summary>
        void btnTab02_Click(object sender, EventArgs e)
        {
            cG.f_MAIN.ExecuteJS_CK("CK_Goal", $"loadHTML('dynamicHTML01','http://sb7localhost/CK_Goal.html');", null);
        }
        /// <summary>
        /// Wired to btnHide02 through btnHide07, so each of them clears the same dynamicHTML01
        /// slot.
        /// </summary>
        void Hide_div01(object sender, EventArgs e)
        {
            cG.f_MAIN.ExecuteJS_CK(null, $"loadHTML('dynamicHTML01','blank');", null);
        }
        /// <summary>
        /// Shared Click handler for tabs 02 to 07; it picks the editor by the sender's Name and
        /// embeds it in pCK, except History, which goes to the main form's work area.
        /// </summary>
        void btnTab_Click(object sender, EventArgs e)
        {
            string sButton = ((Button)sender).Name;
            string fName;
            
            switch (sButton)
            {
                case "btnTab02":
                    frm_CKGoal _f_CKGoal = Application.OpenForms.OfType<frm_CKGoal>().FirstOrDefault();
                    if (_f_CKGoal == null)
                    {
                        f_CKGoal.TopLevel = false;
                        f_CKGoal.Width = pCK.Width;
                        f_CKGoal.Height = pCK.Height;
                        pCK.Controls.Add(f_CKGoal);
                        f_CKGoal.ShowForm("Goal");
                    }
                    else
                    {
                        // The editor may be open in the Info panel: it comes back into pCK.
                        pCK.Controls.Add(_f_CKGoal);
                        _f_CKGoal.ShowForm("Goal");
                        _f_CKGoal.Width = pCK.Width;
                        _f_CKGoal.Height = pCK.Height;
                    }
                    break;
                case "btnTab03":
                case "btnTab04":
                case "btnTab06":
                    // Yellow card, red card and btnTab06 all reuse the single card editor; only
                    // the name handed to ShowForm tells it which one to edit.
                    switch (sButton)
                    {
                        case "btnTab03":
                            fName = "CardYellow";
                            break;
                        case "btnTab04":
                            fName = "CardRed";
                            break;
                        case "btnTab06":
                            fName = "2min";
                            break;
                        default:
                            fName=string.Empty; 
                            break;
                    }

                    frm_CKCard _f_CKCard = Application.OpenForms.OfType<frm_CKCard>().FirstOrDefault();
                    if (_f_CKCard == null)
                    {
                        f_CKCard.TopLevel = false;
                        f_CKCard.Width = pCK.Width;
                        f_CKCard.Height = pCK.Height;
                        pCK.Controls.Add(f_CKCard);
                        f_CKCard.ShowForm(fName);
                    }
                    else
                    {
                        // The editor may be open in the Info panel: it comes back into pCK.
                        pCK.Controls.Add(_f_CKCard);
                        _f_CKCard.ShowForm(fName);
                        _f_CKCard.Width = pCK.Width;
                        _f_CKCard.Height = pCK.Height;
                    }
                    break;
                case "btnTab05":
                    frm_CKSubst _f_CKSubst = Application.OpenForms.OfType<frm_CKSubst>().FirstOrDefault();
                    if (_f_CKSubst == null)
                    {
                        f_CKSubst.TopLevel = false;
                        f_CKSubst.Width = pCK.Width;
                        f_CKSubst.Height = pCK.Height;
                        pCK.Controls.Add(f_CKSubst);
                        f_CKSubst.ShowForm();
                    }
                    else
                    {
                        // The editor may be open in the Info panel: it comes back into pCK.
                        pCK.Controls.Add(_f_CKSubst);
                        _f_CKSubst.ShowForm();
                        _f_CKSubst.Width = pCK.Width;
                        _f_CKSubst.Height = pCK.Height;
                    }
                    break;
                case "btnTab07":
                    // The history form is sized to and placed in cG.f_MAIN.GetWorkArea() rather
                    // than any panel of this host, and ShowForm receives "CK".
                    frmStatsHistory _f_StatsHistory = Application.OpenForms.OfType<frmStatsHistory>().FirstOrDefault();
                    if (_f_StatsHistory == null)
                    {
                        f_CKStatsHistory.TopLevel = false;
                        f_CKStatsHistory.Width = cG.f_MAIN.GetWorkArea().Width;
                        f_CKStatsHistory.Height = cG.f_MAIN.GetWorkArea().Height;
                        cG.f_MAIN.GetWorkArea().Controls.Add(f_CKStatsHistory);
                        f_CKStatsHistory.ShowForm("CK");
                    }
                    else
                    {
                        _f_StatsHistory.TopLevel = false;
                        _f_StatsHistory.ShowForm("CK");
                        _f_StatsHistory.Width = cG.f_MAIN.GetWorkArea().Width;
                        _f_StatsHistory.Height = cG.f_MAIN.GetWorkArea().Height;
                        cG.f_MAIN.GetWorkArea().Controls.Add(_f_StatsHistory);
                        // Raising TopMost, bringing to front and activating, then clearing TopMost
                        // pulls the already-open history form above its siblings without leaving
                        // it permanently on top.
                        _f_StatsHistory.TopMost = true;
                        _f_StatsHistory.BringToFront();
                        _f_StatsHistory.Activate();
                        _f_StatsHistory.TopMost = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Menu button that timerPulse blinks; null until CKTimerPulseStart receives a name it
        /// knows, and it is not cleared by CKTimerPulseStop.
        /// </summary>
        Button b_Active;
        /// <summary>
        /// Maps "Media", "Camera" or "Capture" to its menu button; any other string leaves b_Active
        /// as it was, but the timer is still started.
        /// </summary>
        public void CKTimerPulseStart(string start)
        {
            switch (start) {
                case("Media"):
                    b_Active=btnMenu01;
                    break;
                case ("Camera"):
                    b_Active = btnMenu02;
                    break;
                case ("Capture"):
                    b_Active = btnMenu03;
                    break;
            }
            timerPulse.Enabled = true;
        }
        /// <summary>
        /// Resets all three source buttons to white because a tick may have left one aqua; then
        /// stops the timer.
        /// </summary>
        public void CKTimerPulseStop()
        {
            btnMenu01.ForeColor = Color.White;
            btnMenu02.ForeColor = Color.White;
            btnMenu03.ForeColor = Color.White;
            timerPulse.Enabled = false;
        }
        public void CKStopCapture()
        {
            f_Capture.Stop();
        }
        public void CKStopCamera()
        {
            f_Camera.Stop();
        }
        public void CKStopMedia()
        {
            f_Media.CKStopMedia();
        }
        /// <summary>
        /// Runs every 500 ms and flips the active button between white and aqua, so one full blink
        /// cycle takes one second; any color other than white is turned back to white.
        /// </summary>
        private void timerPulse_Tick(object sender, EventArgs e)
        {
            if (b_Active == null) return;
            if (b_Active.ForeColor == Color.White)
            {
                b_Active.ForeColor = Color.Aqua;
            }
            else
            {
                b_Active.ForeColor = Color.White;
            }
        }
        /// <summary>
        /// Shared Click handler for the four color swatches: it clears every red border, then marks
        /// the clicked one, stores its name under SETTINGS/CK/KeyColor in start.xml, sets
        /// cG.sCK_Color and shows the channels. The names written here are the same ones the
        /// Settings case in Menu_Select matches when reading back.
        /// </summary>
        private void CKColor_Select(object sender, EventArgs e)
        {
            Color cColor = Color.Black;
            btnC01.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnC02.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnC03.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            btnC04.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
            pLine.Focus();
            string sButton = ((Button)sender).Name;
            switch (sButton)
            {
                case ("btnC01"):
                    btnC01.FlatAppearance.BorderColor = Color.Red;
                    cRun.UpdateXML("start.xml", "SETTINGS", "CK", "KeyColor", "Transparent");
                    cG.sCK_Color = "Transparent";
                    cColor = Color.Transparent;
                    break;
                case ("btnC02"):
                    btnC02.FlatAppearance.BorderColor = Color.Red;
                    cRun.UpdateXML("start.xml", "SETTINGS", "CK", "KeyColor", "Green");
                    cG.sCK_Color = "Green";
                    cColor = Color.Lime;
                    break;
                case ("btnC03"):
                    btnC03.FlatAppearance.BorderColor = Color.Red;
                    cRun.UpdateXML("start.xml", "SETTINGS", "CK", "KeyColor", "Blue");
                    cG.sCK_Color = "Blue";
                    cColor = Color.Blue;
                    break;
                case ("btnC04"):
                    btnC04.FlatAppearance.BorderColor = Color.Red;
                    cRun.UpdateXML("start.xml", "SETTINGS", "CK", "KeyColor", "Magenta");
                    cG.sCK_Color = "Magenta";
                    cColor = Color.Magenta;
                    break;
            }
            lblRR.Text = cColor.R.ToString();
            lblRG.Text = cColor.G.ToString();
            lblRB.Text = cColor.B.ToString();
            lblRA.Text = cColor.A.ToString();
            // Called last, after start.xml and cG.sCK_Color hold the new choice.
            cG.f_MAIN.CKSetTransparent();
        }
        /// <summary>
        /// Reports whether the blink timer is running, which is set by CKTimerPulseStart and
        /// cleared by CKTimerPulseStop.
        /// </summary>
        public bool PulseStatus()
        {
            return timerPulse.Enabled;
        }
    }
}

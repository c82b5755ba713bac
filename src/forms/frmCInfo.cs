/*
 * Builds a control panel with a left column of menu buttons and a content area to its right. Each
 * button does one of three things: it moves a shared event editor into the content area, it builds
 * a page of labelled fields there, or it sends a command straight to cG.f_MAIN. The field controls
 * are created once and reused by each page that shows them, so typed text, the chosen team and the
 * background carry over between the Teams, Announce and Banner pages. The picture show keeps the
 * current index in iPicture; ShowPicture starts it and the public PlayerPlaylistNext advances it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The Info panel: the match events (the editors the chroma-key panel also uses), team list
    /// and team slide, referees, announcements, the banner, a web page, a picture show and the
    /// sponsors, each sent to the board; Hide brings the scoreboard back.
    /// </summary>
    public class frmCInfo : frmPanel
    {
        /// <summary>
        /// Indexed by cmbBackground's position: "Back Video" (0) gives "#", "Black" (1) gives
        /// "Color.Black" and "Selected File" (2) gives "SelectedFile", so the two lists must keep
        /// the same order.
        /// </summary>
        private static readonly string[] BACKGROUNDS = { "#", "Color.Black", "SelectedFile" };
        private readonly FlowLayoutPanel pMenu = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 150, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(4) };
        private readonly Panel pContent = new Panel { Dock = DockStyle.Fill };
        private readonly RadioButton rbHome = new RadioButton { Text = "Home", Checked = true, AutoSize = true };
        private readonly RadioButton rbGuest = new RadioButton { Text = "Guest", AutoSize = true };
        private readonly ComboBox cmbBackground = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly ComboBox cmbStyle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly TextBox tbAnnounce = new TextBox { Multiline = true, Width = 300, Height = 60 };
        private readonly TextBox tbBanner01 = new TextBox { Width = 300 };
        private readonly TextBox tbBanner02 = new TextBox { Width = 300 };
        private readonly ComboBox cmbBannerMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly TextBox tbBannerValue = new TextBox { Width = 160, Text = "02:00" };
        private readonly CheckBox chkBannerStart = new CheckBox { Text = "Start at once / Seconds", AutoSize = true, Checked = true };
        private readonly TextBox tbWeb = new TextBox { Width = 300, Text = "https://" };
        private readonly ListBox lbPictures = new ListBox { Width = 300, Height = 120, HorizontalScrollbar = true };
        /// <summary>
        /// Index of the picture on the board; -1 until a show starts and after ResetMedia, which
        /// stops PlayerPlaylistNext from advancing.
        /// </summary>
        private int iPicture = -1;

        public frmCInfo()
        {
            // The Fill panel is added before the Left menu so the menu takes its strip first and
            // the content fills what is left; in the reverse order the content would cover the
            // menu.
            Controls.Add(pContent);
            Controls.Add(pMenu);
            cmbBackground.Items.AddRange(new object[] { "Back Video", "Black", "Selected File" });
            cmbBackground.SelectedIndex = 0;
            cmbStyle.Items.AddRange(new object[] { "Standart", "Gradient", "Shape", "Stripe-H", "Stripe-V", "Stroke" });
            cmbStyle.SelectedIndex = 0;
            cmbBannerMode.Items.AddRange(new object[] { "Countdown", "Clock", "Text" });
            cmbBannerMode.SelectedIndex = 0;
            lbPictures.BackColor = BackColor;
            lbPictures.ForeColor = ForeColor;

            // One frm_CKCard instance serves the yellow card, 2 min and red card buttons; the
            // string passed to ShowForm picks the kind.
            AddMenu("Goal", (s, e) => Editor<frm_CKGoal>().ShowForm("Goal"));
            AddMenu("Yellow Card", (s, e) => Editor<frm_CKCard>().ShowForm("CardYellow"));
            AddMenu("2 Min", (s, e) => Editor<frm_CKCard>().ShowForm("2min"));
            AddMenu("Red Card", (s, e) => Editor<frm_CKCard>().ShowForm("CardRed"));
            AddMenu("Substitution", (s, e) => Editor<frm_CKSubst>().ShowForm());
            AddMenu("VAR", (s, e) => Editor<frmInfoVar>().ShowForm());
            // Team List and Team Slide pass the chosen side and background; Referees passes only
            // the background.
            AddMenu("Teams", (s, e) => ShowPage(NewPage(("Team", Row(rbHome, rbGuest)), ("Background", cmbBackground),
                ("", Row(NewButton("Team List", (a, b) => cG.f_MAIN.ReWriteHTML4TeamList(null, Side, Background)),
                         NewButton("Team Slide", (a, b) => cG.f_MAIN.ReWriteHTML4TeamSlide(null, Side, Background)),
                         NewButton("Referees", (a, b) => cG.f_MAIN.ReWriteHTML4Referee(null, Background)))))));
            AddMenu("Announce", (s, e) => ShowPage(NewPage(("Style", cmbStyle), ("Text", tbAnnounce), ("Team", Row(rbHome, rbGuest)), ("Background", cmbBackground),
                ("", NewButton("Show", (a, b) => Announce())))));
            // Show writes the banner; Start separately runs startTimer() in the HTML board.
            AddMenu("Banner", (s, e) => ShowPage(NewPage(("Text 1", tbBanner01), ("Text 2", tbBanner02), ("Kind", cmbBannerMode), ("Time / Text", tbBannerValue),
                ("", chkBannerStart), ("Background", cmbBackground), ("", Row(NewButton("Show", (a, b) => Banner()), NewButton("Start", (a, b) => cG.f_MAIN.ExecuteJS_HTML("startTimer();")))))));
            AddMenu("Web Page", (s, e) => ShowPage(NewPage(("Address", tbWeb), ("", NewButton("Show", (a, b) => cG.f_MAIN.LoadWebPage(tbWeb.Text.Trim()))))));
            // Show always starts from the first picture; Add uses the image filter shared by the
            // panels.
            AddMenu("Pictures", (s, e) => ShowPage(NewPage(("Pictures", lbPictures),
                ("", Row(NewButton("Add", (a, b) => AddFiles(lbPictures, IMAGES)), NewButton("Remove", (a, b) => RemoveSelected(lbPictures)),
                         NewButton("Show", (a, b) => ShowPicture(0)), NewButton("Stop", (a, b) => cG.f_MAIN.StopMedia()))))));
            AddMenu("Sponsors", (s, e) => cG.f_MAIN.ShowSponsors());
            AddMenu("Hide", (s, e) => cG.f_MAIN.MainDisplayShow());
        }

        private string Side => rbHome.Checked ? "Home" : "Guest";

        /// <summary>
        /// Math.Max maps a missing selection (-1) to index 0, so the lookup never goes below the
        /// array.
        /// </summary>
        private string Background => BACKGROUNDS[Math.Max(0, cmbBackground.SelectedIndex)];

        /// <summary>
        /// A missing file falls back to the blank image, whose path is resolved against the current
        /// working directory.
        /// </summary>
        private static string LogoOrBlank(string sFile) => File.Exists(sFile) ? sFile : Path.GetFullPath("common/images/Blank.png");

        private void AddMenu(string sText, EventHandler click)
        {
            Button b = NewButton(sText, click);
            // A minimum width of 118 lines the auto-sized menu buttons up to one width inside the
            // 150-wide menu.
            b.MinimumSize = new Size(118, 0);
            pMenu.Controls.Add(b);
        }


        private static FlowLayoutPanel Row(params Control[] controls)
        {
            var row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.AddRange(controls);
            return row;
        }

        /// <summary>
        /// The table has two columns, so each label lands in the left column and its control in the
        /// right. An empty label still fills a cell, which keeps a lone button row in the right
        /// column.
        /// </summary>
        private static TableLayoutPanel NewPage(params (string Label, Control Control)[] rows)
        {
            var page = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            foreach (var (label, control) in rows)
            {
                page.Controls.Add(new Label { Text = label, AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
                page.Controls.Add(control);
            }
            return page;
        }

        private void ShowPage(Control page)
        {
            // The list is copied so removing controls does not change the collection being
            // enumerated. Embedded editor forms are only hidden so they stay alive for Editor to
            // find again; other pages are detached.
            foreach (Control c in pContent.Controls.Cast<Control>().ToList())
            {
                if (c is Form f) f.Hide();
                else pContent.Controls.Remove(c);
            }
            pContent.Controls.Add(page);
            // Puts the new page above any hidden editor forms still held in pContent.
            page.BringToFront();
        }

        /// <summary>
        /// The event editor of that kind: the one open in any panel is moved here, else a new one.
        /// </summary>
        private T Editor<T>() where T : Form, new()
        {
            T editor = Application.OpenForms.OfType<T>().FirstOrDefault() ?? new T();
            editor.TopLevel = false;
            editor.Dock = DockStyle.Fill;
            ShowPage(editor);
            return editor;
        }

        private void Announce()
        {
            // Array positions: 0 empty, 1 style, 2 text, 3 background, 4 team logo, 5 sponsor
            // logo. The text is normalised in two steps, "\r\n" to "\n" and then every "\n" to
            // Environment.NewLine, so "a\r\nb\nc" comes out with uniform line breaks.
            cG.f_MAIN.ReWriteHTML4Announce(null, new[] { string.Empty, cmbStyle.Text, tbAnnounce.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine),
                Background, LogoOrBlank(cG.f_MAIN.GetTeamLogo(Side)), LogoOrBlank(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoSponsor")) });
        }

        /// <summary>
        /// Countdown from the time given, the system clock ("00:00"), or the text alone.
        /// </summary>
        private void Banner()
        {
            // Clock (index 1) always sends "00:00" whatever the box holds; Countdown and Text send
            // the box's content.
            string sValue = cmbBannerMode.SelectedIndex == 1 ? "00:00" : tbBannerValue.Text;
            // The start flag and the Text-mode flag go as lowercase "true" or "false".
            cG.f_MAIN.ReWriteHTML4Banner(null, new[] { string.Empty, tbBanner01.Text, tbBanner02.Text, Background, sValue,
                chkBannerStart.Checked.ToString().ToLower(), (cmbBannerMode.SelectedIndex == 2).ToString().ToLower(),
                LogoOrBlank(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoSponsor")) });
        }

        /// <summary>
        /// Shows the picture on the board's media window for cG.iImageDuration seconds.
        /// </summary>
        private void ShowPicture(int index)
        {
            // An index past the end leaves iPicture and the selection unchanged, so Show on an
            // empty list does nothing.
            if (index >= lbPictures.Items.Count) return;
            cG.f_MAIN.PlayMedia(lbPictures.Items[index].ToString(), "frmInfoShowPic");
            iPicture = index;
            // Selecting the item marks the picture now showing in the list.
            lbPictures.SelectedIndex = index;
        }

        /// <summary>
        /// The next picture once one has been shown its time; after the last the show stops.
        /// </summary>
        public void PlayerPlaylistNext()
        {
            // With three pictures, iPicture 1 advances to 2; at iPicture 2, 3 < 3 fails and the
            // media stops, as it also does at -1.
            if (iPicture >= 0 && iPicture + 1 < lbPictures.Items.Count) ShowPicture(iPicture + 1);
            else cG.f_MAIN.StopMedia();
        }

        public void ResetMedia()
        {
            iPicture = -1;
        }

        /// <summary>
        /// The sponsors panel in the main window's work area.
        /// </summary>
        public void ShowSponsors()
        {
            frmSponsors f = cG.f_MAIN.GetFrmSponsors();
            // TopLevel must be false before a form can be added to another control's Controls.
            f.TopLevel = false;
            // The panel is sized once to the work area and not resized with it afterwards.
            f.Width = cG.f_MAIN.GetWorkArea().Width;
            f.Height = cG.f_MAIN.GetWorkArea().Height;
            cG.f_MAIN.GetWorkArea().Controls.Add(f);
            f.ShowForm();
        }
    }
}

/*
 * Runs an ad screen with a top menu that either embeds one of four child forms (media, camera,
 * capture, banner) in pAd or shows the settings panel pSegment. On the settings panel, each tab
 * loads one section of configAd.xml into a two-column grid. Values are edited through combo boxes
 * laid over the value cell, and Apply writes the rows back by position before telling the main
 * form to blank hidden banners and resize its boards. The child forms are created once as fields
 * and reused by menu switches, resizing and the stop methods. Other code calls ShowForm,
 * PlayPlaylist, AdKill and the pulse methods to drive the screen and blink the active source
 * button.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;

namespace handBoard7.forms
{
    public partial class frm_Ad : Form
    {
        // -------------------------- SETUP -------------------------- //
        private frmAdCapture f_Capture = new frmAdCapture();
        /// <summary>
        /// Each child form is created once with this form and reused for every menu switch, so its
        /// state outlives switching pages.
        /// </summary>
        private frmAdCamera f_Camera = new frmAdCamera();
        private frmAdMedia f_Media = new frmAdMedia();
        private frmAdBanner f_Banner = new frmAdBanner();
        /// <summary>
        /// Name of the configAd.xml section shown in the grid, set by LoadGrid and used by Apply as
        /// the section to write to.
        /// </summary>
        string sParent = string.Empty;
        /// <summary>
        /// Menu button that timerPulse_Tick blinks, chosen by AdTimerPulseStart.
        /// </summary>
        Button b_Active;
        public frm_Ad()
        {
            InitializeComponent();
            LoadLanguage();
            // The event handlers are already wired by InitializeComponent, so selecting an item
            // here can also run cmbMode_SelectedIndexChanged, which writes the display mode back
            // to start.xml.
            cmbMode.Items.Clear();
            cmbMode.Items.AddRange(new object[]{
            "Center", "CoverCenter", "Original", "SizeToFit", "SizeToFitCenter", "Stretch", "ZoomCenter"
            });
            cmbMode.Text = cRun.ReadXML("start.xml", "SETTINGS", "Ad", "DisplayMode");
            // An empty stored value leaves Text with length 0, and Stretch becomes the mode.
            if (cmbMode.Text.Length < 1) cmbMode.Text = "Stretch";
            cRun.PaintDataGrid(dgv);
            dgv.RowTemplate.Height = 28;
            dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // The combo boxes are moved inside the grid so their Location uses the grid's
            // coordinates, the same ones GetCellDisplayRectangle returns in dgv_CellClick.
            dgv.Controls.Add(cmbPos);
            dgv.Controls.Add(cmbYes);
            dgv.Controls.Add(cmbMode);
        }

        // -------------------------- LOAD LANGUAGE -------------------------- //
        internal void LoadLanguage()
        {
            // Each label is looked up as LANG/<key>/<cG.sLang>, falls back to an English default
            // when a level is missing, and is passed through GetTruncatedText with the button and
            // cG.iMaxWidth.
            if (File.Exists("common/xml/lang.xml"))
            {
                XDocument d = XDocument.Load("common/xml/lang.xml");
                btnMenu00.Text = cRun.GetTruncatedText(d.Element("LANG")?.Element("MediaPlayer")?.Element(cG.sLang)?.Value ?? "Media Player", btnMenu00, cG.iMaxWidth);
                btnMenu01.Text = cRun.GetTruncatedText(d.Element("LANG")?.Element("Camera")?.Element(cG.sLang)?.Value ?? "Camera", btnMenu01, cG.iMaxWidth);
                btnMenu02.Text = cRun.GetTruncatedText(d.Element("LANG")?.Element("ScreenCapture")?.Element(cG.sLang)?.Value ?? "Screen Capture", btnMenu02, cG.iMaxWidth);
                btnMenu03.Text = cRun.GetTruncatedText(d.Element("LANG")?.Element("Banner")?.Element(cG.sLang)?.Value ?? "Banner", btnMenu03, cG.iMaxWidth);
                btnMenu04.Text = cRun.GetTruncatedText(d.Element("LANG")?.Element("Settings")?.Element(cG.sLang)?.Value ?? "Settings", btnMenu04, cG.iMaxWidth);
                btnTab01.Text = cRun.GetTruncatedText(d.Element("LANG")?.Element("Scoreboard")?.Element(cG.sLang)?.Value ?? "Scoreboard", btnTab01, cG.iMaxWidth);
                btnTab02.Text = cRun.GetTruncatedText("1. " + d.Element("LANG")?.Element("Banner")?.Element(cG.sLang)?.Value, btnTab02, cG.iMaxWidth);
                btnTab03.Text = cRun.GetTruncatedText("2. " + d.Element("LANG")?.Element("Banner")?.Element(cG.sLang)?.Value, btnTab03, cG.iMaxWidth);
                btnTab04.Text = cRun.GetTruncatedText(d.Element("LANG")?.Element("Multimedia")?.Element(cG.sLang)?.Value ?? "Multimedia", btnTab04, cG.iMaxWidth);
                btnApply01.Text = d.Element("LANG")?.Element("Apply")?.Element(cG.sLang)?.Value ?? "Apply";
            }
            // This runs even without lang.xml, chaining the menu buttons left to right with
            // 6-pixel gaps. For example, btnMenu00 at Left 6 and Width 40 puts btnMenu01 at Left
            // 52.
            btnMenu01.Left = btnMenu00.Left + btnMenu00.Width + 6;
            btnMenu02.Left = btnMenu01.Left + btnMenu01.Width + 6;
            btnMenu03.Left = btnMenu02.Left + btnMenu02.Width + 6;
            btnMenu04.Left = btnMenu03.Left + btnMenu03.Width + 6;
        }

        // -------------------------- SHOW FORM -------------------------- //
        public void ShowForm()
        {
            string s_Button = string.Empty;

            // Only Media, Camera and Capture open a source page. Any other value, including Banner
            // or an empty string, opens the settings page.
            s_Button = cRun.ReadXML("start.xml", "SETTINGS", "Ad", "Start");
            switch (s_Button)
            {
                case "Media":
                    Menu_Select(btnMenu00, null);
                    break;
                case "Camera":
                    Menu_Select(btnMenu01, null);
                    break;
                case "Capture":
                    Menu_Select(btnMenu02, null);
                    break;
                default:
                    Menu_Select(btnMenu04, null);
                    break;
            }
            // Refreshes the grid with the Scoreboard section. On the settings path Menu_Select has
            // already loaded it through Tab_Select.
            LoadGrid("0");
            this.Show();
            this.BringToFront();
        }

        // -------------------------- READY STOP CAPTURE -------------------------- //
        public void AdStopCapture()
        {
            f_Capture.Stop();
        }

        // -------------------------- READY STOP CAMERA -------------------------- //
        public void AdStopCamera()
        {
            f_Camera.Stop();
        }

        // -------------------------- READY STOP MEDIA -------------------------- //
        public void AdStopMedia()
        {
            f_Media.AdStopMedia();
        }

        // -------------------------- READY STOP WEB BANNER -------------------------- //
        public void AdStopBannerMedia(string sBanner)
        {
            f_Banner.StopBannerMedia(sBanner);
        }

        // -------------------------- ADVERTISING KILL -------------------------- //
        public void AdKill()
        {
            // Stops all four sources. The banner ids "01" and "02" match the Banner01 and Banner02
            // sections of configAd.xml.
            AdStopCapture();
            AdStopCamera();
            AdStopMedia();
            AdStopBannerMedia("01");
            AdStopBannerMedia("02");
        }

        // -------------------------- LOAD GRID -------------------------- //
        private void LoadGrid(string sSegment)
        {
            // Row order matters: btnApply01_Click writes rows by index. Scoreboard has 2 rows,
            // each banner has 4 and DisplayMode has 1. An unknown segment leaves the grid empty
            // and sParent unchanged.
            dgv.Rows.Clear();
            switch (sSegment)
            {
                case "0":
                    sParent = "Scoreboard";
                    // The ?? default is used only when ReadXML returns null. For example, a
                    // Scoreboard section with no align entry shows Left.
                    dgv.Rows.Add(new object[] { "align", cRun.ReadXML("configAd.xml", "CONFIG", "Scoreboard", "align") ?? "Left" });
                    dgv.Rows.Add(new object[] { "size", cRun.ReadXML("configAd.xml", "CONFIG", "Scoreboard", "size") ?? "30" });
                    break;
                case "1":
                    sParent = "Banner01";
                    dgv.Rows.Add(new object[] { "align", cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "align") ?? "Top" });
                    dgv.Rows.Add(new object[] { "size", cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "size") ?? "10" });
                    dgv.Rows.Add(new object[] { "dock", cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "dock") ?? "No" });
                    dgv.Rows.Add(new object[] { "visible", cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "visible") ?? "Yes" });
                    break;
                case "2":
                    sParent = "Banner02";
                    dgv.Rows.Add(new object[] { "align", cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "align") ?? "Bottom" });
                    dgv.Rows.Add(new object[] { "size", cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "size") ?? "10" });
                    dgv.Rows.Add(new object[] { "dock", cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "dock") ?? "Yes" });
                    dgv.Rows.Add(new object[] { "visible", cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "visible") ?? "Yes" });
                    break;
                case "3":
                    sParent = "DisplayMode";
                    dgv.Rows.Add(new object[] { "displayMode", cRun.ReadXML("configAd.xml", "CONFIG", "DisplayMode", "displayMode") ?? "Stretch" });
                    break;
            }
        }

        // -------------------------- FORM RESIZE -------------------------- //
        private void frm_Ad_Resize(object sender, EventArgs e)
        {
            pMenu.Left = 0;
            pMenu.Top = 0;
            // The menu bar and its olive line stretch to the full client width.
            pMenu.Width = ClientSize.Width;

            pLine.Width = ClientSize.Width;

            pAd.Left = 0;
            // Both content panels start right under the line and fill the rest. With ClientSize
            // 819x645, pLine.Top 38 and pLine.Height 6, they get Top 44 and Height 601.
            pAd.Top = pLine.Top + pLine.Height;
            pAd.Width = ClientSize.Width;
            pAd.Height = ClientSize.Height - pAd.Top;

            pSegment.Left = 0;
            pSegment.Top = pLine.Top + pLine.Height;
            pSegment.Width = ClientSize.Width;
            pSegment.Height = ClientSize.Height - pSegment.Top;

            // Every child form is sized to pAd even if it has not yet been embedded, so it already
            // fits when Menu_Select adds it.
            f_Camera.Width = pAd.Width;
            f_Camera.Height = pAd.Height;

            f_Capture.Width = pAd.Width;
            f_Capture.Height = pAd.Height;

            f_Media.Width = pAd.Width;
            f_Media.Height = pAd.Height;

            f_Banner.Width = pAd.Width;
            f_Banner.Height = pAd.Height;

            this.AutoScroll = false;
            this.HorizontalScroll.Visible = false;
            this.VerticalScroll.Visible = false;
        }

        // -------------------------- PLAY PLAYLIST -------------------------- //
        public void PlayPlaylist(string Pl)
        {
            // Calls from another thread are marshalled onto the UI thread through Invoke, which
            // re-enters this method and takes the else branch there.
            if (this.InvokeRequired)
                this.Invoke(new Action<string>(PlayPlaylist), Pl);
            else
            {
                // The media page is shown and embedded first so the playlist plays in a visible
                // player.
                Menu_Select(btnMenu00, null);
                f_Media.PlayPlaylist(Pl);
            }
        }

        // -------------------- TABS -------------------- //
        private void Tab_Select(object sender, EventArgs e)
        {
            // All tabs are reset to the idle colour first, so only the clicked tab stays
            // highlighted.
            btnTab01.BackColor = Color.DarkSlateGray;
            btnTab02.BackColor = Color.DarkSlateGray;
            btnTab03.BackColor = Color.DarkSlateGray;
            btnTab04.BackColor = Color.DarkSlateGray;

            // Tabs are matched by control Name, not by reference. Each tab maps to a LoadGrid
            // segment: btnTab01 to "0" through btnTab04 to "3".
            string bt = ((Button)sender).Name;
            switch (bt)
            {
                case "btnTab01":
                    btnTab01.BackColor = Color.Olive;
                    LoadGrid("0");
                    break;
                case "btnTab02":
                    btnTab02.BackColor = Color.Olive;
                    LoadGrid("1");
                    break;
                case "btnTab03":
                    btnTab03.BackColor = Color.Olive;
                    LoadGrid("2");
                    break;
                case "btnTab04":
                    btnTab04.BackColor = Color.Olive;
                    LoadGrid("3");
                    break;
            }
        }

        // -------------------------- LOAD PANEL -------------------------- //
        private void Menu_Select(object sender, EventArgs e)
        {
            // All menu buttons are reset to the idle grey before the chosen one turns olive.
            btnMenu00.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu01.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu02.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu03.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu04.BackColor = Color.FromArgb(55, 55, 55);
            // Moves focus to the line panel and off the clicked button.
            pLine.Focus();
            string bt = ((Button)sender).Name;

            switch (bt)
            {
                case "btnMenu00":
                    btnMenu00.BackColor = Color.Olive;
                    pAd.Visible = true;
                    pSegment.Visible = false;
                    // If an open form of this type is found through Application.OpenForms, it is
                    // shown again and resized to pAd. Otherwise the field instance is embedded.
                    frmAdMedia fm00 = Application.OpenForms.OfType<frmAdMedia>().FirstOrDefault();
                    if (fm00 != null){ fm00.ShowForm(); fm00.Width = pAd.Width; fm00.Height = pAd.Height;}
                    else
                    {
                        // TopLevel must be false before a form can be added to a panel's Controls.
                        // WinForms rejects adding a top-level form to a container.
                        f_Media.TopLevel = false;
                        f_Media.Width = pAd.Width;
                        f_Media.Height = pAd.Height;
                        pAd.Controls.Add(f_Media);
                        f_Media.ShowForm();
                    }
                    break;
                case "btnMenu01":
                    btnMenu01.BackColor = Color.Olive;
                    pAd.Visible = true;
                    pSegment.Visible = false;
                    frmAdCamera fm = Application.OpenForms.OfType<frmAdCamera>().FirstOrDefault();
                    if (fm != null){ fm.ShowForm(); fm.Width = pAd.Width; fm.Height = pAd.Height;}
                    else
                    {
                        f_Camera.TopLevel = false;
                        f_Camera.Width = pAd.Width;
                        f_Camera.Height = pAd.Height;
                        pAd.Controls.Add(f_Camera);
                        f_Camera.ShowForm();
                    }
                    break;
                case "btnMenu02":
                    btnMenu02.BackColor = Color.Olive;
                    pAd.Visible = true;
                    pSegment.Visible = false;
                    frmAdCapture fc = Application.OpenForms.OfType<frmAdCapture>().FirstOrDefault();
                    if (fc != null){ fc.ShowForm(); fc.Width = pAd.Width; fc.Height = pAd.Height;}
                    else
                    {
                        f_Capture.TopLevel = false;
                        f_Capture.Width = pAd.Width;
                        f_Capture.Height = pAd.Height;
                        pAd.Controls.Add(f_Capture);
                        f_Capture.ShowForm();
                    }
                    break;
                case "btnMenu03":
                    btnMenu03.BackColor = Color.Olive;
                    pAd.Visible = true;
                    pSegment.Visible = false;
                    frmAdBanner fb = Application.OpenForms.OfType<frmAdBanner>().FirstOrDefault();
                    if (fb != null){ fb.ShowForm(); fb.Width = pAd.Width; fb.Height = pAd.Height;}
                    else
                    {
                        f_Banner.TopLevel = false;
                        f_Banner.Width = pAd.Width;
                        f_Banner.Height = pAd.Height;
                        pAd.Controls.Add(f_Banner);
                        f_Banner.ShowForm();
                    }
                    break;
                case "btnMenu04":
                    btnMenu04.BackColor = Color.Olive;
                    // The settings page hides pAd and always opens on the Scoreboard tab, which
                    // also reloads the grid.
                    pAd.Visible = false;
                    pSegment.Visible = true;
                    Tab_Select(btnTab01, null);
                    break;
            }
        }

        // -------------------------- DGV -------------------------- //
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            // Setting CurrentCell re-raises SelectionChanged, so the inner call runs for column 1
            // before this one resumes. The args then carry the value column the cell moved to.
            if (dgv.CurrentCell != null)
            {
                // The grid acts as a property sheet: selecting the property-name column moves the
                // current cell to the value column so the right editor shows.
                int r = dgv.CurrentCell.RowIndex;
                int c = dgv.CurrentCell.ColumnIndex;
                if (dgv.CurrentCell.ColumnIndex == 0)
                {
                    dgv.CurrentCell = dgv[1, r];
                    c = 1;
                }
                // Synthetic click args let the combo-box placement logic in dgv_CellClick run for
                // keyboard and programmatic selection as well as mouse clicks.
                DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(c, r);
                dgv_CellClick(sender, args);
            }
        }
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Property names in column 0 can be edited only from code. Value cells open an editor
            // on keystroke or F2, so sizes can be typed.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgv.Columns["colProp"].Index)
            {
                dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            }
            else
            {
                dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            }
            // All three overlays are hidden, then at most one is shown, chosen by the property
            // name in the current row.
            cmbPos.Visible = false;
            cmbYes.Visible = false;
            cmbMode.Visible = false;
            // Each overlay sits one pixel inside the value cell and is 3 pixels narrower. A cell
            // at (100,28) sized 156x28 gives a combo at (101,29) sized 153x28, with a drop-down
            // nearly as wide as the grid.
            Rectangle cell = dgv.GetCellDisplayRectangle(dgv.CurrentRow.Cells["colValue"].ColumnIndex, e.RowIndex, true);
            cmbPos.Location = new Point(cell.X + 1, cell.Y + 1);
            cmbPos.Size = new Size(cell.Width - 3, cell.Height);
            cmbPos.DropDownWidth = dgv.Width - 6;

            cmbYes.Location = new Point(cell.X + 1, cell.Y + 1);
            cmbYes.Size = new Size(cell.Width - 3, cell.Height);
            cmbYes.DropDownWidth = dgv.Width - 6;

            cmbMode.Location = new Point(cell.X + 1, cell.Y + 1);
            cmbMode.Size = new Size(cell.Width - 3, cell.Height);
            cmbMode.DropDownWidth = dgv.Width - 6;
            if (dgv.CurrentRow.Cells["colProp"].Value != null)
            {
                // align uses the Top/Bottom/Left/Right list, dock and visible use Yes/No,
                // displayMode uses the mode list, and size gets no overlay.
                if (dgv.CurrentRow.Cells["colProp"].Value.ToString() == "align")
                {
                    cmbPos.Visible = true;
                    // Setting Text selects the matching item, which can raise the combo's
                    // SelectedIndexChanged and write the same value back into the cell.
                    cmbPos.Text = dgv.CurrentRow.Cells["colValue"].Value?.ToString() ?? string.Empty;
                }
                if (dgv.CurrentRow.Cells["colProp"].Value.ToString() == "dock" || dgv.CurrentRow.Cells["colProp"].Value.ToString() == "visible")
                {
                    cmbYes.Visible = true;
                    cmbYes.Text = dgv.CurrentRow.Cells["colValue"].Value?.ToString() ?? string.Empty;
                }
                if (dgv.CurrentRow.Cells["colProp"].Value.ToString() == "displayMode")
                {
                    cmbMode.Visible = true;
                    cmbMode.Text = dgv.CurrentRow.Cells["colValue"].Value?.ToString() ?? string.Empty;
                }
            }
        }

        private void cmbPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null)
            {
                // Only the grid cell changes here. Nothing is saved until Apply is clicked.
                dgv.CurrentRow.Cells["colValue"].Value = cmbPos.Text;
            }
        }
        private void cmbYes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null)
            {
                dgv.CurrentRow.Cells["colValue"].Value = cmbYes.Text;
            }
        }

        private void btnApply01_Click(object sender, EventArgs e)
        {
            // Row 0 is written for every section. Row 1 is skipped for DisplayMode, which has one
            // row, and rows 2 and 3 exist only for the banner sections.
            cRun.UpdateXML("configAd.xml", "CONFIG", sParent, dgv.Rows[0].Cells["colProp"].Value?.ToString(), dgv.Rows[0].Cells["colValue"].Value?.ToString());
            if (sParent != "DisplayMode")
            {
                cRun.UpdateXML("configAd.xml", "CONFIG", sParent, dgv.Rows[1].Cells["colProp"].Value?.ToString(), dgv.Rows[1].Cells["colValue"].Value?.ToString());
            }
            if (sParent != "Scoreboard" && sParent != "DisplayMode")
            {
                cRun.UpdateXML("configAd.xml", "CONFIG", sParent, dgv.Rows[2].Cells["colProp"].Value?.ToString(), dgv.Rows[2].Cells["colValue"].Value?.ToString());
                cRun.UpdateXML("configAd.xml", "CONFIG", sParent, dgv.Rows[3].Cells["colProp"].Value?.ToString(), dgv.Rows[3].Cells["colValue"].Value?.ToString());
            }

            // After saving, each banner's stored config is read back. A size of "0" or visible
            // "No" stops that banner's media and loads about:blank into the main form's banner.
            // For example, saving Banner02 with visible No stops banner "02".
            if (cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "size") == "0" || cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "visible") == "No")
            {
                f_Banner.StopBannerMedia("01"); cG.f_MAIN.LoadPageAdBanner01("about:blank");
            }
            if (cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "size") == "0" || cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "visible") == "No")
            {
                f_Banner.StopBannerMedia("02"); cG.f_MAIN.LoadPageAdBanner02("about:blank");
            }

            // The main form re-lays out its boards from the updated config.
            cG.f_MAIN.ResizeBoards();
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null)
            {
                // Unlike the other combos, the display mode is also written to start.xml at once,
                // under the key the constructor reads. configAd.xml gets it only on Apply.
                dgv.CurrentRow.Cells["colValue"].Value = cmbMode.Text;
            }
            cRun.UpdateXML("start.xml", "SETTINGS", "Ad", "DisplayMode", cmbMode.Text);
        }

        public void AdTimerPulseStart(string start)
        {
            // Any other value leaves b_Active at its previous button, or null, in which case the
            // tick does nothing.
            switch (start)
            {
                case "Media":
                    b_Active = btnMenu00;
                    break;
                case "Camera":
                    b_Active = btnMenu01;
                    break;
                case "Capture":
                    b_Active = btnMenu02;
                    break;
            }

            // The timer ticks every 500 ms, so the chosen button blinks once per second.
            timerPulse.Enabled = true;
        }

        public void AdTimerPulseStop()
        {
            // All three source buttons are reset to white, because the one b_Active pointed to may
            // have been left Aqua mid-blink.
            this.btnMenu00.ForeColor = System.Drawing.Color.White;
            this.btnMenu01.ForeColor = System.Drawing.Color.White;
            this.btnMenu02.ForeColor = System.Drawing.Color.White;
            this.timerPulse.Enabled = false;
        }

        public bool PulseStatus()
        {
            // Tells callers whether a source button is currently blinking.
            return timerPulse.Enabled;
        }

        private void timerPulse_Tick(object sender, EventArgs e)
        {
            if (b_Active == null) return;
            // Toggles between white and aqua on each tick, starting from whichever colour the
            // button has.
            if (b_Active.ForeColor == System.Drawing.Color.White)
            {
                b_Active.ForeColor = System.Drawing.Color.Aqua;
            }
            else
            {
                b_Active.ForeColor = System.Drawing.Color.White;
            }
        }
    }
}

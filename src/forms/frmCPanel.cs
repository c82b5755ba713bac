/*
 * Runs a game control panel: a chronometer kept in cSW, period selection, scores, logos, the
 * board's display mode, and two penalty grids (dgvPH for home, dgvPG for guest) whose rows each
 * carry a PenaltyTimer in their Tag. State is shared through the static cG fields, chiefly
 * bIsRunning and iPeriod, and through start.xml, which cRun reads and writes. The start, pause and
 * stop paths dispose the penalty timers when the clock halts and rebuild them from each row's
 * remaining-seconds cell when it runs again. That cell, kept current by timerRefresh_Tick, is what
 * carries a penalty across a pause. The Remote* methods are entry points that reach the same
 * handlers on the UI thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using handBoard7.Properties;

namespace handBoard7.forms
{
    public partial class frmCPanel : Form
    {
        /// <summary>
        /// Disposes the timer in each row's Tag and clears the Tag, but leaves the rows and their
        /// cells in place. RecreatePenaltyTimersFromGrid can then rebuild the timers later from the
        /// remaining seconds stored in the cells.
        /// </summary>
        private void KillAllPenaltyTimers(DataGridView grid)
        {
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                var row = grid.Rows[r];
                if (row == null) continue;
                if (row.Tag is PenaltyTimer pt) pt.Dispose();
                // Clears the Tag for every row, not only rows with a timer. A disposed timer is
                // then never found by the tick handler's Tag check.
                row.Tag = null;
            }
        }
        /// <summary>
        /// Removes every penalty row of both teams after disposing their timers. Only the reset
        /// path of picStop_Click uses it.
        /// </summary>
        private void ClearPenaltyRowsBoth()
        {
            ClearPenaltyRows(dgvPH);
            ClearPenaltyRows(dgvPG);
        }

        private void KillAllPenaltyTimersBoth()
        {
            KillAllPenaltyTimers(dgvPH);
            KillAllPenaltyTimers(dgvPG);
        }

        /// <summary>
        /// Rebuilding the timers only starts countdowns when cG.bIsRunning is already true, so
        /// callers set that flag first.
        /// </summary>
        private void RecreatePenaltyTimersFromGrids()
        {
            RecreatePenaltyTimersFromGrid(dgvPH);
            RecreatePenaltyTimersFromGrid(dgvPG);
        }
        /// <summary>
        /// Toggles the clock. While cSW is null (no period chosen, or the penalty period) it only
        /// moves the focus. Pausing stops the stopwatch and freezes the penalties, shows the
        /// timeout controls and plays sound 5. Starting resumes from the clock box, restarts the
        /// penalty countdowns and plays sound 1.
        /// </summary>
        private void picStart_Click(object sender, EventArgs e)
        {
            // RemotePlayPauseClick also comes through here, so a disabled start button blocks
            // remote toggles as well.
            if (!picStart.Enabled) return;
            SetFocus();
            if (cSW != null)
            {
                if (cG.bIsRunning)
                {
                    Console.WriteLine("StartClick -> PAUSE requested");
                    cSW.Stop();
                    cG.bIsRunning = false;

                    // The penalties stop counting once their timers are disposed. The remaining
                    // seconds last written into each row by the tick handler stay in place and
                    // become the point the countdown resumes from.
                    KillAllPenaltyTimersBoth();

                    timerRefresh.Enabled = false;
                    Console.WriteLine($"Paused -> running={cG.bIsRunning}, timerEnabled={timerRefresh.Enabled}");
                    picStart.BackgroundImage = Resources.PlayLG;
                    TimeoutStatus();
                    tbChronometer.ForeColor = Color.LawnGreen;
                    PlaySound(5, false);
                }
                else
                {
                    Console.WriteLine("StartClick -> START/RESUME requested");
                    // The stopwatch is given the text shown in the clock box, so the start point
                    // is whatever the box holds. That can be a value typed by hand, one set by
                    // SetChronoStartTextByBehavior, or one restored from start.xml.
                    cSW.Start(tbChronometer.Text);
                    cG.bIsRunning = true;

                    // This has to come after cG.bIsRunning is set to true.
                    // RecreatePenaltyTimersFromGrid starts countdowns only while that flag is
                    // true; in the other order every penalty would get a stopped timer.
                    RecreatePenaltyTimersFromGrids();

                    timerRefresh.Enabled = true;
                    Console.WriteLine($"Started -> running={cG.bIsRunning}, timerEnabled={timerRefresh.Enabled}, interval={timerRefresh.Interval}ms");
                    picStart.BackgroundImage = Resources.PauseLG;
                    TimeoutStatus();
                    tbChronometer.ForeColor = Color.LawnGreen;
                    PlaySound(1, false);
                }
            }            

            picLogoBoard.Focus();
        }
        /// <summary>
        /// The timeout start buttons and the timeout box are shown only while the clock is stopped,
        /// so a timeout can only be started during a pause.
        /// </summary>
        private void TimeoutStatus()
        {
            if (cG.bIsRunning)
            {

                picTOStartH.Visible = false;
                picTOStartG.Visible = false;
                tbTO.Visible = false;

            }
            else
            {

                picTOStartH.Visible = true;
                picTOStartG.Visible = true;
                tbTO.Visible = true;
            }
        }

        /// <summary>
        /// Works in two steps. A press while the clock runs pauses it, much like the pause path of
        /// picStart_Click. A press while it is stopped resets the stopwatch, deletes all penalty
        /// rows and shows a white "00:00".
        /// </summary>
        private void picStop_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (cSW == null) return;

            picLogoBoard.Focus();
            picStart.BackgroundImage = Resources.PlayMD;

            // This comes before the branch, so both pausing and resetting leave no running penalty
            // timer.
            KillAllPenaltyTimersBoth();

            if (cG.bIsRunning)
            {
                cSW.Stop();                  
                timerRefresh.Enabled = false;
                cG.bIsRunning = false;
                PlaySound(5, false);
            }
            else
            {
                // Pressing stop before the clock was ever started also lands here and resets.
                cSW.Reset();
                ClearPenaltyRowsBoth();
                timerRefresh.Enabled = false; 
                cG.bIsRunning = false;
                tbChronometer.ForeColor = Color.White;
                PlaySound(5, false);
                // The reset shows "00:00" without calling SetChronoStartTextByBehavior. In
                // cumulative mode the box therefore no longer shows the minutes of the earlier
                // periods.
                tbChronometer.Text = "00:00";
            }
            TimeoutStatus();
        }
        /// <summary>
        /// Remote start. Like picStart_Click it rebuilds the penalty timers; unlike it, it does not
        /// play a sound or update timeout visibility.
        /// </summary>
        public void RemotePlay()
        {
            if (cSW == null) return;
            // This guard reads cG.bIsRunning on the caller's thread, before the UI thread is
            // reached. A play request while the clock already runs does nothing.
            if (cG.bIsRunning) return;

            // Invoke runs the block on the UI thread and blocks the caller until it has finished.
            this.Invoke((MethodInvoker)(() =>
            {
                picStart.BackgroundImage = Resources.PauseLG;
                cSW.Start(tbChronometer.Text);
                cG.bIsRunning = true;
                // This must follow the line that sets cG.bIsRunning to true, for the same reason
                // as in picStart_Click.
                RecreatePenaltyTimersFromGrids();
                timerRefresh.Enabled = true;
                tbChronometer.ForeColor = Color.LawnGreen;
            }));
        }
        /// <summary>
        /// Remote pause. Like picStart_Click it disposes the penalty timers; unlike it, it does not
        /// show the timeout controls.
        /// </summary>
        public void RemotePause()
        {
            if (cSW == null) return;
            if (!cG.bIsRunning) return;

            this.Invoke((MethodInvoker)(() =>
            {
                picStart.BackgroundImage = Resources.PlayLG;
                cSW.Stop();
                cG.bIsRunning = false;
                // The remaining seconds stay in the grid cells and are restored by the next start.
                KillAllPenaltyTimersBoth();
                timerRefresh.Enabled = false;
                tbChronometer.ForeColor = Color.LawnGreen;
            }));
        }
        /// <summary>
        /// Runs the whole stop handler on the UI thread. A remote stop therefore pauses a running
        /// clock and resets a paused one, just as the button does.
        /// </summary>
        public void RemoteStop()
        {
            if (cSW == null) return;

            this.Invoke((MethodInvoker)(() =>
            {
                picStop_Click(null, null);
            }));
        }
        /// <summary>
        /// Maps the remote keywords to the first four period buttons and re-invokes itself on the
        /// UI thread when needed. Unknown values are ignored, and no keyword selects the penalty
        /// period. PeriodSelect itself refuses any change while the clock or a timeout is running.
        /// </summary>
        public void RemotePeriodSelect(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(RemotePeriodSelect), value);
                return;
            }

            switch (value)
            {
                case "first_half":
                    PeriodSelect(btnPeriod01, null);
                    break;
                case "second_half":
                    PeriodSelect(btnPeriod02, null);
                    break;
                case "extra_1":
                    PeriodSelect(btnPeriod03, null);
                    break;
                case "extra_2":
                    PeriodSelect(btnPeriod04, null);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Adds up the lengths in minutes of the periods before the given one. For example, with
        /// iP1 = 30 and iP2 = 30, period 3 gives 60 and period 1 gives 0.
        /// </summary>
        private int SumOfPreviousPeriodMinutes(int period)
        {
            int sum = 0;
            if (period >= 2) sum += cG.iP1; 
            if (period >= 3) sum += cG.iP2;  
            if (period >= 4) sum += cG.iP3;  
            return sum;
        }

        /// <summary>
        /// Sets the clock's starting text for the selected period. When time is not cumulative it
        /// starts at 00:00; when it is, it starts at the sum of the earlier periods. For example,
        /// in the second half with iP1 = 30 the box shows "30:00".
        /// </summary>
        private void SetChronoStartTextByBehavior()
        {
            // The penalty period (5) always starts at 00:00, whatever the cumulative setting.
            if (cG.iCumulativeTime == 0 || cG.iPeriod >= 5)
            {
                tbChronometer.Text = "00:00";
            }
            else
            {
                int minutes = SumOfPreviousPeriodMinutes(cG.iPeriod);
                tbChronometer.Text = $"{minutes:D2}:00";
            }
        }

        /// <summary>
        /// Switches the period while the clock and any timeout are stopped. It drops the old
        /// stopwatch, resets the button colours and the normal layout, then highlights the chosen
        /// button. It sets cG.iPeriod and the period caption from the button's Tag, and creates a
        /// fresh stopwatch with its start text. The penalty button instead shows the shoot-out
        /// layout and leaves cSW null, so the clock cannot be started there.
        /// </summary>
        private void PeriodSelect(object sender, EventArgs e)
        {
            SetFocus(); 
            if (cG.bIsRunning || cG.bIsRunningTO)
                return;

            // The refresh timer stops before cSW is dropped. The tick handler also returns early
            // while cSW is null.
            timerRefresh.Enabled = false;

            if (cSW != null)
            {
                cSW.Stop();
                cSW = null;
            }

            btnPeriod01.BackColor =
            btnPeriod02.BackColor =
            btnPeriod03.BackColor =
            btnPeriod04.BackColor =
            btnPeriod05.BackColor = Color.FromArgb(37, 37, 37);

            tbNameHome.Visible = true;
            tbNameGuest.Visible = true;
            tbfaulHome.Visible = false;
            tbfaulGuest.Visible = false;
            pPenalty.Visible = false;

            tbChronometer.ForeColor = Color.White;

            // The sender has to be a Button; the constructor and RemotePeriodSelect both pass one.
            string sName = ((Button)sender).Name;

            switch (sName)
            {
                case "btnPeriod01":
                    btnPeriod01.BackColor = Color.Olive;
                    cG.iPeriod = 1;
                    // The Tag holds the caption that ReloadMode set. The constructor runs
                    // ReloadMode before its first PeriodSelect call, so the Tag is set by then.
                    tbPeriod.Text = btnPeriod01.Tag.ToString();
                    cSW = new Stopwatch();
                    SetChronoStartTextByBehavior();
                    break;

                case "btnPeriod02":
                    btnPeriod02.BackColor = Color.Olive;
                    cG.iPeriod = 2;
                    tbPeriod.Text = btnPeriod02.Tag.ToString();
                    cSW = new Stopwatch();
                    SetChronoStartTextByBehavior();
                    break;

                case "btnPeriod03":
                    btnPeriod03.BackColor = Color.Olive;
                    cG.iPeriod = 3;
                    tbPeriod.Text = btnPeriod03.Tag.ToString();
                    cSW = new Stopwatch();
                    SetChronoStartTextByBehavior();
                    break;

                case "btnPeriod04":
                    btnPeriod04.BackColor = Color.Olive;
                    cG.iPeriod = 4;
                    tbPeriod.Text = btnPeriod04.Tag.ToString();
                    cSW = new Stopwatch();
                    SetChronoStartTextByBehavior();
                    break;

                case "btnPeriod05":
                    btnPeriod05.BackColor = Color.Olive;                   
                    tbNameHome.Visible = false;
                    tbNameGuest.Visible = false;
                    tbfaulHome.Visible = true;
                    tbfaulGuest.Visible = true;
                    pPenalty.Visible = true;
                    cG.iPeriod = 5;
                    tbChronometer.Text = "00:00";
                    // In chroma key mode the main window's penalty display is refreshed. The
                    // constructor never selects this button, so this line is not reached before
                    // cG.f_MAIN is set.
                    if (cG.sDisplayType == "CK") cG.f_MAIN.RefreshPenalty();
                    break;
            }
        }

        /// <summary>
        /// The larger image is shown on hover and the medium one on leave. Both follow the running
        /// state, showing pause while the clock runs and play while it is stopped.
        /// </summary>
        private void picStart_MouseEnter(object sender, EventArgs e)
        {
            if (cG.bIsRunning) { picStart.BackgroundImage = Resources.PauseLG; }
            else { picStart.BackgroundImage = Resources.PlayLG; }
        }

        private void picStart_MouseLeave(object sender, EventArgs e)
        {
            if (cG.bIsRunning) { picStart.BackgroundImage = Resources.PauseMD; }
            else { picStart.BackgroundImage = Resources.PlayMD; }
        }

        private void picStop_MouseEnter(object sender, EventArgs e) { picStop.BackgroundImage = Resources.StopLG; }

        private void picStop_MouseLeave(object sender, EventArgs e) { picStop.BackgroundImage = Resources.StopMD; }

        /// <summary>
        /// Each text is looked up as LANG/&lt;key&gt;/&lt;cG.sLang&gt; in lang.xml. The English
        /// default is used when any element on that path is missing. Without the file, no caption
        /// or tooltip changes.
        /// </summary>
        private void LoadLanguage()
        {
            if (File.Exists("common/xml/lang.xml"))
            {
                XDocument doc = XDocument.Load("common/xml/lang.xml");

                btnShow.Text = doc.Element("LANG")?.Element("Show")?.Element(cG.sLang)?.Value ?? "Show";

                btnPeriod01.Text = doc.Element("LANG")?.Element("FirstHalf")?.Element(cG.sLang)?.Value ?? "First Half";
                btnPeriod02.Text = doc.Element("LANG")?.Element("SecondHalf")?.Element(cG.sLang)?.Value ?? "Second Half";
                btnPeriod03.Text = doc.Element("LANG")?.Element("ExtraTime1")?.Element(cG.sLang)?.Value ?? "Extra - 1";
                btnPeriod04.Text = "2";
                // The penalty button shows only the first letter of its translated caption.
                btnPeriod05.Text = doc.Element("LANG")?.Element("Penalty")?.Element(cG.sLang)?.Value.Substring(0, 1) ?? "P";

                lblTitle01.Text = lblTitle02.Text = doc.Element("LANG")?.Element("Foul")?.Element(cG.sLang)?.Value ?? "Foul";
                lblTitle03.Text = doc.Element("LANG")?.Element("Timeout")?.Element(cG.sLang)?.Value ?? "Timeout";

                sToolTip01 = doc.Element("LANG")?.Element("SelectBGLVideo")?.Element(cG.sLang)?.Value ?? "Select Background Layer Video File";
                sToolTip02 = doc.Element("LANG")?.Element("SelectMDLImage")?.Element(cG.sLang)?.Value ?? "Select Middle Layer Image File"; 

                toolTip = new ToolTip();
                toolTip.SetToolTip(btnType01, doc.Element("LANG")?.Element("StView")?.Element(cG.sLang)?.Value ?? "Standart View");
                toolTip.SetToolTip(btnType02, doc.Element("LANG")?.Element("SpView")?.Element(cG.sLang)?.Value ?? "Sponsored View");
                toolTip.SetToolTip(btnType03, doc.Element("LANG")?.Element("AdView")?.Element(cG.sLang)?.Value ?? "Advertisement View");
                toolTip.SetToolTip(btnType04, doc.Element("LANG")?.Element("CKView")?.Element(cG.sLang)?.Value ?? "Chroma Key View");

                toolTip.SetToolTip(btnStorage, doc.Element("LANG")?.Element("SelectDesign")?.Element(cG.sLang)?.Value ?? "Select Design");
                toolTip.SetToolTip(btnIcon04, doc.Element("LANG")?.Element("RemoteControl")?.Element(cG.sLang)?.Value ?? "RemoteControl");
                toolTip.SetToolTip(btnIcon05, doc.Element("LANG")?.Element("LanguageSettings")?.Element(cG.sLang)?.Value ?? "Language Settings");
                toolTip.SetToolTip(btnIcon06, doc.Element("LANG")?.Element("DownloadFromInternet")?.Element(cG.sLang)?.Value ?? "Download From Internet");

                toolTip.SetToolTip(btnNDICamera, doc.Element("LANG")?.Element("NDIStartStop")?.Element(cG.sLang)?.Value ?? "Start/Stop NDI Camera Stream");
                
                toolTip.SetToolTip(btnDDLOpenHome, doc.Element("LANG")?.Element("SelectPlayer")?.Element(cG.sLang)?.Value ?? "Select Player");
                toolTip.SetToolTip(btnDDLGuestHome, doc.Element("LANG")?.Element("SelectPlayer")?.Element(cG.sLang)?.Value ?? "Select Player");

                toolTip.SetToolTip(btnHomePenalty_00, doc.Element("LANG")?.Element("StartPenalty")?.Element(cG.sLang)?.Value ?? "Start Penalty");
                toolTip.SetToolTip(btnGuestPenalty_00, doc.Element("LANG")?.Element("StartPenalty")?.Element(cG.sLang)?.Value ?? "Start Penalty");
            }
        }
        /// <summary>
        /// Goes through picStart_Click on the UI thread. A remote toggle therefore gets the same
        /// sounds, timeout controls and Enabled check as a click, unlike RemotePlay and
        /// RemotePause.
        /// </summary>
        public void RemotePlayPauseClick()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(RemotePlayPauseClick));
            }
            else
                picStart_Click(null, null);
        }
        public void RemoteSelectDisplayType(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(RemoteSelectDisplayType), value);
                return;
            }

            // Matching ignores case: "st", "sp", "ad" and "ck" select the four mode buttons, and
            // any other value does nothing.
            switch (value.ToLower())
            {
                case "st":
                    SelectDisplayType(btnType01, null);
                    break;
                case "sp":
                    SelectDisplayType(btnType02, null);
                    break;
                case "ad":
                    SelectDisplayType(btnType03, null);
                    break;
                case "ck":
                    SelectDisplayType(btnType04, null);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Changes the board's display mode. It first saves the outgoing mode's working Game files
        /// into that mode's folder under common/vizrt/current/Game. It then records the new mode in
        /// start.xml and calls cRun.CopyCurrent with the current folder and the mode's storage
        /// folder. Finally it applies the design, loads any mode-specific pages, switches the main
        /// window's menu and redraws.
        /// </summary>
        private void SelectDisplayType(object sender, EventArgs e)
        {
            string ssURL = string.Empty;
            SetFocus();

            btnType01.ForeColor = Color.DimGray;
            btnType02.ForeColor = Color.DimGray;
            btnType03.ForeColor = Color.DimGray;
            btnType04.ForeColor = Color.DimGray;

            picLogoBoard.Focus();
            // This switch reads the mode before it is changed, so the outgoing mode's files are
            // the ones saved. Chroma key saves CK_Game.xml instead of Game.xml, and the St and Sp
            // modes share the St folder.
            switch (cG.sDisplayType)
            {
                case "CK":
                    System.IO.File.Copy("common/vizrt/current/CK_Game.xml", "common/vizrt/current/Game/CK/CK_Game.xml", true);
                    System.IO.File.Copy("common/vizrt/current/Game.txt", "common/vizrt/current/Game/CK/Game.txt", true);
                    break;
                case "Ad":
                    System.IO.File.Copy("common/vizrt/current/Game.xml", "common/vizrt/current/Game/Ad/Game.xml", true);
                    System.IO.File.Copy("common/vizrt/current/Game.txt", "common/vizrt/current/Game/Ad/Game.txt", true);
                    break;
                case "St":
                case "Sp":
                    System.IO.File.Copy("common/vizrt/current/Game.xml", "common/vizrt/current/Game/St/Game.xml", true);
                    System.IO.File.Copy("common/vizrt/current/Game.txt", "common/vizrt/current/Game/St/Game.txt", true);
                    break;
            }

            switch (((Button)sender).Name)
            {
                case "btnType01":
                    cG.sDisplayType = "St";
                    cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "DisplayMode", cG.sDisplayType);
                    btnType01.ForeColor = Color.LawnGreen;
                    // The storage folder is named after the mode; for example, "St" gives
                    // "common/vizrt/storage/St".
                    cRun.CopyCurrent("common/vizrt/current", "common/vizrt/storage/@BOARD".Replace("@BOARD", cG.sDisplayType), false);
                    cRun.SetCurrentDesign();
                    cG.f_MAIN.ShowMenu04("St", false);
                    break;

                case "btnType02":
                    cG.sDisplayType = "Sp";
                    cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "DisplayMode", cG.sDisplayType);
                    btnType02.ForeColor = Color.LawnGreen;
                    // The Sp mode reuses the St storage folder rather than a folder of its own.
                    cRun.CopyCurrent("common/vizrt/current", "common/vizrt/storage/@BOARD".Replace("@BOARD", "St"), false);
                    cRun.SetCurrentDesign();
                    // An Sp start setting of "Scroll" picks the scrolling text page, and any other
                    // value picks the image slide page. A page file that does not exist is
                    // replaced by "about:blank".
                    ssURL = cG.sDisplayType == "Sp" && cRun.ReadXML("start.xml", "SETTINGS", "Sp", "Start") == "Scroll" ? cRun.GetFullPath("common/vizrt/current/Sp_ScrollText.html") : cRun.GetFullPath("common/vizrt/current/Sp_SlideImg.html");
                    cG.f_MAIN.LoadPageSp(File.Exists(ssURL) ? ssURL : "about:blank");
                    cG.f_MAIN.ShowMenu04("Sp", true);
                    break;

                case "btnType03":
                    string sBannerVisibility = string.Empty;
                    string sBanner01Start = string.Empty;
                    string sBanner02Start = string.Empty;

                    cG.sDisplayType = "Ad";
                    cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "DisplayMode", cG.sDisplayType);
                    btnType03.ForeColor = Color.LawnGreen;
                    cRun.CopyCurrent("common/vizrt/current", "common/vizrt/storage/@BOARD".Replace("@BOARD", cG.sDisplayType), false);
                    cRun.SetCurrentDesign();
                    sBannerVisibility = cRun.ReadXML("start.xml", "SETTINGS", "Ad", "Start");

                    // A banner is loaded only when its size in configAd.xml is not "0" and its
                    // visibility is not "No". A "Media" start, or any value other than Scroll and
                    // Slide, loads no page here.
                    if (cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "size") != "0" && cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "visible") != "No")
                    {
                        sBanner01Start = cRun.ReadXML("start.xml", "SETTINGS", "Ad", "Banner01Start");
                        switch (sBanner01Start)
                        {
                            case "Scroll":
                                ssURL = cRun.GetFullPath("common/vizrt/current/Ad01_ScrollText.html");
                                cG.f_MAIN.LoadPageAdBanner01((File.Exists(ssURL) ? ssURL : "about:blank"));
                                break;
                            case "Slide":
                                ssURL = cRun.GetFullPath("common/vizrt/current/Ad01_SlideImg.html");
                                cG.f_MAIN.LoadPageAdBanner01((File.Exists(ssURL) ? ssURL : "about:blank"));
                                break;
                            case "Media":
                                break;
                        }
                    }
                    if (cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "size") != "0" && cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "visible") != "No")
                    {
                        sBanner02Start = cRun.ReadXML("start.xml", "SETTINGS", "Ad", "Banner02Start");
                        switch (sBanner02Start)
                        {
                            case "Scroll":
                                ssURL = cRun.GetFullPath("common/vizrt/current/Ad02_ScrollText.html");
                                cG.f_MAIN.LoadPageAdBanner02((File.Exists(ssURL) ? ssURL : "about:blank"));
                                break;
                            case "Slide":
                                ssURL = cRun.GetFullPath("common/vizrt/current/Ad02_SlideImg.html");
                                cG.f_MAIN.LoadPageAdBanner02((File.Exists(ssURL) ? ssURL : "about:blank"));
                                break;
                            case "Media":
                                break;
                        }
                    }
                    cG.f_MAIN.ShowMenu04("Ad", true);
                    break;

                case "btnType04":
                    cG.sDisplayType = "CK";
                    cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "DisplayMode", cG.sDisplayType);
                    btnType04.ForeColor = Color.LawnGreen;
                    // The chroma key design comes from a subfolder named by SETTINGS/CURRENT/CK. A
                    // value "X", for example, gives "common/vizrt/storage/CK/X".
                    cRun.CopyCurrent("common/vizrt/current",
                        ("common/vizrt/storage/@BOARD").Replace("@BOARD", cG.sDisplayType + "/" + cRun.ReadXML("start.xml", "SETTINGS", "CURRENT", "CK")), false);
                    cRun.SetCurrentDesign();
                    cG.f_MAIN.ShowMenu04("CK", true);
                    break;
            }
            cRun.RedrawBoard();
        }

        /// <summary>
        /// Lets the user pick an image for the home, guest or board logo. The image is fitted into
        /// the picture box and its path stored in start.xml. The home logo is locked while both
        /// cG.sSb_Path and cG.sCp_Path differ from "/"; then cRun.Required is called and nothing
        /// changes.
        /// </summary>
        private void SelectLogo(object sender, EventArgs e)
        {
            btnErase_tbNameHome.Visible = false;
            btnErase_tbNameGuest.Visible = false;
            btnErase_tbExtra01.Visible = false;
            btnErase_tbExtra02.Visible = false;
            btnEraseLH.Visible = false;
            btnEraseLG.Visible = false;
            btnEraseLB.Visible = false;

            (sender as Control)?.Focus();

            // The handler is wired to picture boxes, so the sender is cast to PictureBox.
            string sName = ((PictureBox)sender).Name;
            if (sName == "picLogoHome")
            {
                if (cG.sSb_Path != "/")
                {
                    if (cG.sCp_Path != "/")
                    {
                        cRun.Required();
                        return;
                    }
                }
            }

            OpenFileWindow = new OpenFileDialog() { Filter = OPENMEDIA_DIALOG_FILTER_IMG, FilterIndex = 1 };
            OpenFileWindow.Multiselect = false;
            OpenFileWindow.Title = "Select Media File";
            OpenFileWindow.FileName = string.Empty;
            // The dialog is created new just above, so its InitialDirectory is empty and browsing
            // starts in media\downloads\images under the application folder.
            if (string.IsNullOrEmpty(OpenFileWindow.InitialDirectory))
            {
                OpenFileWindow.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"media\downloads\images");
            }
            if (OpenFileWindow.ShowDialog(this) == DialogResult.OK)
            {
                switch (sName)
                {
                    case "picLogoHome":
                        // This repeats the lock check from before the dialog, in its negated form.
                        if (cG.sSb_Path == "/" || cG.sCp_Path == "/")
                        {
                            picLogoHome.BackgroundImage = ResizeImage(Image.FromFile(OpenFileWindow.FileName), picLogoHome.Width, picLogoHome.Height);
                            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoHome", OpenFileWindow.FileName.ToString());
                        }
                        else
                        {
                            cRun.Required();
                            return;
                        } 
                        break;
                    case "picLogoGuest":
                        picLogoGuest.BackgroundImage = ResizeImage(Image.FromFile(OpenFileWindow.FileName), picLogoGuest.Width, picLogoGuest.Height); ;
                        cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoGuest", OpenFileWindow.FileName.ToString());
                        break;
                    case "picLogoBoard":
                        picLogoBoard.BackgroundImage = ResizeImage(Image.FromFile(OpenFileWindow.FileName), picLogoBoard.Width, picLogoBoard.Height); ;
                        cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoBoard", OpenFileWindow.FileName.ToString());
                        break;
                }
                OpenFileWindow = null;
                // The board is redrawn only when a file was chosen.
                cRun.RedrawBoard();
            }
        }
        /// <summary>
        /// Stores the chosen video's path as BackVideoFile. On cancel the stored path stays, but
        /// the board is still redrawn.
        /// </summary>
        private void SelectBackVideo(object sender, EventArgs e)
        {
            SetFocus();
            OpenFileWindow = new OpenFileDialog() { Filter = OPENMEDIA_DIALOG_FILTER_VID, FilterIndex = 1 };
            OpenFileWindow.Multiselect = false;
            OpenFileWindow.Title = "Select Media File";
            OpenFileWindow.FileName = string.Empty;
            if (string.IsNullOrEmpty(OpenFileWindow.InitialDirectory))
            {
                OpenFileWindow.InitialDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"media\videos");
            }
            if (OpenFileWindow.ShowDialog(this) == DialogResult.OK)
            {
                cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile", OpenFileWindow.FileName.ToString());
            }            
            OpenFileWindow = null;
            cRun.RedrawBoard();
        }
        /// <summary>
        /// No initial folder is set, so the dialog opens where the system chooses.
        /// </summary>
        private void SelectBackImage(object sender, EventArgs e)
        {  
            SetFocus();
            OpenFileWindow = new OpenFileDialog() { Filter = OPENMEDIA_DIALOG_FILTER_IMG, FilterIndex = 1 };
            OpenFileWindow.Multiselect = false;
            OpenFileWindow.Title = "Select Media File";
            OpenFileWindow.FileName = string.Empty;
            if (OpenFileWindow.ShowDialog(this) == DialogResult.OK)
            {
                cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "MiddleImageFile", OpenFileWindow.FileName.ToString());
            }            
            OpenFileWindow = null;
            cRun.RedrawBoard();
        }

        /// <summary>
        /// Clears the stored background video path, then redraws the board.
        /// </summary>
        private void btnIconDel01_Click(object sender, EventArgs e)
        {
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile", string.Empty);
            cRun.RedrawBoard();
        }       

        /// <summary>
        /// Clears the stored middle-layer image path, then redraws the board.
        /// </summary>
        private void btnIconDel02_Click(object sender, EventArgs e) {
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "MiddleImageFile", string.Empty);
            cRun.RedrawBoard();
        }
        /// <summary>
        /// Calls the handler directly with null arguments and does no Invoke of its own, unlike the
        /// other Remote methods.
        /// </summary>
        public void Remote_picUpHome_Click()
        {
            picUpHome_Click(null, null);
        }
        /// <summary>
        /// A home goal. It is locked by the same path check as the home logo. A score that cannot
        /// be parsed counts as 0, so "3" becomes "4" and "" becomes "1". When cG.iEndPenaltyOnGoal
        /// is 1, the guest's first penalty row is removed.
        /// </summary>
        private void picUpHome_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (cG.sSb_Path != "/")
            {
                if (cG.sCp_Path != "/")
                {
                    cRun.Required();
                    return;
                }
            }
            if (!int.TryParse(tbScoreHome.Text, out int _val)) { _val = 0; }
            _val++;
            if (cG.iEndPenaltyOnGoal == 1) RemoveFirstPenaltyRow(dgvPG);
            tbScoreHome.Text = _val.ToString();
            picLogoBoard.Focus();
        }
        public void Remote_picUpGuest_Click()
        {
            picUpGuest_Click(null, null);
        }
        /// <summary>
        /// A guest goal. It has no path lock, and with end-penalty-on-goal set it removes the home
        /// team's first penalty row.
        /// </summary>
        private void picUpGuest_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (!int.TryParse(tbScoreGuest.Text, out int _val)) { _val = 0; }
            _val++;
            if (cG.iEndPenaltyOnGoal == 1) RemoveFirstPenaltyRow(dgvPH);
            tbScoreGuest.Text = _val.ToString();
            picLogoBoard.Focus();
        }
        public void Remote_picDownHome_Click()
        {
            picDownHome_Click(null, null);
        }
        /// <summary>
        /// Lowers the home score, locked like the other home controls and never below zero. "1"
        /// becomes "0", and "0" stays "0".
        /// </summary>
        private void picDownHome_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (cG.sSb_Path != "/")
            {
                if (cG.sCp_Path != "/")
                {
                    cRun.Required();
                    return;
                }
            }
            if (!int.TryParse(tbScoreHome.Text, out int _val)) { _val = 0; }
            _val--;
            if (_val < 0) _val = 0;
            tbScoreHome.Text = _val.ToString();
            picLogoBoard.Focus();
        }
        public void Remote_picDownGuest_Click()
        {
            picDownGuest_Click(null, null);
        }
        /// <summary>
        /// Lowers the guest score without the path lock, stopping at zero.
        /// </summary>
        private void picDownGuest_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (!int.TryParse(tbScoreGuest.Text, out int _val)) { _val = 0; }
            _val--;
            if (_val < 0) _val = 0;
            tbScoreGuest.Text = _val.ToString();
            picLogoBoard.Focus();
        }

        /// <summary>
        /// Locked like the other home controls. It shows the NotFound image and clears the stored
        /// home logo path, so the next load also falls back to NotFound.
        /// </summary>
        private void btnEraseLH_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (cG.sSb_Path != "/")
            {
                if (cG.sCp_Path != "/")
                {
                    cRun.Required();
                    return;
                }
            }
            picLogoHome.BackgroundImage = cRun.GetImage("common/images/NotFound.png");
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoHome", string.Empty);
            cRun.RedrawBoard();
        }

        /// <summary>
        /// The running clock. It is null before a period is chosen and throughout the penalty
        /// period, which disables start, stop and the tick handler.
        /// </summary>
        private Stopwatch cSW;
        private PenaltyTimer cSWTO = new PenaltyTimer();
        private cNDISender cNDI;
        private System.Timers.Timer NDIStatusTimer;
        private bool isRed;
        private int iSavedTOH, iSavedTOG;
        private OpenFileDialog OpenFileWindow;
        /// <summary>
        /// Dialog filters are written as pairs of description and pattern list, separated by "|".
        /// </summary>
        private const string OPENMEDIA_DIALOG_FILTER_IMG = "Image Files|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All Files|*.*";
        private const string OPENMEDIA_DIALOG_FILTER_VID = "Video Files|*.mp4;*.webm;*.ogg|All Files|*.*";
        private ToolTip toolTip;
        private string sToolTip01, sToolTip02;
        private System.Media.SoundPlayer soundPlayer;

        // The panel state kept in SETTINGS/BOARD between runs.
        private (string, TextBox)[] SavedTexts => new[] {
            ("NameHome", tbNameHome), ("NameGuest", tbNameGuest), ("ScoreHome", tbScoreHome), ("ScoreGuest", tbScoreGuest),
            ("Extra01", tbExtra01), ("Extra02", tbExtra02), ("FaultHome", tbFaultHome), ("FaultGuest", tbFaultGuest),
            ("Chronometer", tbChronometer) };

        /// <summary>
        /// Built by mdiMain's field initializers, before cG.f_MAIN is set, so nothing here reaches
        /// the main window.
        /// </summary>
        public frmCPanel()
        {
            InitializeComponent();
            dgvPH.AllowUserToAddRows = dgvPG.AllowUserToAddRows = false;
            dgvPH.RowHeadersVisible = dgvPG.RowHeadersVisible = false;
            colNumH.Width = colNumG.Width = 40;
            colTimeH.Width = colTimeG.Width = 50;
            colCancelH.Width = colCancelG.Width = 30;
            // The penalty grids are wired before ReloadMode and PeriodSelect run.
            WirePenaltyGrids();
            foreach (Button b in new[] { btnHomePenalty_00, btnHomePenalty_01, btnHomePenalty_02 }) b.Click += btnHomePenalty_Click;
            foreach (Button b in new[] { btnGuestPenalty_00, btnGuestPenalty_01, btnGuestPenalty_02 }) b.Click += btnGuestPenalty_Click;
            dgvPH.CellMouseEnter += dgvPH_CellMouseEnter;
            dgvPH.CellMouseLeave += dgvPH_CellMouseLeave;
            dgvPG.CellMouseEnter += dgvPG_CellMouseEnter;
            dgvPG.CellMouseLeave += dgvPG_CellMouseLeave;
            // ReloadMode must come before PeriodSelect, because PeriodSelect reads the period
            // captions that ReloadMode puts in the button Tags.
            ReloadMode();
            int.TryParse(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Period"), out int period);
            // The saved periods 2 to 4 select their buttons through index period - 2; for example,
            // "3" picks btnPeriod03. Any other value, including a missing or unparsable one (0), 1
            // and the penalty period 5, selects the first half.
            PeriodSelect(period >= 2 && period <= 4 ? new[] { btnPeriod02, btnPeriod03, btnPeriod04 }[period - 2] : btnPeriod01, null);
            // This runs after PeriodSelect, so a saved clock text replaces the start text that
            // PeriodSelect set. When ReadXML gives null, a box keeps its designer text.
            foreach (var (key, tb) in SavedTexts) tb.Text = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", key) ?? tb.Text;
            // When parsing fails, TryParse writes 0, so a missing timeout count restarts at zero.
            int.TryParse(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "TOH"), out cG.iTOH);
            int.TryParse(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "TOG"), out cG.iTOG);
            UpdateTimeouts();
        }

        public void ShowForm()
        {
            Show();
            BringToFront();
            SetFocus();
        }

        /// <summary>
        /// The focus is requested only when the form can take it, for example while it is visible
        /// and enabled.
        /// </summary>
        public void SetFocus()
        {
            if (CanFocus) this.Focus();
        }

        /// <summary>
        /// Keeps names, scores, extra texts, fouls, clock, period and timeouts for the next run.
        /// </summary>
        public void SaveCurrent()
        {
            foreach (var (key, tb) in SavedTexts) cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", key, tb.Text);
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "Period", cG.iPeriod.ToString());
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "TOH", cG.iTOH.ToString());
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "TOG", cG.iTOG.ToString());
        }

        /// <summary>
        /// Takes the game mode from start.xml (period captions, penalty buttons, timeout, sound,
        /// logos, display type) and the language's texts.
        /// </summary>
        public void ReloadMode()
        {
            // Period captions come from PERIOD/P1Text to P4Text. When missing, they default to
            // "P1", "P2", "E1" and "E2"; for example, i = 2 gives "E" + 1 = "E1".
            Button[] periods = { btnPeriod01, btnPeriod02, btnPeriod03, btnPeriod04 };
            for (int i = 0; i < periods.Length; i++)
                periods[i].Tag = cRun.ReadXML("start.xml", "SETTINGS", "PERIOD", "P" + (i + 1) + "Text") ?? (i < 2 ? "P" + (i + 1) : "E" + (i - 1));
            btnPeriod05.Tag = "P";
            // Refreshes the caption of the period that is already selected.
            if (cG.iPeriod >= 1 && cG.iPeriod <= 4) tbPeriod.Text = periods[cG.iPeriod - 1].Tag.ToString();

            // cG.sPenaltyConfig holds semicolon-separated pairs of seconds and label, one pair for
            // each of the three penalty buttons per team. For example, "120;2m;300;5m" gives the
            // first button Tag "120" and text "2m", and the second "300" and "5m". The third gets
            // 0 seconds and is hidden.
            string[] pen = (cG.sPenaltyConfig ?? string.Empty).Split(';');
            Button[][] penaltyButtons = {
                new[] { btnHomePenalty_00, btnGuestPenalty_00 }, new[] { btnHomePenalty_01, btnGuestPenalty_01 }, new[] { btnHomePenalty_02, btnGuestPenalty_02 } };
            for (int i = 0; i < penaltyButtons.Length; i++)
            {
                // Missing or non-numeric seconds parse as 0, which hides that button pair.
                int.TryParse(pen.Length > 2 * i ? pen[2 * i] : "0", out int sec);
                foreach (Button b in penaltyButtons[i])
                {
                    b.Tag = sec.ToString();
                    b.Text = pen.Length > 2 * i + 1 ? pen[2 * i + 1] : string.Empty;
                    b.Visible = sec > 0;
                }
            }

            // While a timeout is counting, its box is left alone so the countdown is not
            // overwritten. Otherwise it shows the configured timeout, or cG.iTO when none is
            // stored.
            if (!cG.bIsRunningTO) tbTO.Text = cRun.ReadXML("start.xml", "SETTINGS", "PERIOD", "Timeout") ?? cG.iTO.ToString();
            // cG.bTO changes only when the stored value parses as a boolean; otherwise the current
            // setting stays.
            if (bool.TryParse(cRun.ReadXML("start.xml", "SETTINGS", "PERIOD", "UseTimeout"), out bool bUseTO)) cG.bTO = bUseTO;
            // The panel covers the timeout controls when timeouts are off.
            pHideTO.Visible = !cG.bTO;
            // Over the timeout title, box, marks and start buttons.
            pHideTO.Top = lblTitle03.Top - 6;
            pHideTO.BringToFront();

            // Sound is on only for the stored value "1"; any other or missing value turns it off.
            // The horn button appears only with sound on.
            cG.iSound = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Sound") == "1" ? 1 : 0;
            btnVolIO.ForeColor = cG.iSound == 1 ? Color.Green : Color.Red;
            btnVolIO.BackColor = cG.iSound == 1 ? Color.FromArgb(0, 64, 0) : Color.FromArgb(64, 0, 0);
            btnHorn.Visible = cG.iSound == 1;

            picLogoHome.BackgroundImage = LogoOrNotFound("LogoHome", picLogoHome);
            picLogoGuest.BackgroundImage = LogoOrNotFound("LogoGuest", picLogoGuest);
            picLogoBoard.BackgroundImage = LogoOrNotFound("LogoBoard", picLogoBoard);

            FillPlayers(cmbHomePenalty, "common/data/playersHome.xml");
            FillPlayers(cmbGuestPenalty, "common/data/playersGuest.xml");

            // Highlights the button of the current display mode and dims the rest.
            btnType01.ForeColor = cG.sDisplayType == "St" ? Color.LawnGreen : Color.DimGray;
            btnType02.ForeColor = cG.sDisplayType == "Sp" ? Color.LawnGreen : Color.DimGray;
            btnType03.ForeColor = cG.sDisplayType == "Ad" ? Color.LawnGreen : Color.DimGray;
            btnType04.ForeColor = cG.sDisplayType == "CK" ? Color.LawnGreen : Color.DimGray;

            LoadLanguage();
        }

        /// <summary>
        /// The numbers of a team's players and substitutes, to choose for a penalty.
        /// </summary>
        private static void FillPlayers(ComboBox cmb, string sFile)
        {
            // The list is cleared first so that repeated reloads do not add duplicates. Players of
            // type "P" are listed before those of type "S", each by its Number field.
            cmb.Items.Clear();
            foreach (string type in new[] { "P", "S" })
                foreach (var player in cRun.GetPlayerList(sFile, type)) cmb.Items.Add(player["Number"]);
        }

        /// <summary>
        /// Reads the logo path stored under the key. A missing or non-existent file gives the
        /// NotFound image. The image is fitted to the picture box, and when cRun.GetImage returns
        /// null the result is null.
        /// </summary>
        private Image LogoOrNotFound(string sKey, PictureBox pic)
        {
            string sFile = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", sKey);
            Image img = File.Exists(sFile) ? cRun.GetImage(sFile) : cRun.GetImage("common/images/NotFound.png");
            return img == null ? null : ResizeImage(img, pic.Width, pic.Height);
        }

        /// <summary>
        /// Plays common/sounds/&lt;index&gt;.wav when the sound is on; a new sound ends the one
        /// before it.
        /// </summary>
        private void PlaySound(int index, bool loop)
        {
            try
            {
                // The previous sound stops even when sound is off or the file is missing. Turning
                // sound off, or asking for an absent file, therefore silences a looping sound.
                soundPlayer?.Stop();
                // The index is the file name; for example, 5 gives "common/sounds/5.wav".
                string sFile = "common/sounds/" + index + ".wav";
                if (cG.iSound != 1 || !File.Exists(sFile)) return;
                soundPlayer = new System.Media.SoundPlayer(sFile);
                if (loop) soundPlayer.PlayLooping(); else soundPlayer.Play();
            }
            catch (Exception ex)
            {
                // Errors while playing are only written to the console, so a failed sound never
                // interrupts the clock handlers.
                Console.WriteLine("PlaySound: " + ex.Message);
            }
        }

        private void ClearPenaltyRows(DataGridView grid)
        {
            // The timers are disposed first, because clearing the rows would lose the Tags that
            // hold them.
            KillAllPenaltyTimers(grid);
            grid.Rows.Clear();
        }

        /// <summary>
        /// Gives every row a new timer from its remaining seconds; only the first
        /// cG.iPlayersInPenaltyMax + 1 rows count down, and only while the clock runs.
        /// </summary>
        private void RecreatePenaltyTimersFromGrid(DataGridView grid)
        {
            // Each grid keeps its remaining seconds in its own column, colPenaltyH or colPenaltyG.
            string col = grid == dgvPH ? "colPenaltyH" : "colPenaltyG";
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                DataGridViewRow row = grid.Rows[r];
                if (row.IsNewRow) continue;
                if (row.Tag is PenaltyTimer old) old.Dispose();
                // An empty or unparsable cell counts as 0 seconds, and that row's timer is not
                // started.
                int.TryParse(row.Cells[col].Value?.ToString(), out int rem);
                PenaltyTimer t = new PenaltyTimer();
                // Rows 0 to cG.iPlayersInPenaltyMax are started. With a maximum of 2 and four
                // rows, rows 0 to 2 count down while row 3 holds a stopped timer and waits. The
                // tick handler skips rows whose timers are not running.
                if (cG.bIsRunning && r <= cG.iPlayersInPenaltyMax && rem > 0) t.Start(rem);
                row.Tag = t;
            }
        }

        /// <summary>
        /// A copy of the image fitted into w x h, keeping its proportions.
        /// </summary>
        private Image ResizeImage(Image img, int w, int h)
        {
            // Math.Max keeps the bitmap at least 1x1 even for a zero-sized box.
            Bitmap bmp = new Bitmap(Math.Max(1, w), Math.Max(1, h));
            // The smaller of the two ratios keeps the whole image inside the box. For example,
            // 400x200 into 100x100 gives a scale of 0.25, so it is drawn at 100x50 at (0, 25), and
            // the margins stay as the bitmap's untouched pixels.
            double scale = Math.Min((double)w / img.Width, (double)h / img.Height);
            int iw = (int)(img.Width * scale), ih = (int)(img.Height * scale);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, (w - iw) / 2, (h - ih) / 2, iw, ih);
            }
            return bmp;
        }

        private void frmCPanel_Resize(object sender, EventArgs e)
        {
            AutoScroll = false;
            HorizontalScroll.Visible = false;
            VerticalScroll.Visible = false;
            // Centres the content panel in the window. Clamping at zero pins it to the top-left
            // when the window is smaller than the panel.
            pCenterForm.Left = Math.Max(0, (ClientSize.Width - pCenterForm.Width) / 2);
            pCenterForm.Top = Math.Max(0, (ClientSize.Height - pCenterForm.Height) / 2);
        }

        /// <summary>
        /// Every 250 ms while the clock runs: shows the clock, ends the period at its length and
        /// counts the penalties down, removing those that end.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // cSW is null before a period is chosen and in the penalty period, and then nothing
            // updates.
            if (cSW == null) return;
            // The period limit in seconds is the current period's length, plus the earlier periods
            // when time is cumulative. Periods 4 and up use iP4. For example, with iP1 = iP2 = 30,
            // the second half gives 60 * 60 = 3600 and stops at "60:00" when cumulative, or gives
            // 1800 and stops at "30:00" when not.
            int limit = 60 * ((cG.iPeriod == 1 ? cG.iP1 : cG.iPeriod == 2 ? cG.iP2 : cG.iPeriod == 3 ? cG.iP3 : cG.iP4)
                              + (cG.iCumulativeTime == 1 ? SumOfPreviousPeriodMinutes(cG.iPeriod) : 0));
            // Clamping means the clock never shows more than the limit, even when the stopwatch
            // runs past it between ticks.
            int elapsed = Math.Min(cSW.ElapsedSeconds, limit);
            tbChronometer.Text = $"{elapsed / 60:D2}:{elapsed % 60:D2}";
            foreach (DataGridView grid in new[] { dgvPH, dgvPG })
            {
                string suffix = grid == dgvPH ? "H" : "G";
                // The loop runs from the last row back to the first, so removing row r does not
                // shift rows that have not been visited yet.
                for (int r = grid.Rows.Count - 1; r >= 0; r--)
                {
                    if (!(grid.Rows[r].Tag is PenaltyTimer t) || !t.IsRunning) continue;
                    int rem = t.GetRemainingSeconds();
                    // Each tick writes the remaining seconds into the row. This cell is what
                    // RecreatePenaltyTimersFromGrid reads after a pause or after a row is removed.
                    grid.Rows[r].Cells["colPenalty" + suffix].Value = rem;
                    grid.Rows[r].Cells["colTime" + suffix].Value = cRun.SecondsToMMSS(rem);
                    if (rem == 0)
                    {
                        // When a penalty ends, its row is removed and the grid's timers are
                        // rebuilt. Every row moves up one place, so the next waiting row enters
                        // the counting window and starts from its stored seconds.
                        grid.Rows.RemoveAt(r);
                        KillAllPenaltyTimers(grid);
                        RecreatePenaltyTimersFromGrid(grid);
                    }
                }
            }
            // Reaching the limit ends the period. The clock stops, the penalties freeze, the
            // timeout controls return and sound 2 plays. The cG.bIsRunning check makes this happen
            // only once.
            if (elapsed >= limit && cG.bIsRunning)
            {
                cSW.Stop();
                cG.bIsRunning = false;
                KillAllPenaltyTimersBoth();
                timerRefresh.Enabled = false;
                picStart.BackgroundImage = Resources.PlayMD;
                TimeoutStatus();
                PlaySound(2, false);
            }
        }
    }
}

/*
 * Hosts the borderless main window, which embeds the control, media, info and settings pages into
 * a work-area panel and takes remote commands. The constructor builds and places the window and
 * attaches edge snapping. It then checks the license state and, unless that check returns early,
 * starts a 200 ms background timer and possibly the remote server. Menu clicks and remote calls
 * reach handlers that add each page to pWorkArea once, as a non-top-level control, and later only
 * bring it forward and resize it. WndProc supplies the resize edges and system commands a
 * borderless form lacks, and title drags are handed to Windows as caption moves. The close button
 * runs an ordered shutdown that ends in process termination.
 */
using handBoard7.Sticky;
using Microsoft.WindowsAPICodePack.Taskbar;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace handBoard7 {
   public partial class mdiMain : Form {
      /// <summary>
      /// Snaps the window to screen edges and to other sticky windows; it is created and configured
      /// in the constructor.
      /// </summary>
      private StickyWindow stickyWindow;
      /// <summary>
      /// Sent together with HTCAPTION from TitleMove, so that a press on the custom title bar
      /// starts Windows' own window-move loop.
      /// </summary>
      public const int WM_NCLBUTTONDOWN = 0xA1;
      public const int HTCAPTION = 0x2;
      private const uint SC_MAXIMIZE_ALL = 0xF122;
      private const uint SC_SHOW = 0xF130;
      /// <summary>
      /// Hit-test codes returned from WM_NCHITTEST in WndProc; each tells Windows the cursor is on
      /// that sizing edge or corner, so dragging there resizes the borderless form.
      /// </summary>
      private const int HTTOPLEFT = 13;
      private const int HTTOP = 12;
      private const int HTTOPRIGHT = 14;
      private const int HTLEFT = 10;
      private const int HTRIGHT = 11;
      private const int HTBOTTOM = 15;
      private const int HTBOTTOMLEFT = 16;
      private const int HTBOTTOMRIGHT = 17;

      /// <summary>
      /// Set on the first left-button move over the title and cleared on mouse up; the grab point
      /// is stored in bMouseIsDownLoc at that moment.
      /// </summary>
      private bool bMouseIsDown = false;
      private bool bRemoveObjectRedBorder = false;
      private Point bMouseIsDownLoc;
      private string sSettingsText;
      /// <summary>
      /// Compared with "frmInfoShowPic" by the menu handlers to decide whether MainDisplayShow is
      /// called first.
      /// </summary>
      private string mediaSource;
      private ToolTip toolTip;
      private System.Windows.Forms.Panel pTitle;
      private System.Windows.Forms.PictureBox picVMax;
      private System.Windows.Forms.PictureBox picHMax;
      private System.Windows.Forms.Label lblHttpLink;
      private System.Windows.Forms.Label lblTitle;
      private System.Windows.Forms.PictureBox picClose;
      private System.Windows.Forms.PictureBox picMax;
      private System.Windows.Forms.PictureBox picMin;
      private System.Windows.Forms.ImageList imlTitle;
      private System.Windows.Forms.Panel pMenu;
      private System.Windows.Forms.Button btnMenu03;
      private System.Windows.Forms.Button btnMenu02;
      private System.Windows.Forms.Button btnMenu01;
      private System.Windows.Forms.Button btnMenu00;
      private System.Windows.Forms.Panel pWorkArea;
      private System.Windows.Forms.Button btnMenu05;
      private System.Windows.Forms.Button btnMenu04;
      private System.Windows.Forms.Timer timerPulse;
      private System.Windows.Forms.Button btnLicense;
      /// <summary>
      /// Each page and board form is created once, together with the main window, and reused; the
      /// menu handlers embed these same instances instead of making new ones.
      /// </summary>
      forms.frmBoard f_Board = new forms.frmBoard();
      forms.frmBoardAd f_BoardAd = new forms.frmBoardAd();
      forms.frmBoardCK f_BoardCK = new forms.frmBoardCK();
      forms.frmBoardHtml f_BoardHtml = new forms.frmBoardHtml();
      forms.frmCPanel f_CPanel = new forms.frmCPanel();
      forms.frmCInfo f_CInfo = new forms.frmCInfo();
      forms.frmSponsors f_Sponsors = new forms.frmSponsors();
      forms.frmCMediaPlayer f_CMediaPlayer = new forms.frmCMediaPlayer();
      forms.frmCSettings f_CSettings = new forms.frmCSettings();
      forms.frmCStats f_CStats = new forms.frmCStats();
      forms.frmBoardMedia f_BoardMedia = new forms.frmBoardMedia();
      forms.frmAI f_AI = new forms.frmAI();
      frmMessageHTML f_MessageHTML = new frmMessageHTML();
      forms.frm_Sp f_Sp = new forms.frm_Sp();
      forms.frm_Ad f_Ad = new forms.frm_Ad();
      forms.frm_CK f_CK = new forms.frm_CK();
      /// <summary>
      /// Raises Elapsed every 200 ms on a thread-pool thread, not on the UI thread; it is started
      /// near the end of the constructor and stopped and disposed on close.
      /// </summary>
      System.Timers.Timer timer = new System.Timers.Timer(200);
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// ReleaseCapture and SendMessage are used together in TitleMove to pass a mouse press to
      /// Windows as a caption click.
      /// </summary>
      [DllImport("User32.dll", CharSet = CharSet.Auto)]
      private static extern bool ReleaseCapture();
      [DllImport("User32.dll", CharSet = CharSet.Auto)]
      private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

      public mdiMain() {
         // Progress is reported to the intro screen before this form's controls exist.
         cG.f_Intro.UpdateStatus("Renderer Initialized...");
         Console.WriteLine("GetGuid4Path : " + cRun.GetGuid4Path());
         InitializeComponent();
         // Set the form's border style to none
         FormBorderStyle = FormBorderStyle.None;
         // Double buffering plus ResizeRedraw make the whole form repaint without flicker on every
         // resize, which keeps the border drawn in OnPaint on the new edges.
         this.DoubleBuffered = true;
         this.SetStyle(ControlStyles.ResizeRedraw, true);
         StartPosition = FormStartPosition.Manual;
         // 640×480 is both the minimum and the starting size, and it is also the reset size used
         // by the picVMax and picHMax buttons.
         this.MinimumSize = new Size(640, 480);
         this.Width = 640;
         this.Height = 480;
         this.HorizontalScroll.Visible = false;
         this.VerticalScroll.Visible = false;

         // Set the initial location of the form
         Rectangle workingArea = Screen.GetWorkingArea(this);
         // Puts the window in the bottom-right corner of the working area; for a 1920×1040 working
         // area at the origin, Location becomes (1280, 560).
         this.Location = new Point(workingArea.Right - this.Width, workingArea.Bottom - this.Size.Height);
         lblTitle.Text = cG.sAppName;
         lblHttpLink.Text = cG.sAppWebName;
         // Attach the sticky window behavior
         stickyWindow = new StickyWindow(this);
         // Snapping applies both while dragging and while resizing, to screen edges as well as to
         // other sticky windows.
         stickyWindow.StickOnMove = true;
         stickyWindow.StickOnResize = true;
         stickyWindow.StickToOther = true;
         stickyWindow.StickToScreen = true;

         // All three title buttons share one set of handlers, which tell them apart by the
         // PictureBox Name.
         this.picClose.MouseEnter += new EventHandler(TitleButtonMouseEnter);
         this.picMax.MouseEnter += new EventHandler(TitleButtonMouseEnter);
         this.picMin.MouseEnter += new EventHandler(TitleButtonMouseEnter);
         this.picClose.MouseLeave += new EventHandler(TitleButtonMouseLeave);
         this.picMax.MouseLeave += new EventHandler(TitleButtonMouseLeave);
         this.picMin.MouseLeave += new EventHandler(TitleButtonMouseLeave);
         this.picClose.Click += new EventHandler(TitleButtonClick);
         this.picMax.Click += new EventHandler(TitleButtonClick);
         this.picMin.Click += new EventHandler(TitleButtonClick);
         // Dragging the title panel or either label moves the window; mouse up on any of them
         // clears the drag flag.
         this.pTitle.MouseMove += new MouseEventHandler(TitleMove);
         this.lblTitle.MouseMove += new MouseEventHandler(TitleMove);
         this.lblHttpLink.MouseMove += new MouseEventHandler(TitleMove);
         this.pTitle.MouseUp += new MouseEventHandler(TitleMouseUp);
         this.lblTitle.MouseUp += new MouseEventHandler(TitleMouseUp);
         this.lblHttpLink.MouseUp += new MouseEventHandler(TitleMouseUp);
         this.HorizontalScroll.Visible = false;
         this.VerticalScroll.Visible = false;

         // Places the link label 8 px after the measured title text; a title that measures 120.6
         // px wide is truncated to 120, so lblHttpLink.Left becomes 128.
         using (Graphics g = this.CreateGraphics()) {
            Font font = lblTitle.Font;
            SizeF size = g.MeasureString(lblTitle.Text, font);
            lblHttpLink.Left = (int)size.Width + 8;
         }
         LoadLanguage();
         // The lock image and the "No License" tooltip remain when neither license path equals
         // "/".
         this.btnLicense.BackgroundImage = Properties.Resources.Lock_16x;
         string tooltipText = "No License";
         // The sSb_Path branch is tested first, and sCp_Path is looked at only when sSb_Path is
         // not "/". In both branches the Run value from start.xml is decrypted and passed with the
         // expiry date to CheckRunDate.
         if (cG.sSb_Path == "/") {
            string dt = cG.Decrypt(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Run"));
            if (cRun.CheckRunDate(dt, cG.dExpireDate)) {
               // When CheckRunDate returns true, the path is cleared and the constructor returns
               // here, so the tooltip is not created, the timer is not started and the remote
               // server is not started.
               cG.sSb_Path = string.Empty;
               return;
            } else {
               this.btnLicense.BackgroundImage = Properties.Resources.USB_16x;
               tooltipText = "USB License Found";
            }
         } else if (cG.sCp_Path == "/") {
            string dt = cG.Decrypt(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Run"));
            if (cRun.CheckRunDate(dt, cG.dExpireDate)) {
               cG.sCp_Path = string.Empty;
               return;
            } else {
               this.btnLicense.BackgroundImage = Properties.Resources.CPU_16x;
               tooltipText = "CPU License Found";
            }
         }
         // Create a new ToolTip object
         this.toolTip = new ToolTip();
         toolTip.SetToolTip(this.btnLicense, tooltipText);
         // Elapsed fires on pool threads every 200 ms whether or not the previous async handler
         // has finished, so ticks can overlap.
         timer.Elapsed += async (sender, e) => await HandleTimerTickAsync();
         timer.Start();
         // bool.TryParse accepts "true" in any casing; a missing, empty or other value leaves the
         // remote server off.
         string open = cRun.ReadXML("start.xml", "SETTINGS", "REMOTE", "Open");
         if (bool.TryParse(open, out bool isOpen) && isOpen) {     // Başlat
            cG.UserAPI.StartServer();
         }
      }
      public void ReloadMode() {
         f_CPanel.ReloadMode();
      }
      /// <summary>
      /// Entry point for remote commands, which may arrive on another thread; Invoke reruns the
      /// call on the UI thread and blocks the caller until it finishes. Command matching ignores
      /// case, a null command throws when lowercased, and unknown commands do nothing.
      /// </summary>
      public void RemoteClick(string command, string value) {
         if (this.InvokeRequired) {
            this.Invoke(new Action<string,string>(RemoteClick),command,value);
         } else switch (command.ToLower()) {
            case "match":
               this.MatchClick();
               break;
            case "line_text_1":
               // In text values an underscore stands for a line break, so "Home_Team" is shown on
               // two lines as "Home" and "Team".
               this.f_CPanel.tbExtra01.Text = value.Replace("_", Environment.NewLine);
               break;
            case "line_text_2":
               this.f_CPanel.tbExtra02.Text = value.Replace("_", Environment.NewLine);
               break;
            case "set_home_team":
               this.f_CPanel.tbNameHome.Text = value.Replace("_", Environment.NewLine);
               break;
            case "set_guest_team":
               this.f_CPanel.tbNameGuest.Text = value.Replace("_", Environment.NewLine);
               break;
            case "set_home_score":
               // The score text is written unchanged; no parsing or range check happens here.
               this.f_CPanel.tbScoreHome.Text = value;
               break;
            case "set_home_score_up":
               this.f_CPanel.Remote_picUpHome_Click();
               break;
            case "set_home_score_down":
               this.f_CPanel.Remote_picDownHome_Click();
               break;
            case "set_guest_score":
               this.f_CPanel.tbScoreGuest.Text = value;
               break;
            case "set_guest_score_up":
               this.f_CPanel.Remote_picUpGuest_Click();
               break;
            case "set_guest_score_down":
               this.f_CPanel.Remote_picDownGuest_Click();
               break;
            case "set_chronometer":
               switch (value) {
                  case "play":
                     f_CPanel.RemotePlay();
                     break;
                  case "pause":
                     f_CPanel.RemotePause();
                     break;
                  case "stop":
                     f_CPanel.RemoteStop();
                     break;
                  default:
                     // Any other value that contains a colon, such as "45:00", first stops the
                     // chronometer and then becomes its new text; a value without a colon is
                     // ignored.
                     if (value.Contains(":")) {
                        f_CPanel.RemoteStop();
                        f_CPanel.tbChronometer.Text = value;
                     }
                     break;
               }
               break;
            case "volume":
               break;
            case "start_playlist":
               // Opens the media player page first so that it is embedded and sized before the
               // playlist is handed to it.
               this.MediaPlayerClick();
               f_CMediaPlayer.PlayPlaylist(value);
               break;
            case "start_playlist_ad_screen":
               // Switches the display type to "ad" and opens the fourth menu page before handing
               // the playlist to f_Ad.
               f_CPanel.RemoteSelectDisplayType("ad");
               this.btnMenu04_Click(this.btnMenu04, null);
               f_Ad.PlayPlaylist(value);
               break;
            case "click":
               // The value is lowercased only for matching; RemoteSelectDisplayType and
               // RemotePeriodSelect receive it in its original casing. Display and period changes
               // then bring up the control panel page through MatchClick.
               switch (value.ToLower()) {
                  case "st":
                  case "sp":
                  case "ad":
                  case "ck":
                     this.f_CPanel.RemoteSelectDisplayType(value);
                     this.MatchClick();
                     break;
                  case "first_half":
                  case "second_half":
                  case "extra_1":
                  case "extra_2":
                     this.f_CPanel.RemotePeriodSelect(value);
                     this.MatchClick();
                     break;
                  case "playpause":
                     this.f_CPanel.RemotePlayPauseClick();
                     break;
                  case "stop":
                     this.f_CPanel.RemoteStop();
                     break;
               }
               break;
         }
      }
      /// <summary>
      /// Opens the control panel page exactly as a click on its menu button would.
      /// </summary>
      public void ShowCPanel() {
         btnMenu00_Click(btnMenu00, EventArgs.Empty);
      }
      public void OpenLanguage(string sType) {
         f_CSettings.OpenLanguage(sType);
      }
      public void OpenRemote() {
         f_CSettings.OpenRemote();
      }
      /// <summary>
      /// Draws a 1-pixel border on the outermost pixels; mdiMain_Resize insets the panels by 1 px
      /// on each side so they don't cover it.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e) {
         // Draw a white border around the form
         e.Graphics.DrawRectangle(System.Drawing.Pens.Honeydew, 0, 0, this.Width - 1, this.Height - 1);
      }
      protected override void OnSizeChanged(EventArgs e) {
         base.OnSizeChanged(e);

         // Invalidate the form to redraw the border when it's resized
         this.Invalidate();
      }

      //To move by mouse ve be able to Maximize 
      protected override void WndProc(ref Message m) {
         // System commands are handled by setting WindowState directly; no return follows, so the
         // message still reaches base.WndProc and the default handling runs too.
         const int WM_SYSCOMMAND = 0x0112;
         if (m.Msg == WM_SYSCOMMAND) {
            int command = m.WParam.ToInt32();
            if (command == SC_MAXIMIZE_ALL) {
               this.WindowState = FormWindowState.Maximized;
            }else if(command == SC_SHOW) {
               this.WindowState = FormWindowState.Normal;
            }else if(command== 0xF020) {//Min
               this.WindowState = FormWindowState.Minimized;
            }else if(command== 0xF120) {//Restore main window
               this.WindowState = FormWindowState.Normal;
               this.Visible=true;
            }
         }

         // The tests run in order and the first match wins, which is how corners take precedence
         // over sides. With a 640×480 client area, (5,5) gives HTTOPLEFT, and (635,5) fails the
         // left and top tests and gives HTTOPRIGHT. (5,475) fails the left test because 475 is not
         // below 470 and ends at HTBOTTOMLEFT. Points more than 10 px from every edge go on to
         // base.WndProc.
         if (m.Msg == 0x84) {// WM_NCHITTEST message
            const int resizeBorder = 10;

            // Get the current mouse position
            Point mousePos = this.PointToClient(Cursor.Position);

            // Check if the mouse is hovering over the four corners of the form
            if (mousePos.X <= resizeBorder && mousePos.Y <= resizeBorder) {
               m.Result = (IntPtr)HTTOPLEFT;
               return;
            }
            if (mousePos.X <= resizeBorder && mousePos.Y < this.ClientSize.Height - resizeBorder) {
               m.Result = (IntPtr)HTLEFT;
               return;
            }
            if (mousePos.Y <= resizeBorder && mousePos.X < this.ClientSize.Width - resizeBorder) {
               m.Result = (IntPtr)HTTOP;
               return;
            }

            // Check top-right corner
            if ((mousePos.X >= this.ClientSize.Width - resizeBorder) && (mousePos.Y <= resizeBorder)) {
               m.Result = (IntPtr)HTTOPRIGHT;
               return;
            }

            // Check bottom-right corner
            if ((mousePos.X >= this.ClientSize.Width - resizeBorder) && (mousePos.Y >= this.ClientSize.Height - resizeBorder)) {
               m.Result = (IntPtr)HTBOTTOMRIGHT;
               return;
            }
            if (mousePos.X >= this.ClientSize.Width - resizeBorder) {
               m.Result = (IntPtr)HTRIGHT;
               return;
            }
            if (mousePos.Y >= this.ClientSize.Height - resizeBorder && mousePos.X > resizeBorder) {
               m.Result = (IntPtr)HTBOTTOM;
               return;
            }

            // Check bottom-left corner
            if ((mousePos.X <= resizeBorder) && (mousePos.Y >= this.ClientSize.Height - resizeBorder)) {
               m.Result = (IntPtr)HTBOTTOMLEFT;
               return;
            }
         }
         base.WndProc(ref m);
      }
      /// <summary>
      /// Application.OpenForms is copied into a list first, because closing a form removes it from
      /// that collection and would break a live enumeration. For each form, reflection scans the
      /// private instance fields of the form's own class. WinForms timers found there are stopped
      /// and disposed, and WebView2 controls are stopped and disposed, before the form itself is
      /// closed and disposed.
      /// </summary>
      private void CloseAllFormsAndResources() {
         foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
            if (form is IDisposable disposableForm) {
               // Access private fields using reflection
               foreach (var field in form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)) {
                  // Timer is the System.Windows.Forms.Timer alias here, so System.Timers.Timer
                  // fields, such as this form's own timer, don't match.
                  if (field.GetValue(form) is Timer timer) {
                     timer.Stop();
                     timer.Dispose();
                  }
                  if (field.GetValue(form) is Microsoft.Web.WebView2.WinForms.WebView2 webView) {
                     if (webView.CoreWebView2 != null) {
                        webView.CoreWebView2.Stop();
                        DisposeWebView2(webView);
                     }
                     webView.Dispose();
                  }
               }
            }
            form.Close();
            form.Dispose();
         }
      }
      /// <summary>
      /// Stops the WebView2 core if one exists, then disposes the control; a null webView is
      /// ignored.
      /// </summary>
      private void DisposeWebView2(Microsoft.Web.WebView2.WinForms.WebView2 webView) {
         if (webView != null) {
            if (webView.CoreWebView2 != null) {
               webView.CoreWebView2.Stop();
            }
            webView.Dispose();
         }
      }
      /// <summary>
      /// Each button has a fixed pair of indexes in imlTitle, normal then hover: 0/1 for close, 2/3
      /// for maximize, 4/5 for minimize, so the list must hold at least six images. The sender must
      /// be a PictureBox or the cast throws.
      /// </summary>
      private void TitleButtonMouseEnter(Object sender, EventArgs e) {
         string sSender = ((PictureBox)sender).Name;
         switch (sSender) {
            case "picClose":
               picClose.Image = imlTitle.Images[1];
               break;
            case "picMax":
               picMax.Image = imlTitle.Images[3];
               break;
            case "picMin":
               picMin.Image = imlTitle.Images[5];
               break;
         }
      }
      private void TitleButtonMouseLeave(Object sender, EventArgs e) {
         string sSender = ((PictureBox)sender).Name;
         switch (sSender) {
            case "picClose":
               picClose.Image = imlTitle.Images[0];
               break;
            case "picMax":
               picMax.Image = imlTitle.Images[2];
               break;
            case "picMin":
               picMin.Image = imlTitle.Images[4];
               break;
         }
      }
      /// <summary>
      /// Hides only the direct children of the container that are Forms; nested forms and other
      /// controls are left as they are.
      /// </summary>
      public void HideEmbeddedForms(Control container) {
         foreach (Control control in container.Controls) {
            Form form = control as Form;
            if (form != null) {
               form.Hide();
            }
         }
      }
      private void TitleButtonClick(Object sender, EventArgs e) {
         string sSender = ((PictureBox)sender).Name;
         switch (sSender) {
            case "picClose":
               // The confirmation text is read from lang.xml in the current language, and only an
               // "OK" result starts the shutdown.
               string closed = cRun.Message(
                        cRun.ReadXML("common/xml/lang.xml", "LANG", "Warning", cG.sLang),
                        cRun.ReadXML("common/xml/lang.xml", "LANG", "AppClose", cG.sLang),
                        System.Drawing.Color.Crimson,
                        System.Drawing.Color.White, true);
               if (closed == "OK") {
                  try {
                     // bEnd is raised and the current state is saved before anything is torn down,
                     // so the save still sees the live forms.
                     cG.bEnd = true;
                     f_CPanel.SaveCurrent();
                     Console.WriteLine($"Status: {(cG.sSb_Path == "/" || cG.sCp_Path == "/")} " +
                                                      $"MaxResolution: {cG.iMaxResolution} " +
                                                      $"ExpireDate: {cG.dExpireDate.Day}-{cG.dExpireDate.Month}-{cG.dExpireDate.Year} " +
                                                      $"Model: {cG.iModel} " +
                                                      $"useGPU: {cG.iUseGPU} " +
                                                      $"useEMP: {cG.iUseEMP}");

                     // Stop all timers and release resources
                     timer?.Stop();
                     timer?.Dispose();
                     timer = null;

                     // Dispose of TaskbarManager if used
                     TaskbarManager.Instance?.SetProgressState(TaskbarProgressBarState.NoProgress);

                     // Close child windows
                     HideEmbeddedForms(pWorkArea);

                     // Release other resources
                     CloseAllFormsAndResources();
                     // Shut down the application
                     try {
                        // Font removal errors are logged and don't stop the exit sequence.
                        cFonts.UninstallFonts();
                     } catch (Exception ex) { Console.WriteLine("Font uninstall error: " + ex.Message); }
                     // ExitThread and Exit end the message loops, and Environment.Exit ends the
                     // process; if an earlier step throws, the error is logged and the Kill in
                     // finally still ends the process.
                     Application.ExitThread();
                     Application.Exit();
                     Environment.Exit(0);
                  } catch (Exception ex) {
                     Console.WriteLine("Shutdown error: " + ex.Message);
                  } finally {
                     System.Diagnostics.Process.GetCurrentProcess().Kill(); // Force terminate the process
                  }
               }
               break;
            case "picMax":
               // picMax and picMin each toggle between their own state and Normal.
               if (WindowState == FormWindowState.Maximized) {
                  WindowState = FormWindowState.Normal;
               } else {
                  WindowState = FormWindowState.Maximized;
               }
               break;
            case "picMin":
               if (WindowState == FormWindowState.Minimized) {
                  WindowState = FormWindowState.Normal;
               } else {
                  WindowState = FormWindowState.Minimized;
               }
               break;
            case "picVMax": //Maximize con set vertical
               // Toggles between a full-height, 640-px-wide column at the top-right of the working
               // area and the 640×480 start size at the bottom-right; any height above 480 counts
               // as expanded. For a 1920×1040 working area at the origin, the expanded window is
               // 640×1040 at (1280, 0).
               WindowState = FormWindowState.Normal;
               if (this.Height > 480) { //Reset Size
                  Rectangle workingArea = Screen.GetWorkingArea(this);
                  this.Height = 480;
                  this.Width = 640;
                  this.Location = new Point(workingArea.Right - this.Width,
                                                 workingArea.Bottom - this.Height);
               } else { //Maximize Screen
                  Rectangle workingArea = Screen.GetWorkingArea(this);
                  this.Height = workingArea.Height;
                  this.Width = 640;
                  this.Location = new Point(workingArea.Right - this.Width, workingArea.Top);
               }
               break;
            case "picHMax": //Maximize con set width
               // Toggles between a full-width, 480-px-high strip at the bottom of the working area
               // and 640×480 at the bottom-right. Height is forced to 480 in both cases, and any
               // width above 640 counts as expanded. For a 1920×1040 working area, the expanded
               // window is 1920×480 at (0, 560).
               WindowState = FormWindowState.Normal;
               Screen thisScreen = Screen.FromControl(this);
               Rectangle screenArea = thisScreen.WorkingArea;
               this.Height = 480;
               if (this.Width > 640) {  //Reset Size
                  this.Width = 640;
                  this.Location = new Point(screenArea.Right - this.Width,
                                          screenArea.Bottom - this.Height);
               } else { //Maximize Screen
                  this.Width = screenArea.Width;
                  this.Location = new Point(screenArea.Left, screenArea.Bottom - this.Height);
               }
               break;
         }
      }
      /// <summary>
      /// Runs on every mouse move with the left button held. ReleaseCapture drops the panel's or
      /// label's mouse capture, so the sent WM_NCLBUTTONDOWN with HTCAPTION starts Windows' move
      /// loop, during which StickyWindow can snap.
      /// </summary>
      private void TitleMove(Object sender, MouseEventArgs e) {
         if (e.Button == MouseButtons.Left) {
            if (bMouseIsDown == false) {
               bMouseIsDown = true;
               bMouseIsDownLoc = new Point(e.X, e.Y);
            }
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0x1);
         }
      }
      private void TitleMouseUp(Object sender, MouseEventArgs e) {
         bMouseIsDown = false;
      }
      /// <summary>
      /// Lays out the form by hand: title, menu and work area are stacked from the top with 1 px
      /// kept for the border, and the work area takes the remaining height minus 1 px. Each
      /// embedded page is resized to the work area, whether or not it is currently visible.
      /// </summary>
      private void mdiMain_Resize(object sender, EventArgs e) {
         pTitle.Top = 1;
         pTitle.Left = 1;
         pTitle.Width = ClientSize.Width - 2;
         picClose.Top = 0;
         picMax.Top = 0;
         picMin.Top = 0;
         // Title buttons are placed right to left, each flush against the one before; with a
         // 638-px title panel and 30-px buttons, close sits at 608, maximize at 578, minimize at
         // 548, picHMax at 518 and picVMax at 488.
         picClose.Left = pTitle.Width - picClose.Width;
         picMax.Left = picClose.Left - picMax.Width;
         picMin.Left = picMax.Left - picMin.Width;
         picHMax.Left = picMin.Left-picHMax.Width;
         picVMax.Left = picHMax.Left-picVMax.Width;
         pMenu.Top = pTitle.Top + pTitle.Height;
         pMenu.Left = 1;
         pMenu.Width = ClientSize.Width-2;
         pWorkArea.Top = pMenu.Top + pMenu.Height;
         pWorkArea.Left = 1;
         pWorkArea.Width = ClientSize.Width-2;
         pWorkArea.Height = ClientSize.Height - pWorkArea.Top - 1;
         // Menu buttons 01 to 04 follow btnMenu00 with 6 px gaps, while btnLicense is pinned 9 px
         // from the right edge and btnMenu05 sits flush to its left.
         btnMenu01.Left = btnMenu00.Left + btnMenu00.Width + 6;
         btnMenu02.Left = btnMenu01.Left + btnMenu01.Width + 6;
         btnMenu03.Left = btnMenu02.Left + btnMenu02.Width + 6;
         btnMenu04.Left = btnMenu03.Left + btnMenu03.Width + 6;
         btnLicense.Left = ClientSize.Width - btnLicense.Width-9;
         btnMenu05.Left = btnLicense.Left - btnMenu05.Width;
         f_CPanel.Width = pWorkArea.Width;
         f_CPanel.Height= pWorkArea.Height;
         f_CMediaPlayer.Width = pWorkArea.Width;
         f_CMediaPlayer.Height = pWorkArea.Height;
         f_CInfo.Width = pWorkArea.Width;
         f_CInfo.Height = pWorkArea.Height;
         f_CStats.Width= pWorkArea.Width;
         f_CStats.Height = pWorkArea.Height;
         f_Sponsors.Width = pWorkArea.Width;
         f_Sponsors.Height = pWorkArea.Height;
         f_CSettings.Width= pWorkArea.Width;
         f_CSettings.Height= pWorkArea.Height;
         f_Sp.Width = pWorkArea.Width;
         f_Sp.Height = pWorkArea.Height;
         f_Ad.Width = pWorkArea.Width;
         f_Ad.Height = pWorkArea.Height;
         f_CK.Width = pWorkArea.Width;
         f_CK.Height = pWorkArea.Height;
         f_AI.Width = pWorkArea.Width;
         f_AI.Height = pWorkArea.Height;
         f_MessageHTML.Width = pWorkArea.Width;
         f_MessageHTML.Height = pWorkArea.Height;
         this.AutoScroll = false;
         this.HorizontalScroll.Visible = false;
         this.VerticalScroll.Visible = false;
         pWorkArea.AutoScroll = false;
         pWorkArea.HorizontalScroll.Visible = false;
         pWorkArea.VerticalScroll.Visible = false;
         // While the main window is minimized, the four board forms are set back to Normal state.
         if (WindowState == FormWindowState.Minimized) {
            f_Board.WindowState = FormWindowState.Normal;
            f_BoardHtml.WindowState = FormWindowState.Normal;
            f_BoardMedia.WindowState = FormWindowState.Normal;
            f_BoardAd.WindowState = FormWindowState.Normal;
         }
      }
      /// <summary>
      /// Lets other code rename the fourth menu button and show or hide it.
      /// </summary>
      public void ShowMenu04(string sCaption, bool bVisible) {
         btnMenu04.Text = sCaption;
         btnMenu04.Visible = bVisible;
      }
      /// <summary>
      /// Can be called from any thread: the call is marshalled to the UI thread, and the handler
      /// then gets a null sender and null args, which it does not use.
      /// </summary>
      public void MatchClick() {
         if (this.InvokeRequired) {
            this.Invoke(new Action(this.MatchClick));
         } else this.btnMenu00_Click(null, null);
      }
      public void MediaPlayerClick() {
         if (this.InvokeRequired) {
            this.Invoke(new Action(this.MediaPlayerClick));
         } else this.btnPlayer01_Click(null, null);
      }
      /// <summary>
      /// The first call embeds f_CPanel in pWorkArea; later calls find the open instance through
      /// Application.OpenForms, bring it forward and resize it. When bRemoveObjectRedBorder is set,
      /// ReWriteHTML runs before MainDisplayShow.
      /// </summary>
      private void btnMenu00_Click(object sender, EventArgs e) {
         MenusOlive();
         this.btnMenu00.BackColor = Color.FromArgb(37, 37, 37);
         if (bRemoveObjectRedBorder) ReWriteHTML(null, null);
         MainDisplayShow();
         // Find an existing instance of the form
         var existingForm = Application.OpenForms.OfType<forms.frmCPanel>().FirstOrDefault();
         // Bring the existing form to the front
         if (existingForm != null) {
            existingForm.Activate();
            existingForm.BringToFront();
            existingForm.Width = pWorkArea.Width;
            existingForm.Height = pWorkArea.Height;
            f_CPanel.SetFocus();
         } else {
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection, or WinForms throws.
            f_CPanel.TopLevel = false;
            f_CPanel.Width = pWorkArea.Width;
            f_CPanel.Height = pWorkArea.Height;
            pWorkArea.Controls.Add(f_CPanel);
            f_CPanel.ShowForm();
         }
      }
      /// <summary>
      /// Same open-once pattern as btnMenu00_Click, for the media player; only on the first open
      /// are the stored volume and display mode pushed into f_BoardMedia.
      /// </summary>
      private void btnPlayer01_Click(object sender, EventArgs e) {
         MenusOlive();
         if (mediaSource == "frmInfoShowPic") MainDisplayShow();
         this.btnMenu01.BackColor = System.Drawing.Color.Navy;
         var existingForm = Application.OpenForms.OfType<forms.frmCMediaPlayer>().FirstOrDefault();
         if (existingForm != null) {
            existingForm.Activate();
            existingForm.BringToFront();
            existingForm.Width = pWorkArea.Width;
            existingForm.Height = pWorkArea.Height;
            f_CMediaPlayer.SetFocus();
         } else {
            f_CMediaPlayer.TopLevel = false;
            f_CMediaPlayer.Width = pWorkArea.Width;
            f_CMediaPlayer.Height = pWorkArea.Height;
            pWorkArea.Controls.Add(f_CMediaPlayer);
            f_CMediaPlayer.Show();
            f_CMediaPlayer.BringToFront();
            f_CMediaPlayer.SetFocus();
            f_BoardMedia.VolumeIO(cG.iMediaVolume);
            f_BoardMedia.ModeDisplay(cG.sMediaDisplayMode);

         }
      }
      /// <summary>
      /// Same open-once pattern for the info page, which is focused after it is shown or brought
      /// forward.
      /// </summary>
      private void btnMenu02_Click(object sender, EventArgs e) {
         MenusOlive();
         if (mediaSource == "frmInfoShowPic") MainDisplayShow();
         this.btnMenu02.BackColor = Color.FromArgb(37, 37, 37);
         var existingForm = Application.OpenForms.OfType<forms.frmCInfo>().FirstOrDefault();
         if (existingForm != null) {
            existingForm.Activate();
            existingForm.BringToFront();
            existingForm.Width = pWorkArea.Width;
            existingForm.Height = pWorkArea.Height;
            f_CInfo.SetFocus();
         } else {
            f_CInfo.TopLevel = false;
            f_CInfo.Width = pWorkArea.Width;
            f_CInfo.Height = pWorkArea.Height;
            pWorkArea.Controls.Add(f_CInfo);
            f_CInfo.Show();
            f_CInfo.BringToFront();
            f_CInfo.SetFocus();
         }
      }
      /// <summary>
      /// The settings page is shown with ShowForm in both branches and is not resized here; its
      /// size comes from mdiMain_Resize.
      /// </summary>
      private void btnMenu05_Click(object sender, EventArgs e) {
         MenusOlive();
         if (mediaSource == "frmInfoShowPic") MainDisplayShow();
         this.btnMenu05.BackColor = Color.FromArgb(37, 37, 37);
         var existingForm = Application.OpenForms.OfType<forms.frmCSettings>().FirstOrDefault();
         if (existingForm != null) {
            existingForm.ShowForm();
         } else {
            f_CSettings.TopLevel = false;
            pWorkArea.Controls.Add(f_CSettings);
            f_CSettings.ShowForm();
         }
      }
      /// <summary>
      /// Gives other forms the panel that hosts the embedded pages.
      /// </summary>
      public Panel GetWorkArea() {
         return this.pWorkArea;
      }
      public forms.frmSponsors GetFrmSponsors() { 
         return f_Sponsors;
      }
      /// <summary>
      /// Returns the board form f_BoardCK, not the embedded page f_CK.
      /// </summary>
      public forms.frmBoardCK GetFrmCK() {
         return f_BoardCK;
      }
      /// <summary>
      /// Asks each of the five board forms to recompute its size and position; each null check
      /// skips only that form.
      /// </summary>
      public void ResizeBoards() {
         if (f_Board != null) {
            f_Board.AdjustFormSizeAndPosition();
         }
         if (f_BoardAd != null) {
            f_BoardAd.AdjustFormSizeAndPosition();
         }
         if (f_BoardCK != null) {
            f_BoardCK.AdjustFormSizeAndPosition();
         }
         if (f_BoardHtml != null) {
            f_BoardHtml.AdjustFormSizeAndPosition();
         }
         if (f_BoardMedia != null) {
            f_BoardMedia.AdjustFormSizeAndPosition();
         }
      }
   }
}

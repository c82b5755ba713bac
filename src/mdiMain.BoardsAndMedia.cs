/*
 * Connects the main window to the scoreboard display forms and the media player. Control panel
 * field values are turned into JavaScript that sets element texts on the board page.
 * HandleTimerTickAsync and RefreshPenalty send that script to the board that cG.sDisplayType
 * selects ('St' or 'Sp', 'Ad', or 'CK'), and GetBoardJS returns a similar script. MainDisplayShow
 * shows that one board and hides the others, and StopMedia and PlayMedia keep mediaSource naming
 * the control form whose player feeds f_BoardMedia. The Ad and CK modes share one timerPulse that
 * blinks btnMenu04, and each mode's stop routine leaves it running while the other mode still
 * reports a pulse.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using Color = System.Drawing.Color;
using Timer = System.Windows.Forms.Timer;

namespace handBoard7
{
    public partial class mdiMain : Form
    {
        private void mdiMain_Load(object sender, EventArgs e)
        {
            // The board's page is built and shown once the main window first appears.
            ReWriteHTML();
        }

        private void ListAllControls(System.Windows.Forms.Control parentControl)
        {
        }

        /// <summary>
        /// Puts all six menu buttons back to olive. The click handlers here call it first and then
        /// darken their own button, so only the clicked button looks selected.
        /// </summary>
        private void MenusOlive()
        {
            btnMenu00.BackColor = Color.Olive;
            btnMenu01.BackColor = Color.Olive;
            btnMenu02.BackColor = Color.Olive;
            btnMenu03.BackColor = Color.Olive;
            btnMenu04.BackColor = Color.Olive;
            btnMenu05.BackColor = Color.Olive;
        }

        /// <summary>
        /// Reads the minute from the control panel clock text, which must have exactly one colon,
        /// and both parts must parse as integers. "07:30" gives "7", since the minute is parsed and
        /// printed again. "5:07:01" (three parts), an empty text or "ab:cd" write a message to the
        /// console and give "0".
        /// </summary>
        public string GetEventMinute()
        {
            try
            {
                string[] timeParts = f_CPanel.tbChronometer.Text.Split(':');
                if (timeParts.Length != 2)
                {
                    throw new FormatException("Time format is incorrect");
                }

                int min = int.Parse(timeParts[0]);
                int sec = int.Parse(timeParts[1]);

                // Dakikayı döndür
                return min.ToString();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Hata GetEventMinute: " + ex.Message);
                return "0";
            }
        }

        /// <summary>
        /// Only the exact value "Home" selects the home side. Any other value, including "home" or
        /// null, selects the guest side; GetTeamScore and GetTeamLogo use the same test.
        /// </summary>
        public string GetTeamName(string HorV)
        {
            return HorV == "Home" ? f_CPanel.tbNameHome.Text : f_CPanel.tbNameGuest.Text;
        }

        public string GetTeamScore(string HorV)
        {
            return HorV == "Home" ? f_CPanel.tbScoreHome.Text : f_CPanel.tbScoreGuest.Text;
        }

        public string GetTeamLogo(string HorV)
        {
            // The logo path is read from start.xml under SETTINGS/BOARD on every call, not from a
            // control panel field.
            return (HorV == "Home") ? cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome") :
                                      cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest");
        }

        /// <summary>
        /// The Ad and CK members below only forward. Panel, size, scene and transparency calls go
        /// to the board forms f_BoardAd and f_BoardCK, and the stop calls go to the control forms
        /// f_Ad and f_CK.
        /// </summary>
        public Panel AdGetPanel()
        {
            return f_BoardAd.AdGetPanel();
        }

        public Size AdGetPanelSize()
        {
            return f_BoardAd.AdGetPanelSize();
        }

        public void AdStopCapture()
        {
            f_Ad.AdStopCapture();
        }

        public void AdStopCamera()
        {
            f_Ad.AdStopCamera();
        }

        public void AdStopMedia()
        {
            f_Ad.AdStopMedia();
        }

        public Panel AdGetBannerPanel01()
        {
            return f_BoardAd.AdGetBannerPanel01();
        }

        public Panel AdGetBannerPanel02()
        {
            return f_BoardAd.AdGetBannerPanel02();
        }

        public void AdStopBannerMedia(string sBanner)
        {
            f_Ad.AdStopBannerMedia(sBanner);
        }

        public void CKSetTransparent()
        {
            f_BoardCK.CKSetTransparent();
        }

        public Panel CKGetPanel()
        {
            return f_BoardCK.CKGetPanel();
        }

        public void CKStopCapture()
        {
            f_CK.CKStopCapture();
        }

        public void CKStopCamera()
        {
            f_CK.CKStopCamera();
        }

        public void CKStopMedia()
        {
            f_CK.CKStopMedia();
        }

        public void SelectScene(string sControl)
        {
            f_BoardAd.SelectScene(sControl);
        }

        /// <summary>
        /// Adds one event row to f_CStats. When neither info text has content, nothing is added.
        /// When only one side has info and its minute text has no digit, the current clock minute
        /// is filled in. For example, with colInfo01 empty, colInfo02 set, colMin02 "" and the
        /// clock at "23:10", colMin02 becomes "23". When both sides have info, the minutes pass as
        /// given, and c6 and c7 always reach AddEvent unchanged.
        /// </summary>
        public void AddSummary(string colInfo01, string colMin01, string colMin02, string colInfo02, string c6, string c7)
        {
            if (string.IsNullOrWhiteSpace(colInfo01))
            {
                if (string.IsNullOrWhiteSpace(colInfo02))
                {
                    return;
                }
                else
                {
                    if (!colMin02.Any(x => char.IsDigit(x)))
                    {
                        colMin02 = GetEventMinute();
                    }
                }
            }
            else if (string.IsNullOrWhiteSpace(colInfo02))
            {
                if (string.IsNullOrWhiteSpace(colInfo01))
                {
                    return;
                }
                else
                {
                    if (!colMin01.Any(x => char.IsDigit(x)))
                    {
                        colMin01 = GetEventMinute();
                    }
                }
            }

            string cEvent = string.Empty;
            switch (c6)
            {
                case "picE01":
                    cEvent = "[@]";
                    break;

                case "picE02":
                    cEvent = "[!@]";
                    break;

                case "picE03":
                    cEvent = "[$]";
                    break;

                case "picE06":
                    cEvent = "[!]";
                    break;

                case "picE07":
                    cEvent = "[!#]";
                    break;

                case "picE08":
                    cEvent = "[#]";
                    break;
            }

            f_CStats.AddEvent(colInfo01, colMin01, colMin02, colInfo02, c6, c7);
        }

        /// <summary>
        /// Builds one script from the control panel fields and runs it in the board form that
        /// cG.sDisplayType names; any other display type builds the script but sends nothing.
        /// Nothing is sent while cG.iPeriod is 5 or once cG.bEnd is set.
        /// </summary>
        private async Task HandleTimerTickAsync()
        {                        
            if (cG.iPeriod == 5) return;

            string script = String.Empty;
            string chronometerText = f_CPanel.tbChronometer.Text;
            int currentSecond = DateTime.Now.Second;
            // When neither cG.sSb_Path nor cG.sCp_Path is "/", the clock text is replaced by
            // "DEMO" on each wall clock second that divides evenly by HTLEFT. The board then
            // alternates between the clock and that word.
            if ((cG.sSb_Path != "/") && (cG.sCp_Path != "/"))
            {
                chronometerText = currentSecond % HTLEFT == 0 ? "DEMO" : f_CPanel.tbChronometer.Text;
            }
            // The end flag is checked here and again before each cross-thread Invoke below.
            if (cG.bEnd)
            {
                return;
            }

            try
            {
                // Without a score separator, each score has its own field. Extra texts first have
                // their [D] and [T] tokens expanded by ConvertDT. Names and extra texts go through
                // JsText and have line breaks turned into \n escapes, so each stays inside its
                // single-quoted literal. The name literals end in \n, so each name is followed by
                // a line break on the page. The penalty HTML is written with
                // JsonSerializer.Serialize, which yields a complete double-quoted string literal,
                // so it needs no quotes of its own.
                if (String.IsNullOrEmpty(cG.sScoreSeperator))
                {
                    script = $@"
        document.getElementById('txt_scoreHome').innerText = '{f_CPanel.tbScoreHome.Text}';
        document.getElementById('txt_scoreGuest').innerText = '{f_CPanel.tbScoreGuest.Text}';
        document.getElementById('txt_timeoutTime').innerText = '{f_CPanel.GetTimeOutTime()}';
        document.getElementById('txt_nameHome').innerText = '{JsText(f_CPanel.tbNameHome.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_nameGuest').innerText = '{JsText(f_CPanel.tbNameGuest.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_extraText01').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra01.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('txt_extraText02').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra02.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('txt_chronometer').innerText = '{chronometerText}';
        document.getElementById('pos_penaltyPlayersHome').innerHTML = {JsonSerializer.Serialize(f_CPanel.GetPenaltyHomeHTML())};
        document.getElementById('pos_penaltyPlayersGuest').innerHTML = {JsonSerializer.Serialize(f_CPanel.GetPenaltyGuestHTML())}
        ";
                }
                else
                {
                    // With a separator, the whole score goes into the home field and the guest
                    // field is emptied; the home box is widened to 82.2vw to hold it. For example,
                    // scores 3 and 2 with separator "-" show "3-2".
                    script = $@"
        document.getElementById('pos_scoreHome').style.width = '82.2vw';
        document.getElementById('txt_scoreHome').innerText = '{f_CPanel.tbScoreHome.Text + cG.sScoreSeperator + f_CPanel.tbScoreGuest.Text}';
        document.getElementById('txt_scoreGuest').innerText = '';
        document.getElementById('txt_timeoutTime').innerText = '{f_CPanel.GetTimeOutTime()}';
        document.getElementById('txt_nameHome').innerText = '{JsText(f_CPanel.tbNameHome.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_nameGuest').innerText = '{JsText(f_CPanel.tbNameGuest.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_extraText01').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra01.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('txt_extraText02').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra02.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('pos_penaltyPlayersHome').innerHTML = {JsonSerializer.Serialize(f_CPanel.GetPenaltyHomeHTML())};
        document.getElementById('pos_penaltyPlayersGuest').innerHTML = {JsonSerializer.Serialize(f_CPanel.GetPenaltyGuestHTML())};
        document.getElementById('txt_chronometer').innerText = '{chronometerText}'
        ";
                }

                // Only the board of the current display type is updated, and 'St' and 'Sp' share
                // f_Board.
                switch (cG.sDisplayType)
                {
                    case "St":
                    case "Sp":
                        // The handle and dispose checks keep ExecuteJS off a board that has no
                        // window yet or is being closed.
                        if (f_Board != null && f_Board.IsHandleCreated &&
                                !f_Board.IsDisposed && !f_Board.Disposing)
                        {
                            // Off the UI thread, Invoke blocks until the UI thread has run the
                            // script. Wrapping it in Task.Run and awaiting lets this method yield
                            // to its caller meanwhile. On the UI thread, the script runs directly.
                            if (f_Board.InvokeRequired && !cG.bEnd)
                            {
                                // Use Task.Run to offload the Invoke to a background thread
                                await Task.Run(() =>
                                {
                                    // Invoke on the UI thread
                                    f_Board.Invoke(new System.Action(() => f_Board.ExecuteJS(script)));
                                });
                            }
                            else
                            {
                                f_Board.ExecuteJS(script);
                            }
                        }
                        break;
                        
                    case "Ad":
                        if (f_BoardAd != null && f_BoardAd.IsHandleCreated &&
                            !f_BoardAd.IsDisposed && !f_BoardAd.Disposing)
                        {
                            if (f_BoardAd.InvokeRequired && !cG.bEnd)
                            {
                                // Use Task.Run to offload the Invoke to a background thread
                                await Task.Run(() =>
                                {
                                    // Invoke on the UI thread
                                    f_BoardAd.Invoke(new System.Action(() => f_BoardAd.ExecuteJS(script)));
                                });
                            }
                            else
                            {
                                f_BoardAd.ExecuteJS(script);
                            }
                        }
                        break;
                    // The CK board gets its own shorter script that replaces the one built above.
                    // It sets scores, names, timeout and clock only, with no extra texts, no
                    // penalty lists and no score separator.
                    case "CK":
                        if (f_BoardCK != null && f_BoardCK.IsHandleCreated &&
                            !f_BoardCK.IsDisposed && !f_BoardCK.Disposing)
                        {
                            script = $@"
                                    document.getElementById('txt_scoreHome').innerText = '{f_CPanel.tbScoreHome.Text}';
                                    document.getElementById('txt_scoreGuest').innerText = '{f_CPanel.tbScoreGuest.Text}';
                                    document.getElementById('txt_nameHome').innerText = '{JsText(f_CPanel.tbNameHome.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
                                    document.getElementById('txt_nameGuest').innerText = '{JsText(f_CPanel.tbNameGuest.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
                                    document.getElementById('txt_timeoutTime').innerText = '{f_CPanel.GetTimeOutTime()}';
                                    document.getElementById('txt_chronometer').innerText = '{chronometerText}'
                                    ";
                            // The timeout box is shown as flex only while cG.bIsRunningTO is set.
                            // The chronometer line above ends in a newline, which closes that
                            // statement before the appended one starts.
                            if (!cG.bIsRunningTO)
                            {
                                script += "document.getElementById('pos_timeoutTime').style.display = 'none';";
                            }
                            else
                            {
                                script += "document.getElementById('pos_timeoutTime').style.display = 'flex';";
                            }
                            if (f_BoardCK.InvokeRequired && !cG.bEnd)
                            {
                                // Use Task.Run to offload the Invoke to a background thread
                                await Task.Run(() =>
                                {
                                    // Invoke on the UI thread
                                    f_BoardCK.Invoke(new System.Action(() =>
                                                        f_BoardCK.ExecuteJS(script)));
                                });
                            }
                            else
                            {
                                f_BoardCK.ExecuteJS(script);
                            }
                        }
                        break;
                }
            }
            catch (System.ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                // A board disposed after the checks above is ignored by the empty catch before
                // this one. Any other error is only written to the console, and the tick ends.
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Loads a script into the CK board 500 ms later and then shows the boards through
        /// MainDisplayShow. For the "Game" and "CK_Game" pages, the page HTML is first built by
        /// CK_CreateHTML with sDOM. Other page names, including null, skip that step.
        /// </summary>
        public void ExecuteJS_CK(string sPage, string script, string sDOM = null)
        {
            switch (sPage)
            {
                case "Game":
                case "CK_Game":
                    // In period 5, the game page is not built and the given script is dropped.
                    // Instead, a blank load into dynamicHTML00 is scheduled by calling this method
                    // with a null page, which skips this switch.
                    if (cG.iPeriod == 5)
                    {
                        ExecuteJS_CK(null, "loadHTML('dynamicHTML00','blank');");
                        return;
                    }
                    else
                        CK_CreateHTML(sPage, sDOM);
                    break;
            }
            // A one-shot System.Timers.Timer gives the delay without blocking the caller. Each
            // call creates its own timer, so every call leads to its own load.
            System.Timers.Timer timer = new System.Timers.Timer(500); // Adjust the interval as needed
            timer.Elapsed += (sender, e) =>
            {
                timer.Stop();
                // The timer runs on a pool thread; the boards and panels are reached on the UI
                // thread.
                BeginInvoke(new Action(() =>
                {
                    // LoadPage runs before MainDisplayShow, so in CK mode the CK board already has
                    // its new page when it is brought to the front.
                    f_BoardCK.LoadPage(script);
                    MainDisplayShow();
                }));
            };
            timer.AutoReset = false; // Ensures the timer only elapses once
            timer.Start();
        }

        /// <summary>
        /// Builds the same kind of board script as the timer tick, adding the foul fields
        /// txt_faulHome and txt_faulGuest and leaving out the penalty player lists. The clock is
        /// the raw control panel text, with no "DEMO" swap. With a separator, the scores are merged
        /// into the home field as in the tick script.
        /// </summary>
        public string GetBoardJS()
        {
            string script = String.Empty;
            if (String.IsNullOrEmpty(cG.sScoreSeperator))
            {
                script = $@"
        document.getElementById('txt_scoreHome').innerText = '{f_CPanel.tbScoreHome.Text}';
        document.getElementById('txt_scoreGuest').innerText = '{f_CPanel.tbScoreGuest.Text}';
        document.getElementById('txt_faulHome').innerText = '{f_CPanel.tbFaultHome.Text}';
        document.getElementById('txt_faulGuest').innerText = '{f_CPanel.tbFaultGuest.Text}';
        document.getElementById('txt_timeoutTime').innerText = '{f_CPanel.GetTimeOutTime()}';
        document.getElementById('txt_nameHome').innerText = '{JsText(f_CPanel.tbNameHome.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_nameGuest').innerText = '{JsText(f_CPanel.tbNameGuest.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_extraText01').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra01.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('txt_extraText02').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra02.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('txt_chronometer').innerText = '{f_CPanel.tbChronometer.Text}'
        ";
            }
            else
            {
                script = $@"
        document.getElementById('pos_scoreHome').style.width = '82.2vw';
        document.getElementById('txt_scoreHome').innerText = '{f_CPanel.tbScoreHome.Text + cG.sScoreSeperator + f_CPanel.tbScoreGuest.Text}';
        document.getElementById('txt_scoreGuest').innerText = '';
        document.getElementById('txt_faulHome').innerText = '{f_CPanel.tbFaultHome.Text}';
        document.getElementById('txt_faulGuest').innerText = '{f_CPanel.tbFaultGuest.Text}';
        document.getElementById('txt_timeoutTime').innerText = '{f_CPanel.GetTimeOutTime()}';
        document.getElementById('txt_nameHome').innerText = '{JsText(f_CPanel.tbNameHome.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_nameGuest').innerText = '{JsText(f_CPanel.tbNameGuest.Text).Replace("\r\n", "\\n").Replace("\n", "\\n")}\n';
        document.getElementById('txt_extraText01').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra01.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('txt_extraText02').innerText = '{JsText(ConvertDT(f_CPanel.tbExtra02.Text)).Replace("\r\n", "\\n").Replace("\n", "\\n")}';
        document.getElementById('txt_chronometer').innerText = '{f_CPanel.tbChronometer.Text}'
        ";
            }
            return script;
        }

        /// <summary>
        /// As async void, this cannot be awaited; the 500 ms wait below lets the call return at
        /// once. For CK, the board is blanked through ExecuteJS_CK, whose load happens 500 ms
        /// later. CK_ReWriteHTML4Penalty is called right away, before that delayed load runs.
        /// </summary>
        public async void RefreshPenalty()
        {
            if (cG.sDisplayType == "CK")
            {
                ExecuteJS_CK(null, "loadHTML('dynamicHTML00','blank');");
                CK_ReWriteHTML4Penalty();
                return;
            }
            string script = String.Empty;
            // The other boards wait 500 ms before writing. The penalty marks then go into the name
            // fields as HTML, and the timeout and clock texts are cleared. The script always goes
            // to the board of the display type.
            await Task.Delay(500);
            // The penalty marks from tbfaulHome and tbfaulGuest go through ReplacePenaltyImages
            // into innerHTML. The tags it inserts quote their attributes with double quotes, so
            // they fit inside these single-quoted literals.
            script = $@"
                    document.getElementById('txt_scoreHome').innerText = '{f_CPanel.tbScoreHome.Text}';
                    document.getElementById('txt_scoreGuest').innerText = '{f_CPanel.tbScoreGuest.Text}';
                    document.getElementById('txt_nameHome').innerHTML = '{ReplacePenaltyImages(f_CPanel.tbfaulHome.Text)}';
                    document.getElementById('txt_nameGuest').innerHTML = '{ReplacePenaltyImages(f_CPanel.tbfaulGuest.Text)}';
                    document.getElementById('txt_timeoutTime').innerText = '';
                    document.getElementById('txt_chronometer').innerText = ''
                    ";
            // Any display type other than "Ad", including "St" and "Sp", writes to f_Board.
            if (cG.sDisplayType == "Ad") f_BoardAd.ExecuteJS(script);
            else f_Board.ExecuteJS(script);
        }

        /// <summary>
        /// Turns event tokens into icon tags, each file name ending with cG.iIconSize. With a size
        /// of 32, "[@]" becomes an img of common/images/EventsGoal_32.png under the application
        /// folder, passed through cRun.File2Uri. No token occurs inside another ("[!]" is not part
        /// of "[!@]"), so the order of replacements has no effect. Text outside the tokens is left
        /// as is.
        /// </summary>
        public string ReplaceEventsImages(string input)
        {
            input = input.Replace("[@]", "<img class=\"imgEvents\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/EventsGoal_" + cG.iIconSize + ".png")) + "\"/>");
            input = input.Replace("[!@]", "<img class=\"imgEvents\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/EventsOwnGoal_" + cG.iIconSize + ".png")) + "\"/>");
            input = input.Replace("[$]", "<img class=\"imgEvents\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/EventsPenaltyGoal_" + cG.iIconSize + ".png")) + "\"/>");
            input = input.Replace("[!$]", "<img class=\"imgEvents\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/EventsPenaltyMissed_" + cG.iIconSize + ".png")) + "\"/>");
            input = input.Replace("[!]", "<img class=\"imgEvents\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/EventsYellow_" + cG.iIconSize + ".png")) + "\"/>");
            input = input.Replace("[!#]", "<img class=\"imgEvents\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/EventsYellowRed_" + cG.iIconSize + ".png")) + "\"/>");
            input = input.Replace("[#]", "<img class=\"imgEvents\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/EventsRed_" + cG.iIconSize + ".png")) + "\"/>");

            return input;
        }

        public string ReplacePenaltyImages(string input)
        {
            // Spaces are escaped before the image tags are inserted. Doing it afterwards would
            // also turn the space inside each <img ...> tag into &nbsp; and break the markup.
            input = input.Replace(" ", "&nbsp;");
            // For example, "[O] [X]" becomes the PenOK image, then &nbsp;, then the PenNO image.
            // Other text keeps its characters, with spaces shown as &nbsp;.
            input = input.Replace("[O]", "<img class=\"imgPenalty\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/PenOK.png")) + "\"/>");
            input = input.Replace("[X]", "<img class=\"imgPenalty\" src=\"" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/PenNO.png")) + "\"/>");

            return input;
        }

        /// <summary>
        /// Expands [D], [Dn], [T] and [Tn] tokens in operator text. [D] is the short date in the
        /// current culture, [T] is HH:mm:ss, and n keeps only the first n characters. For example,
        /// at 14:07:32 "[T5]" gives "14:07". An n larger than the text returns the whole text.
        /// </summary>
        /// <summary>
        /// Text for a quoted JavaScript literal: its backslashes and apostrophes are escaped, so
        /// they cannot end the literal.
        /// </summary>
        private static string JsText(string text) => text.Replace("\\", "\\\\").Replace("'", "\\'");

        public static string ConvertDT(string input)
        {
            // Date and time are read once per call, so every token in one text shows the same
            // moment.
            string currentDate = DateTime.Now.ToShortDateString();
            string currentTime = DateTime.Now.ToString("HH:mm:ss");

            // Only an uppercase D or T counts, and the digits are optional. Other bracketed text,
            // such as "[X]", is left unchanged, and "[D0]" or "[T0]" gives an empty string.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\[(D|T)(\d*)\]");
            string result = regex.Replace(input, match =>
            {
                string type = match.Groups[1].Value;
                string digit = match.Groups[2].Value;

                if (type == "D")
                {
                    if (string.IsNullOrEmpty(digit))
                    {
                        return currentDate;
                    }
                    else
                    {
                        int length = int.Parse(digit);
                        return currentDate.Substring(0, Math.Min(length, currentDate.Length));
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(digit))
                    {
                        return currentTime;
                    }
                    else
                    {
                        int length = int.Parse(digit);
                        return currentTime.Substring(0, Math.Min(length, currentTime.Length));
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Shows the board for cG.sDisplayType and hides the others. Each call first stops media,
        /// hides the media board and quits the HTML board. St and Sp stop both the CK and Ad
        /// sources and their pulses. Ad stops only CK and sets the shared timerPulse from
        /// f_Ad.PulseStatus, and CK does the same the other way round. Any other display type gets
        /// only the common steps and the final resets.
        /// </summary>
        public void MainDisplayShow()
        {
            StopMedia();
            f_BoardMedia.Hide();
            f_BoardHtml.Quit();
            switch (cG.sDisplayType)
            {
                case "St":
                case "Sp":
                    f_CK.CKKill();
                    f_Ad.AdKill();
                    AdTimerPulseStop();
                    CKTimerPulseStop();
                    f_BoardAd.HideDisplay();
                    f_BoardCK.HideDisplay();
                    f_Board.Show();
                    f_Board.BringToFront();
                    break;
                case "Ad":
                    f_CK.CKKill();
                    CKTimerPulseStop();
                    f_Board.HideDisplay();
                    f_BoardCK.HideDisplay();
                    f_BoardAd.Show();
                    f_BoardAd.BringToFront();
                    timerPulse.Enabled = f_Ad.PulseStatus();
                    break;
                case "CK":
                    f_Board.HideDisplay();
                    f_Ad.AdKill();
                    AdTimerPulseStop();
                    f_BoardAd.HideDisplay();
                    f_BoardCK.Show();
                    f_BoardCK.BringToFront();
                    timerPulse.Enabled = f_CK.PulseStatus();
                    break;
            }
            // CurrentVideoPosition writes play times into btnMenu05, so its settings text is put
            // back; the intro form is hidden for every display type.
            btnMenu05.Text = sSettingsText;
            cG.f_Intro.Hide();
        }

        public void MainDisplayHide()
        {
            f_Board.HideDisplay();
        }

        /// <summary>
        /// Resets the player of the control form named by mediaSource, and any other value skips
        /// that step. mediaSource itself is kept, so PlayMedia still sees the same source
        /// afterwards.
        /// </summary>
        public void StopMedia()
        {
            switch(mediaSource)
            {
                case "frmCMediaPlayer":
                    f_CMediaPlayer.ResetMedia();
                    break;
                case "frmInfoShowPic":
                    f_CInfo.ResetMedia();
                    break;
            }

            f_BoardMedia.StopMedia();
            btnMenu05.Text = sSettingsText;
        }

        /// <summary>
        /// Plays MediaPath on f_BoardMedia for the given control form. When the source changes, the
        /// current media is stopped first and mediaSource is switched. cG.iVideoPlayed and
        /// cG.iStartPlaylist are saved before StopMedia and written back after it, so any change
        /// the stop makes to them is undone. With the same source, the path is only passed on.
        /// </summary>
        public void PlayMedia(string MediaPath, string Source)
        {
            int iTempVideoPlayed = 0;
            int iTempStartPlaylist = 0;
            if (mediaSource != Source)
            {
                iTempVideoPlayed = cG.iVideoPlayed;
                iTempStartPlaylist = cG.iStartPlaylist;
                StopMedia();
                mediaSource = Source;
                cG.iVideoPlayed = iTempVideoPlayed;
                cG.iStartPlaylist = iTempStartPlaylist;
            }            

            f_BoardMedia.PlayMedia(MediaPath);
        }

        public void PlayerPlaylistNext()
        {
            switch (mediaSource)
            {
                case "frmCMediaPlayer":
                    f_CMediaPlayer.PlayerPlaylistNext();
                    break;
                case "frmInfoShowPic":
                    f_CInfo.PlayerPlaylistNext();
                    break;
            }
        }

        /// <summary>
        /// Shows the play position on btnMenu05 and returns it. Text that TimeSpan can parse is
        /// shown as total minutes and two-digit seconds, so "01:05:09" gives "▶ 65:09". Other text
        /// is shown unchanged. The return value comes from a second read of the position, not from
        /// the parsed one.
        /// </summary>
        public string CurrentVideoPosition()
        {
            string videoPosition = f_BoardMedia.CurrentVideoPosition();
            if (TimeSpan.TryParse(videoPosition, out TimeSpan time))
            {
                int totalMinutes = (int)time.TotalMinutes;
                btnMenu05.Text = "▶ " + $"{totalMinutes}:{time.Seconds:D2}";
            }
            else
            {
                btnMenu05.Text = videoPosition;
            }
            return f_BoardMedia.CurrentVideoPosition();
        }

        public void VolumeIO(int iVolume)
        {
            // The volume is kept in cG as well as passed to the media board; ModeDisplay below
            // does the same for the display mode.
            cG.iMediaVolume = iVolume;
            f_BoardMedia.VolumeIO(iVolume);
        }

        public void ModeDisplay(string sMode)
        {
            cG.sMediaDisplayMode= sMode;
            f_BoardMedia.ModeDisplay(sMode);            
        }

        /// <summary>
        /// Opens the statistics form in pWorkArea. It does nothing while cG.bDownloadsOpen is set.
        /// If the info picture source was playing, the main board is shown again first.
        /// </summary>
        private void btnMenu03_Click(object sender, EventArgs e)
        {
            if (cG.bDownloadsOpen) return;
            MenusOlive();
            if (mediaSource == "frmInfoShowPic") MainDisplayShow();
            btnMenu03.BackColor = Color.FromArgb(37, 37, 37);

            // An open frmCStats is reused and resized to the work area. Otherwise f_CStats is
            // embedded as a child. TopLevel must be false before it is added to
            // pWorkArea.Controls, because WinForms refuses a top-level form as a child control.
            forms.frmCStats existingForm = Application.OpenForms.OfType<forms.frmCStats>().FirstOrDefault();
            if (existingForm != null)
            {
                existingForm.Activate();
                existingForm.BringToFront();
                existingForm.Width = pWorkArea.Width;
                existingForm.Height = pWorkArea.Height;
                existingForm.SetFocus();
            }
            else
            {
                f_CStats.TopLevel = false;
                f_CStats.Width = pWorkArea.Width;
                f_CStats.Height = pWorkArea.Height;
                pWorkArea.Controls.Add(f_CStats);
                f_CStats.Show();
                f_CStats.BringToFront();
                f_CStats.SetFocus();
            }
        }

        /// <summary>
        /// The clicked button's text picks the form: "Ad", "Sp" or "CK". Any other text only resets
        /// the menu colors and darkens btnMenu04. Each form follows the same reuse-or-embed steps
        /// as the statistics form, and ShowForm is called on the field in both cases.
        /// </summary>
        private void btnMenu04_Click(object sender, EventArgs e)
        {
            Form form = null;

            MenusOlive();
            if (mediaSource == "frmInfoShowPic") MainDisplayShow();

            btnMenu04.BackColor = Color.FromArgb(37, 37, 37);
            string text = ((Button)sender).Text;

            switch (text)
            {
                case "Ad":
                    form = Application.OpenForms.OfType<forms.frm_Ad>().FirstOrDefault();
                    if (form != null)
                    {
                        form.Activate();
                        form.BringToFront();
                        form.Width = pWorkArea.Width;
                        form.Height = pWorkArea.Height;
                        f_Ad.ShowForm();
                    }
                    else
                    {
                        f_Ad.TopLevel = false;
                        f_Ad.Width = pWorkArea.Width;
                        f_Ad.Height = pWorkArea.Height;
                        pWorkArea.Controls.Add(f_Ad);
                        f_Ad.ShowForm();
                    }
                    break;
                case "Sp":
                    form = Application.OpenForms.OfType<forms.frm_Sp>().FirstOrDefault();
                    if (form != null)
                    {
                        form.Activate();
                        form.BringToFront();
                        form.Width = pWorkArea.Width;
                        form.Height = pWorkArea.Height;
                        f_Sp.ShowForm();
                    }
                    else
                    {
                        f_Sp.TopLevel = false;
                        f_Sp.Width = pWorkArea.Width;
                        f_Sp.Height = pWorkArea.Height;
                        pWorkArea.Controls.Add(f_Sp);
                        f_Sp.ShowForm();
                    }
                    break;
                case "CK":
                    form = Application.OpenForms.OfType<forms.frm_CK>().FirstOrDefault();
                    if (form != null)
                    {
                        form.Activate();
                        form.BringToFront();
                        form.Width = pWorkArea.Width;
                        form.Height = pWorkArea.Height;
                        f_CK.ShowForm();
                    }
                    else
                    {
                        f_CK.TopLevel = false;
                        f_CK.Width = pWorkArea.Width;
                        f_CK.Height = pWorkArea.Height;
                        pWorkArea.Controls.Add(f_CK);
                        f_CK.ShowForm();
                    }
                    break;
            }
        }

        /// <summary>
        /// Each tick swaps btnMenu04's text between white and aqua, so the button blinks while
        /// timerPulse runs. A missing or disposed button ends the tick early.
        /// </summary>
        private void timerPulse_Tick(object sender, EventArgs e)
        {
            if (btnMenu04 == null || btnMenu04.IsDisposed) return;
            btnMenu04.ForeColor = (btnMenu04.ForeColor == Color.White) ? Color.Aqua : Color.White;
        }

        /// <summary>
        /// Stopping first resets the button color; then the Ad pulse starts and the shared timer is
        /// turned on. CKTimerPulseStart follows the same order for CK.
        /// </summary>
        public void AdTimerPulseStart(string start)
        {
            AdTimerPulseStop();
            f_Ad.AdTimerPulseStart(start);
            timerPulse.Enabled = true;
        }

        /// <summary>
        /// The shared timer stays on only if the CK form still reports a pulse, so stopping Ad does
        /// not stop a CK pulse. CKTimerPulseStop mirrors this with f_Ad.
        /// </summary>
        public void AdTimerPulseStop()
        {
            timerPulse.Enabled = f_CK.PulseStatus();
            f_Ad.AdTimerPulseStop();
            btnMenu04.ForeColor = Color.White;
        }

        public void CKTimerPulseStart(string start)
        {
            CKTimerPulseStop();
            f_CK.CKTimerPulseStart(start);
            timerPulse.Enabled = true;
        }

        public void CKTimerPulseStop()
        {
            timerPulse.Enabled = f_Ad.PulseStatus();
            f_CK.CKTimerPulseStop();
            btnMenu04.ForeColor = Color.White;
        }

        /// <summary>
        /// Uses the same reuse-or-embed steps as the other work area forms, with ShowForm called on
        /// the open form or on f_AI.
        /// </summary>
        public void ShowAI()
        {
            forms.frmAI existingForm = Application.OpenForms.OfType<forms.frmAI>().FirstOrDefault();
            if (existingForm != null)
            {
                // Form açıksa, tekrar açma. Sadece aktive et.
                existingForm.Activate();
                existingForm.BringToFront();
                existingForm.Width = pWorkArea.Width;
                existingForm.Height = pWorkArea.Height;
                existingForm.ShowForm();
            }
            else
            {
                // Form açık değilse, yeni formu aç.
                f_AI.TopLevel = false;
                f_AI.Width = pWorkArea.Width;
                f_AI.Height = pWorkArea.Height;
                pWorkArea.Controls.Add(f_AI);
                f_AI.ShowForm();
            }
        }

        /// <summary>
        /// Returns a list holding one dictionary, a snapshot of the board type, names, scores,
        /// clock text, running flag, period, extra texts and playlist start values. The extra texts
        /// are raw, with no ConvertDT expansion. cG.bIsRunning stays a bool, and the period and
        /// playlist values stay as stored in cG.
        /// </summary>
        public List<Dictionary<string, object>> RunningValues()
        {
            List<Dictionary<string, object>> sValues = new List<Dictionary<string, object>>();
            Dictionary<string, object> dictionary = new Dictionary<string, object>
            {
                { "BoardType", cG.sDisplayType },
                { "Home", f_CPanel.tbNameHome.Text },
                { "HomeScore", f_CPanel.tbScoreHome.Text },
                { "Guest", f_CPanel.tbNameGuest.Text },
                { "GuestScore", f_CPanel.tbScoreGuest.Text },
                {"Chronometer", f_CPanel.tbChronometer.Text },
                {"StatusChronometer", cG.bIsRunning },
                {"Period", cG.iPeriod },
                { "Extra01", f_CPanel.tbExtra01.Text },
                { "Extra02", f_CPanel.tbExtra02.Text },
                { "PlaylistStarted", cG.iStartPlaylist },
                { "AdPlaylistStarted", cG.iStartPlaylistAd }
            };
            sValues.Add(dictionary);
            return sValues;
        }

        /// <summary>
        /// Loads sPath into the HTML message form inside pWorkArea, either by reusing an open
        /// frmMessageHTML or by embedding f_MessageHTML. The form is shown before LoadPage is
        /// called.
        /// </summary>
        public void HTMLMessage(string sPath)
        {
            frmMessageHTML existingForm = Application.OpenForms.OfType<frmMessageHTML>().FirstOrDefault();
            if (existingForm != null)
            {
                // Form açıksa, tekrar açma. Sadece aktive et.
                existingForm.Activate();
                existingForm.BringToFront();
                existingForm.Width = pWorkArea.Width;
                existingForm.Height = pWorkArea.Height;
                existingForm.Show();
                existingForm.BringToFront();
                existingForm.LoadPage(sPath);
            }
            else
            {
                // Form açık değilse, yeni formu aç.
                f_MessageHTML.TopLevel = false;
                f_MessageHTML.Width = pWorkArea.Width;
                f_MessageHTML.Height = pWorkArea.Height;
                pWorkArea.Controls.Add(f_MessageHTML);
                f_MessageHTML.Show();
                f_MessageHTML.BringToFront();
                f_MessageHTML.LoadPage(sPath);
            }
        }

        /// <summary>
        /// Standard form disposal: the components container is released only when disposing is
        /// true, and then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

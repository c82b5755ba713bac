/*
 * Handles the control panel's events for the logo erase buttons, team text fields, main window
 * placement, the design preview, penalty-shot marks, an NDI sender toggle, foul counters, two
 * penalty grids and the timeout countdown. State is shared through cG members, through the cNDI
 * sender with NDIStatusTimer and isRed for its blinking button, and through iSavedTOH, iSavedTOG
 * and cSWTO for timeouts. The NDI status timer is stopped before the sender is disposed or
 * replaced, and the closing handler repeats that teardown. A timeout begins in picTOStart_Click,
 * which enables timeTimeout and timerFlick, and ends either there or in timeTimeout_Tick, both of
 * which restore the saved timeout counts. Penalty rows keep a PenaltyTimer in their Tag, and each
 * row removal is followed by KillAllPenaltyTimers and then RecreatePenaltyTimersFromGrid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using handBoard7.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.IO;
using System.Xml.Linq;

namespace handBoard7.forms
{
    public partial class frmCPanel
    {
        #region PICTURE DIALOG

        /// <summary>
        /// Clears the board logo in three steps: the picture shows the placeholder image, an empty
        /// LogoBoard value is written under SETTINGS/BOARD in start.xml, and the board is redrawn
        /// so it reflects the emptied setting.
        /// </summary>
        private void btnEraseLB_Click(object sender, EventArgs e)
        {
            SetFocus();
            picLogoBoard.BackgroundImage = cRun.GetImage("common/images/NotFound.png");
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoBoard", string.Empty);
            cRun.RedrawBoard();
        }
        /// <summary>
        /// Same sequence as btnEraseLB_Click, but for the guest logo and the LogoGuest key.
        /// </summary>
        private void btnEraseLG_Click(object sender, EventArgs e)
        {
            SetFocus();
            picLogoGuest.BackgroundImage = cRun.GetImage("common/images/NotFound.png");
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoGuest", string.Empty);
            cRun.RedrawBoard();
        }

        #endregion PICTURE DIALOG

        #region TEXTBOX 

        /// <summary>
        /// The body is empty, so the call from pCenterForm_MouseEnter with null arguments does
        /// nothing.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// All three erase buttons are hidden first, then only the one matching the focused picture
        /// box is shown, so at most one is ever visible. A sender that is not a PictureBox, or has
        /// a name not listed, leaves all three hidden.
        /// </summary>
        private void Image_Enter(object sender, EventArgs e)
        {
            btnEraseLH.Visible =
            btnEraseLG.Visible =
            btnEraseLB.Visible = false;

            if (sender is PictureBox pempe)
            {
                switch (pempe.Name)
                {
                    case "picLogoHome":
                        btnEraseLH.Visible = true;
                        break;
                    case "picLogoBoard":
                        btnEraseLB.Visible = true;
                        break;
                    case "picLogoGuest":
                        btnEraseLG.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// When cG.iPeriod is 5 this button clears tbfaulHome, the box that PenaltyGoals_Click
        /// fills with [O]/[X] marks, instead of the home name. Either way, focus moves to the
        /// cleared box and the button hides itself until something shows it again.
        /// </summary>
        private void btnErase_tbNameHome_Click(object sender, EventArgs e)
        {
            if (cG.iPeriod == 5)
            {
                tbfaulHome.Clear();
                tbfaulHome.Focus();
            }
            else
            {
                tbNameHome.Clear();
                tbNameHome.Focus();
            }
            btnErase_tbNameHome.Visible = false;
        }
        private void btnErase_tbExtra01_Click(object sender, EventArgs e)
        {
            tbExtra01.Clear();
            tbExtra01.Focus();
            btnErase_tbExtra01.Visible = false;

        }
        /// <summary>
        /// Guest mirror of btnErase_tbNameHome_Click, choosing between tbfaulGuest and tbNameGuest
        /// on the same cG.iPeriod == 5 test.
        /// </summary>
        private void btnErase_tbNameGuest_Click(object sender, EventArgs e)
        {
            if (cG.iPeriod == 5)
            {
                tbfaulGuest.Clear();
                tbfaulGuest.Focus();
            }
            else
            {
                tbNameGuest.Clear();
                tbNameGuest.Focus();
            }
            btnErase_tbNameGuest.Visible = false;
        }
        private void btnErase_tbExtra02_Click(object sender, EventArgs e)
        {
            tbExtra02.Clear();
            tbExtra02.Focus();
            btnErase_tbExtra02.Visible = false;
        }


        private void pCenterForm_MouseEnter(object sender, EventArgs e)
        {
            // panel'e mouse girince sanki TextBox'a geçiş yapılmış gibi yapsın
            TextBox_Enter(null, null);
        }

        /// <summary>
        /// Team names may use up to two lines; a third line turns the box black as a warning. For
        /// example, the text "A", new line, "B", new line, "C" has three lines and gives a black
        /// box, and deleting back to two lines restores the form's colour.
        /// </summary>
        private void tbNameHome_TextChanged(object sender, EventArgs e)
        {
            if (tbNameHome.Lines.Length > 2) { tbNameHome.BackColor = Color.Black; }
            else { tbNameHome.BackColor = this.BackColor; };
        }

        private void tbNameGuest_TextChanged(object sender, EventArgs e)
        {
            if (tbNameGuest.Lines.Length > 2) { tbNameGuest.BackColor = Color.Black; }
            else { tbNameGuest.BackColor = this.BackColor; };
        }
        /// <summary>
        /// The extra fields allow only one line, so any second line turns them black.
        /// </summary>
        private void tbExtra01_TextChanged(object sender, EventArgs e)
        {
            if (tbExtra01.Lines.Length > 1) { tbExtra01.BackColor = Color.Black; }
            else { tbExtra01.BackColor = this.BackColor; };
        }
        private void tbExtra02_TextChanged(object sender, EventArgs e)
        {
            if (tbExtra02.Lines.Length > 1) { tbExtra02.BackColor = Color.Black; }
            else { tbExtra02.BackColor = this.BackColor; };
        }
        #endregion TEXTBOX


        #region style and storage

        /// <summary>
        /// Restores the main form to 640 by 480 and docks it to the bottom-right of its screen's
        /// working area. The size is set before the location because the location is computed from
        /// Width and Height. For a working area whose right is 1920 and bottom is 1040, the form
        /// lands at (1280, 560).
        /// </summary>
        private void btnTopMost_Click(object sender, EventArgs e)
        {
            cG.f_MAIN.WindowState = FormWindowState.Normal;
            cG.f_MAIN.Height = 480;
            cG.f_MAIN.Width = 640;
            Rectangle rect = Screen.GetWorkingArea(cG.f_MAIN);
            cG.f_MAIN.Location = new Point(rect.Right - cG.f_MAIN.Width, rect.Bottom - cG.f_MAIN.Height);
        }

        /// <summary>
        /// Double-clicking the panel does exactly what btnTopMost_Click does.
        /// </summary>
        private void frmCPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            cG.f_MAIN.WindowState = FormWindowState.Normal;
            cG.f_MAIN.Height = 480;
            cG.f_MAIN.Width = 640;
            Rectangle rect = Screen.GetWorkingArea(cG.f_MAIN);
            cG.f_MAIN.Location = new Point(rect.Right - cG.f_MAIN.Width, rect.Bottom - cG.f_MAIN.Height);
        }


        /// <summary>
        /// Allows only one design preview at a time: every open frmPreviewDesign is closed, and
        /// then a new one is placed relative to the storage button.
        /// </summary>
        private void btnStorage_Click(object sender, EventArgs e)
        {
            // 1. Açık olan tüm PreviewDesign formlarını bul ve kapat
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                // The loop counts down so the indexes stay valid while Close removes forms from
                // Application.OpenForms.
                Form f = Application.OpenForms[i];
                if (f is frmPreviewDesign)
                {
                    f.Close();
                }
            }

            // 2. Tıklanan butonun ekran koordinatlarını al
            Point buttonLocation = btnStorage.PointToScreen(Point.Empty);

            // 3. Yeni design formunu oluştur
            frmPreviewDesign frmDesign = new frmPreviewDesign();

            // 4. Formun konumu manuel olarak belirlenecekse:
            frmDesign.StartPosition = FormStartPosition.Manual;

            // The offset is taken from the button's top-left corner on screen. A button at (100,
            // 700) puts the preview at (148, 580), which is 48 pixels right and 120 pixels up.
            frmDesign.Location = new Point(buttonLocation.X + 48, buttonLocation.Y - 120);

            // 5. Formu göster
            frmDesign.ShowForm();
        }

        private void btnIcon06_Click(object sender, EventArgs e)
        {
            cG.f_MAIN.ShowAI();
        }

        private void btnIcon05_Click(object sender, EventArgs e)
        {
            cG.f_MAIN.OpenLanguage("Language");
        }
        #endregion style and storage

        /// <summary>
        /// The button name picks both the target box and the mark: the OK buttons add "[O]", the NO
        /// buttons add "[X]", and any other sender returns without changes.
        /// </summary>
        private void PenaltyGoals_Click(object sender, EventArgs e)
        {
            string tag = ((Button)sender).Name; // Hangi butona basıldığını belirle
            TextBox txt = null;
            string punctuation = "";

            // Hedef TextBox ve punctuation belirle
            switch (tag)
            {
                case "btnHomeOK":
                    txt = tbfaulHome;
                    punctuation = "[O]";
                    break;
                case "btnGuestOK":
                    txt = tbfaulGuest;
                    punctuation = "[O]";
                    break;
                case "btnHomeNO":
                    txt = tbfaulHome;
                    punctuation = "[X]";
                    break;
                case "btnGuestNO":
                    txt = tbfaulGuest;
                    punctuation = "[X]";
                    break;
                default:
                    return;
            }

            // Existing text is reduced to brackets, commas, X/O letters and spaces, split on
            // spaces with empty pieces dropped, and the new mark is appended. Only the last five
            // tokens are written back. For example, "[O] [X] [O] [O] [X]" plus an OK becomes "[X]
            // [O] [O] [X] [O]", and "[O] z [X]" is first cleaned to "[O] [X]".
            if (txt != null)
            {
                // Sadece izinli karakterleri al
                string filteredText = new string(txt.Text
                    .Where(c => "[],XxOo ".Contains(c))
                    .ToArray());

                // Boşluklara göre parçalara ayır
                List<string> parts = filteredText.Trim().Split(' ')
                    .Where(s => !string.IsNullOrEmpty(s))
                    .ToList();

                // Yeni puantı ekle
                parts.Add(punctuation);

                // Son 5’i al
                List<string> last5 = parts.Skip(Math.Max(0, parts.Count - 5)).ToList();

                // TextBox'a yaz
                txt.Text = string.Join(" ", last5);
            }
        }



        private void btnShow_Click(object sender, EventArgs e)
        {
            cG.f_MAIN.RefreshPenalty();

        }

        private void btnIcon04_Click(object sender, EventArgs e)
        {
            cG.f_MAIN.OpenRemote();
        }


        /// <summary>
        /// Toggles the NDI sender. The sender name comes from SETTINGS/NDI/SenderName in start.xml,
        /// and "Hb7_NDI" is used when that value is empty. A running sender is torn down and the
        /// button goes dark grey. Otherwise, a new cNDISender is built from cG.iLeft, iTop, iWidth
        /// and iHeight, started, and its blinking status timer begins.
        /// </summary>
        private void btnNDICamera_Click(object sender, EventArgs e)
        {
            string senderName = cRun.ReadXML("start.xml", "SETTINGS", "NDI", "SenderName");
            if (string.IsNullOrEmpty(senderName)) senderName = "Hb7_NDI";
            if (cNDI != null && cNDI.IsRunning)
            {
                // The status timer is released first so no more blink updates are queued for a
                // sender that is being stopped and nulled.
                StopNDITimer();                                    // timer'ı bırak
                cNDI.Stop();                                       // önce durdur
                cNDI.Dispose();
                cNDI = null;

                btnNDICamera.BackColor = Color.FromArgb(37, 37, 37);
                btnNDICamera.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
                Console.WriteLine("NDI Camera stopped.");
            }
            else
            {
                // A sender that is there but no longer running goes, with its status timer.
                StopNDITimer();
                // A sender that exists but is not running is disposed before being replaced. The
                // null-conditional handles the first click, when no sender exists yet.
                cNDI?.Dispose();
                cNDI = new cNDISender(
                    senderName,
                    cG.iLeft,
                    cG.iTop,
                    cG.iWidth,
                    cG.iHeight,
                    60,
                    false
                );

                cNDI.Start();
                // StartNDITimer assigns a fresh timer without stopping the previous one, so the
                // StopNDITimer call above must come first.
                StartNDITimer();
                btnNDICamera.BackColor = Color.FromArgb(200, 0, 0);
                btnNDICamera.FlatAppearance.BorderColor = Color.FromArgb(255, 0, 0);
                Console.WriteLine("NDI Camera started.");
            }
        }
        /// <summary>
        /// Runs a one-second System.Timers.Timer whose Elapsed fires on a pool thread. The handler
        /// marshals to the UI thread with BeginInvoke, and each tick flips isRed, so the button
        /// alternates between red and dark grey. One blink cycle and each FPS line therefore take
        /// two seconds.
        /// </summary>
        private void StartNDITimer()
        {
            NDIStatusTimer = new System.Timers.Timer(1000); // 1 saniye
            NDIStatusTimer.Elapsed += (s, e) =>
            {
                if (btnNDICamera.InvokeRequired)
                {
                    btnNDICamera.BeginInvoke((MethodInvoker)(() =>
                    {
                        isRed = !isRed;
                        if (isRed)
                        {
                            btnNDICamera.BackColor = Color.FromArgb(200, 0, 0);
                            btnNDICamera.FlatAppearance.BorderColor = Color.FromArgb(255, 0, 0);
                            // cNDI may be nulled between the tick and the delegate running, and
                            // the null-conditional then leaves the FPS value empty in the printed
                            // line.
                            Console.WriteLine($"NDI FPS : {cNDI?.GetCurrentFps():F2}");
                        }
                        else
                        {
                            btnNDICamera.BackColor = Color.FromArgb(37, 37, 37);
                            btnNDICamera.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
                        }
                    }));
                }
            };
            NDIStatusTimer.AutoReset = true;
            NDIStatusTimer.Start();
        }
        /// <summary>
        /// Stops, disposes and nulls the timer. With no timer present, the call does nothing, so
        /// callers can invoke it unconditionally, including more than once.
        /// </summary>
        private void StopNDITimer()
        {
            if (NDIStatusTimer != null)
            {
                NDIStatusTimer.Stop();
                NDIStatusTimer.Dispose();
                NDIStatusTimer = null;
            }
        }

        /// <summary>
        /// Teardown on close releases keys held by GlobalKeyHook, stops the status timer, stops the
        /// sender if running, disposes and nulls it, and resets the button colours. Each step has
        /// its own try so one failure does not skip the rest; the outer catch mainly covers
        /// ReleaseAll.
        /// </summary>
        private void frmCPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalKeyHook.Instance.ReleaseAll();

                try { StopNDITimer(); } catch { }

                if (cNDI != null)
                {
                    if (cNDI.IsRunning)
                    {
                        try { cNDI.Stop(); } catch { }
                    }
                    try { cNDI.Dispose(); } catch { }
                    cNDI = null; // referansı hemen bırak
                }

                try
                {
                    // During closing the button may already be disposed, so its colours are only
                    // touched while it still exists.
                    if (btnNDICamera != null && !btnNDICamera.IsDisposed)
                    {
                        btnNDICamera.BackColor = Color.FromArgb(37, 37, 37);
                        btnNDICamera.FlatAppearance.BorderColor = Color.FromArgb(37, 37, 37);
                    }
                }
                catch { }

                Console.WriteLine("NDI Camera/SRT Stream safely stopped on form close.");
            }
            catch
            {
                Console.WriteLine("Error during form close cleanup, but ignored.");
            }
        }
        #region FOULS
        /// <summary>
        /// Raises the guest foul count. Non-numeric text counts as 0, so "abc" becomes 1. When
        /// cG.bIsRunning is true, picStop_Click is also invoked, so adding a foul stops the running
        /// clock. Focus then goes to picLogoBoard.
        /// </summary>
        private void picUpGuestFault_Click(object sender, EventArgs e)
        {
            SetFocus();
            int fault;
            if (!int.TryParse(tbFaultGuest.Text, out fault))
            {
                fault = 0; // dönüşüm başarısızsa 0 al
            }
            fault++;     // artır
            if (cG.bIsRunning) picStop_Click(null, null);

            tbFaultGuest.Text = fault.ToString();
            picLogoBoard.Focus();
        }
        /// <summary>
        /// Lowers the guest foul count, clamped at 0, so "0" stays 0 and "3" becomes 2. Unlike the
        /// increment, this does not touch the running clock.
        /// </summary>
        private void picDownGuestFault_Click(object sender, EventArgs e)
        {
            SetFocus();
            int fault;
            if (!int.TryParse(tbFaultGuest.Text, out fault))
            {
                fault = 0;
            }

            fault--;
            if (fault < 0) fault = 0;
            tbFaultGuest.Text = fault.ToString();
            picLogoBoard.Focus();
        }
        /// <summary>
        /// The home handler proceeds only if cG.sSb_Path or cG.sCp_Path equals "/"; when both
        /// differ, cRun.Required is called and the count is unchanged. The guest foul handlers
        /// above do not check these paths.
        /// </summary>
        private void picUpHomeFault_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (cG.sSb_Path != "/" && cG.sCp_Path != "/")
            {
                cRun.Required();
                return;
            }

            int fault;
            if (!int.TryParse(tbFaultHome.Text, out fault))
            {
                fault = 0; // dönüşüm başarısızsa 0 al
            }

            fault++;     // artır
            if (cG.bIsRunning) picStop_Click(null, null);

            tbFaultHome.Text = fault.ToString();
            picLogoBoard.Focus();
        }
        /// <summary>
        /// Uses the same path gate as picUpHomeFault_Click, then decrements with the same clamp at
        /// 0.
        /// </summary>
        private void picDownHomeFault_Click(object sender, EventArgs e)
        {
            SetFocus();
            if (cG.sSb_Path != "/" && cG.sCp_Path != "/")
            {
                cRun.Required();
                return;
            }
            int fault;
            if (!int.TryParse(tbFaultHome.Text, out fault))
            {
                fault = 0; // dönüşüm başarısızsa 0 al
            }

            fault--;     // azalt

            if (fault < 0) fault = 0; // eksiye düşerse 0 yap
            tbFaultHome.Text = fault.ToString();
            picLogoBoard.Focus();
        }
        #endregion FOULS

        /// <summary>
        /// Adds a home penalty row. The duration in seconds comes from the clicked button's Tag,
        /// and a missing or non-numeric Tag leaves it at 0. The player number comes from
        /// tbHomePenalty, which cmbHomePenalty_SelectedIndexChanged can fill.
        /// </summary>
        private void btnHomePenalty_Click(object sender, EventArgs e)
        {
            picLogoBoard.Focus();

            Button btn = sender as Button;
            if (btn == null) return;

            int seconds = 0;
            int.TryParse(btn.Tag != null ? btn.Tag.ToString() : "0", out seconds);

            int row = dgvPH.Rows.Add();

            dgvPH.Rows[row].Cells["colNumH"].Value = tbHomePenalty.Text.Trim();
            // The display column gets the formatted text, while colStartH and colPenaltyH both
            // begin with the raw seconds. DgvP_CellEndEdit later rewrites only colPenaltyH.
            dgvPH.Rows[row].Cells["colTimeH"].Value = cRun.SecondsToMMSS(seconds); // ✦ başlangıç görünümü
            dgvPH.Rows[row].Cells["colCancelH"].Value = Resources.penNO16;
            dgvPH.Rows[row].Cells["colStartH"].Value = seconds;     // ✦ gerçek başlangıç
            dgvPH.Rows[row].Cells["colPenaltyH"].Value = seconds;   // ✦ çalışan süre

            PenaltyTimer t = new PenaltyTimer();
            // A new PenaltyTimer starts only while cG.bIsRunning is true and the zero-based row
            // index is at most cG.iPlayersInPenaltyMax; otherwise it stays idle in the row's Tag.
            // With a maximum of 1, rows 0 and 1 start and row 2 waits.
            if (cG.bIsRunning && row <= cG.iPlayersInPenaltyMax) t.Start(seconds);
            dgvPH.Rows[row].Tag = t;

            Console.WriteLine($"AddPenaltyRow -> row={row}, num={dgvPH.Rows[row].Cells["colNumH"].Value}, startSec={seconds}");
        }

        /// <summary>
        /// Guest mirror of btnHomePenalty_Click, using dgvPG, tbGuestPenalty and the G-suffixed
        /// columns, with the same start rule.
        /// </summary>
        private void btnGuestPenalty_Click(object sender, EventArgs e)
        {
            picLogoBoard.Focus();
            Button btn = sender as Button;
            if (btn == null) return;

            int seconds = 0;
            int.TryParse(btn.Tag != null ? btn.Tag.ToString() : "0", out seconds);

            int row = dgvPG.Rows.Add();

            dgvPG.Rows[row].Cells["colNumG"].Value = tbGuestPenalty.Text.Trim();
            dgvPG.Rows[row].Cells["colTimeG"].Value = cRun.SecondsToMMSS(seconds); // ✦ başlangıç görünümü
            dgvPG.Rows[row].Cells["colCancelG"].Value = Resources.penNO16;
            dgvPG.Rows[row].Cells["colStartG"].Value = seconds;     // ✦ gerçek başlangıç
            dgvPG.Rows[row].Cells["colPenaltyG"].Value = seconds;   // ✦ çalışan süre

            PenaltyTimer t = new PenaltyTimer();
            if (cG.bIsRunning && row <= cG.iPlayersInPenaltyMax)
                t.Start(seconds);
            dgvPG.Rows[row].Tag = t;

            Console.WriteLine($"AddPenaltyRow(GUEST) -> row={row}, num={dgvPG.Rows[row].Cells["colNumG"].Value}, startSec={seconds}");
        }
        /// <summary>
        /// The hand cursor appears only over cancel-column cells. Header cells, which have index
        /// -1, are ignored, and leaving any cell restores the default cursor.
        /// </summary>
        private void dgvPH_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvPH.Columns[e.ColumnIndex].Name == "colCancelH")
                {
                    dgvPH.Cursor = Cursors.Hand;
                }
            }
        }

        private void dgvPH_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            dgvPH.Cursor = Cursors.Default;
        }

        private void dgvPG_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (dgvPG.Columns[e.ColumnIndex].Name == "colCancelG")
                {
                    dgvPG.Cursor = Cursors.Hand;
                }
            }
        }
        private void dgvPG_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            dgvPG.Cursor = Cursors.Default;
        }



        // Home: colCancelH hücresine tıklanınca satırı sil
        private void dgvPH_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Removes a home row when its cancel image is clicked. Headers, other columns and the
            // new-row placeholder are ignored. The row is removed before the two timer calls, so
            // both of them see the grid without it.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Sadece colCancelH kolonunda tıklayınca satır silsin
            DataGridViewColumn col = dgvPH.Columns[e.ColumnIndex];
            if (col == null || col.Name != "colCancelH") return;

            DataGridViewRow row = dgvPH.Rows[e.RowIndex];
            if (row == null || row.IsNewRow) return;

            // Satırı sil
            dgvPH.Rows.RemoveAt(e.RowIndex);
            Console.WriteLine("Penalty row removed by click -> row " + e.RowIndex);
            KillAllPenaltyTimers(dgvPH);
            RecreatePenaltyTimersFromGrid(dgvPH);  // yeniden

        }

        // Guest: colCancelG hücresine tıklanınca satırı sil
        private void dgvPG_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Guest mirror of dgvPH_CellContentClick for the colCancelG column.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Sadece colCancelG kolonunda tıklayınca satır silsin
            DataGridViewColumn col = dgvPG.Columns[e.ColumnIndex];
            if (col == null || col.Name != "colCancelG") return;

            DataGridViewRow row = dgvPG.Rows[e.RowIndex];
            if (row == null || row.IsNewRow) return;

            // Satırı sil
            dgvPG.Rows.RemoveAt(e.RowIndex);
            Console.WriteLine("Penalty row removed by click -> row " + e.RowIndex);
            KillAllPenaltyTimers(dgvPG);
            RecreatePenaltyTimersFromGrid(dgvPG);  // yeniden
        }
        /// <summary>
        /// Removes the top row of the given grid, but only while cG.bIsRunning is true; an empty
        /// grid does nothing. After the removal, the grid's timers are killed and recreated, and
        /// PlaySound(4, true) is played.
        /// </summary>
        private void RemoveFirstPenaltyRow(DataGridView dgv)
        {
            if (!cG.bIsRunning) return;

            if (dgv.Rows.Count > 0)
            {
                // İlk satırı sil
                dgv.Rows.RemoveAt(0);
                KillAllPenaltyTimers(dgv);
                RecreatePenaltyTimersFromGrid(dgv);  // yeniden

                PlaySound(4, true);
                Console.WriteLine("Penalty row removed programmatically -> row 0");
            }
        }

        private void btnDDLOpenHome_Click(object sender, EventArgs e)
        {
            cmbHomePenalty.DroppedDown = true;
        }

        private void btnDDLGuestHome_Click(object sender, EventArgs e)
        {
            cmbGuestPenalty.DroppedDown = true;
        }
        /// <summary>
        /// Copies the chosen entry into tbHomePenalty, which btnHomePenalty_Click reads as the
        /// player number. A cleared selection (null) leaves the text alone.
        /// </summary>
        private void cmbHomePenalty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbHomePenalty.SelectedItem != null)
            {
                tbHomePenalty.Text = cmbHomePenalty.SelectedItem.ToString();
            }
        }

        private void cmbGuestPenalty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbGuestPenalty.SelectedItem != null)
            {
                tbGuestPenalty.Text = cmbGuestPenalty.SelectedItem.ToString();
            }
        }

        #region Timeout
        /// <summary>
        /// SelectAll is queued with BeginInvoke so it runs after the current Enter handling
        /// finishes, instead of being undone by the focus change still in progress.
        /// </summary>
        private void TextBox_SelectAllOnEnter(object sender, EventArgs e)
        {
            if (sender is TextBox tb)
            {
                tb.BeginInvoke((Action)(() => tb.SelectAll()));
            }
        }
        /// <summary>
        /// The first home label toggles the count between 0 and 1, the second sets it to 2, and the
        /// third sets it to 3. From 3, clicking the first label gives 1, and clicking it again
        /// gives 0. The labels and the board are then repainted.
        /// </summary>
        private void lblTOH_Click(object sender, EventArgs e)
        {
            if (sender == lblTOH_01) cG.iTOH = cG.iTOH == 1 ? 0 : 1;
            else if (sender == lblTOH_02) cG.iTOH = 2;
            else if (sender == lblTOH_03) cG.iTOH = 3;
            UpdateTimeouts();
            cRun.RedrawBoard();
        }
        /// <summary>
        /// Guest mirror of lblTOH_Click for cG.iTOG.
        /// </summary>
        private void lblTOG_Click(object sender, EventArgs e)
        {
            if (sender == lblTOG_01) cG.iTOG = cG.iTOG == 1 ? 0 : 1;
            else if (sender == lblTOG_02) cG.iTOG = 2;
            else if (sender == lblTOG_03) cG.iTOG = 3;
            UpdateTimeouts();
            cRun.RedrawBoard();
        }


        /// <summary>
        /// Paints both teams' timeout labels from cG.iTOH and cG.iTOG, using a dark red for unused
        /// timeouts and bright red for used ones.
        /// </summary>
        private void UpdateTimeouts()
        {
            // Renkleri burada bir kez tanımla
            Color offColor = Color.FromArgb(48, 0, 0);       // Kapalı durum
            Color onColor = Color.FromArgb(255, 0, 0);       // Açık durum

            UpdateTimeoutGroup(cG.iTOH, lblTOH_01, lblTOH_02, lblTOH_03, offColor, onColor);
            UpdateTimeoutGroup(cG.iTOG, lblTOG_01, lblTOG_02, lblTOG_03, offColor, onColor);
        }

        /// <summary>
        /// Lights labels 1 to count and leaves the rest dark. A count of 2 lights lbl1 and lbl2, a
        /// count of 0 or below lights none, and any count above 3 lights all three.
        /// </summary>
        private void UpdateTimeoutGroup(int count, Label lbl1, Label lbl2, Label lbl3, Color offColor, Color onColor)
        {
            // Hepsini kapat
            lbl1.BackColor = offColor;
            lbl2.BackColor = offColor;
            lbl3.BackColor = offColor;

            if (count >= 1) lbl1.BackColor = onColor;
            if (count >= 2) lbl2.BackColor = onColor;
            if (count >= 3) lbl3.BackColor = onColor;
        }

        /// <summary>
        /// Start/stop toggle shared by picTOStartH and picTOStartG. While a timeout runs, a click
        /// ends it and restores the normal controls and the default duration from start.xml.
        /// Otherwise, a click uses up one timeout for that team, capped at 3, and starts cSWTO. At
        /// the end, cG.bIsRunningTO is set to mirror cSWTO.
        /// </summary>
        private void picTOStart_Click(object sender, EventArgs e)
        {
            var pic = (PictureBox)sender;
            SetFocus();

            if (cSWTO.IsRunning)
            {
                cSWTO.Stop();

                // The saved counts are restored because timerFlick alternates the live count
                // between the saved value and one less, so stopping mid-blink could otherwise
                // leave it one short.
                cG.iTOG = iSavedTOG;
                cG.iTOH = iSavedTOH;
                UpdateTimeouts();
                cRun.RedrawBoard();

                tbTO.ForeColor = Color.WhiteSmoke;

                picStart.Enabled = true;
                picStart.BackgroundImage = Resources.PlayMD;
                picStop.Enabled = true;
                picStop.BackgroundImage = Resources.StopMD;

                timeTimeout.Enabled = timerFlick.Enabled = false;
                pic.Image = Resources.Play15;
                picTOStartH.Visible = true;
                picTOStartG.Visible = true;

                tbTO.Text = cRun.ReadXML("start.xml", "SETTINGS", "PERIOD", "Timeout");
            }
            else
            {
                if (pic == picTOStartH)
                {
                    cG.iTOH++;
                    if (cG.iTOH > 3) cG.iTOH = 3;
                }
                else
                {
                    cG.iTOG++;
                    if (cG.iTOG > 3) cG.iTOG = 3;
                }

                // ✔ Güvenli sayı dönüşümü
                int seconds = int.TryParse(tbTO.Text, out var v) ? v : 0;

                // The seconds come from tbTO, and non-numeric text gives 0. If cSWTO is not
                // running after Start, the icons stay as they are but both timers are still
                // enabled, and the first timeTimeout tick then resets the buttons and the text.
                cSWTO.Start(seconds);
                cRun.RedrawBoard();

                // The counts are saved after the increment, so timerFlick blinks between the new
                // count and one less. For example, a home count going from 1 to 2 flashes 2, 1, 2.
                iSavedTOG = cG.iTOG;
                iSavedTOH = cG.iTOH;

                tbTO.ForeColor = Color.Red;

                // The main clock's start and stop buttons are disabled and greyed for the length
                // of the timeout; SafeResetTOButtons or the stop branch re-enable them.
                picStart.Enabled = false;
                picStart.BackgroundImage = Resources.PlayMDGray;
                picStop.Enabled = false;
                picStop.BackgroundImage = Resources.StopMDGray;

                if (cSWTO.IsRunning)
                {
                    pic.Image = Resources.Stop15;

                    if (pic == picTOStartH)
                    {
                        // Only the team that called the timeout keeps a visible button, and
                        // timerFlick uses that visibility to decide which team's labels blink.
                        picTOStartG.Visible = false;
                        Console.WriteLine("Home TO başlatıldı: " + tbTO.Text);
                    }
                    else
                    {
                        picTOStartH.Visible = false;

                        Console.WriteLine("Guest TO başlatıldı: " + tbTO.Text);
                    }
                }

                timeTimeout.Enabled = timerFlick.Enabled = true;
                // Calling the flick once immediately makes the first blink happen without waiting
                // one interval.
                timerFlick_Tick(null, null);
            }
            cG.bIsRunningTO = cSWTO.IsRunning;
        }

        // Kalan süreyi gösterme
        private void timeTimeout_Tick(object sender, EventArgs e)
        {
            // Each tick shows the remaining seconds, with negative values clamped to 0. At zero,
            // the timeout ends as a manual stop would, followed by PlaySound(3, false). A missing
            // or stopped cSWTO, or any exception, also disables both timers and restores the
            // buttons and the default text. The finally block always keeps cG.bIsRunningTO in line
            // with cSWTO.
            try
            {
                // Hiç güvenme: cSWTO null olabilir veya başlatılmamış olabilir.
                if (cSWTO == null || !cSWTO.IsRunning)
                {
                    timeTimeout.Enabled = timerFlick.Enabled = false;
                    SafeResetTOButtons();
                    tbTO.Text = SafeReadDefaultTimeout();
                    return;
                }

                int changingValue = cSWTO.GetRemainingSeconds();
                if (changingValue < 0) changingValue = 0; // safety
                tbTO.Text = changingValue.ToString();

                if (changingValue == 0)
                {
                    cSWTO.Stop();

                    cG.iTOG = iSavedTOG;
                    cG.iTOH = iSavedTOH;
                    UpdateTimeouts();
                    cRun.RedrawBoard();

                    tbTO.ForeColor = Color.WhiteSmoke;
                    timeTimeout.Enabled = timerFlick.Enabled = false;

                    SafeResetTOButtons();
                    tbTO.Text = SafeReadDefaultTimeout();

                    PlaySound(3, false);
                }
            }
            catch (Exception ex)
            {
                // Bir şey beklenmedik olursa UI kilitlenmesin diye tüm çalışmayı kapat
                timeTimeout.Enabled = timerFlick.Enabled = false;
                SafeResetTOButtons();
                tbTO.Text = SafeReadDefaultTimeout();
                Console.WriteLine("timeTimeout_Tick error: " + ex.Message);
            }
            finally { cG.bIsRunningTO = cSWTO != null && cSWTO.IsRunning; }
        }

        // Helper: Buton görünür hale getir
        private void SafeResetTOButtons()
        {
            // Returns both team buttons to the play icon and makes them visible, then re-enables
            // the main start and stop buttons. Any error here is swallowed so the tick or stop
            // path still finishes.
            try
            {
                if (picTOStartH != null)
                {
                    picTOStartH.Image = Properties.Resources.Play15;
                    picTOStartH.Visible = true;
                }
                if (picTOStartG != null)
                {
                    picTOStartG.Image = Properties.Resources.Play15;
                    picTOStartG.Visible = true;
                }

                picStart.Enabled = true;
                picStart.BackgroundImage = Properties.Resources.PlayMD;
                picStop.Enabled = true;
                picStop.BackgroundImage = Properties.Resources.StopMD;
            }
            catch { /* Görsel hataları sessizce yut */ }
        }

        // Helper: XML’den default timeout oku, yoksa "0"
        private string SafeReadDefaultTimeout()
        {
            // Turns the configured default timeout into whole seconds as text. A blank value gives
            // "0", and a non-negative integer is returned normalised, so "045" becomes "45".
            // Otherwise TimeSpan parsing is tried: "00:00:45" gives "45", but "1:30" is read as
            // hours and minutes and gives "5400". Negative or unparsable values give "0".
            try
            {
                string raw = cRun.ReadXML("start.xml", "SETTINGS", "PERIOD", "Timeout");
                if (string.IsNullOrWhiteSpace(raw)) return "0";

                // Saf saniye bekliyoruz; değilse ayrıştırmayı dene
                if (int.TryParse(raw, out int secs) && secs >= 0) return secs.ToString();
                // Olası "00:00:45" biçimini de dene
                if (TimeSpan.TryParse(raw, out var ts) && ts >= TimeSpan.Zero) return ((int)ts.TotalSeconds).ToString();

                return "0";
            }
            catch
            {
                return "0";
            }
        }


        // Timeout durumundaysa tbTO, değilse tbPeriod değerini döndürür.
        public string GetTimeOutTime()
        {
            // When no timeout is running, the result is empty if cG.iCumulativeTime is 1 or
            // cG.iPeriod is 5, and otherwise tbPeriod's text; during a timeout it is tbTO's text.
            // The single | evaluates both comparisons, which gives the same result as ||.
            if (!cG.bIsRunningTO)
            {
                if (cG.iCumulativeTime == 1 | cG.iPeriod == 5)
                {
                    return string.Empty;
                }
                else
                {
                    return tbPeriod.Text;
                }
            }
            else
            {
                return tbTO.Text; // timeout zamanı
            }
        }

        /// <summary>
        /// For each team whose start button is visible and whose saved count is above 0, the live
        /// count switches between the saved value and one less on each tick, so a saved 2 shows 1,
        /// 2, 1 and so on. Only the labels are repainted here; the board is not redrawn.
        /// </summary>
        private void timerFlick_Tick(object sender, EventArgs e)
        {
            // TO Home
            if (picTOStartH != null && picTOStartH.Visible && iSavedTOH > 0)
            {
                if (cG.iTOH == iSavedTOH)
                    cG.iTOH = Math.Max(0, iSavedTOH - 1);
                else
                    cG.iTOH = iSavedTOH;
            }

            // TO Guest
            if (picTOStartG != null && picTOStartG.Visible && iSavedTOG > 0)
            {
                if (cG.iTOG == iSavedTOG)
                    cG.iTOG = Math.Max(0, iSavedTOG - 1);
                else
                    cG.iTOG = iSavedTOG;
            }

            UpdateTimeouts();
        }

        #endregion Timeout


        /// <summary>
        /// Removing each validation and end-edit handler before adding it keeps exactly one
        /// subscription even if this method runs more than once. Both double-click events go to the
        /// same handler.
        /// </summary>
        private void WirePenaltyGrids()
        {
            // validasyon ve düzenleme sonu
            dgvPH.CellValidating -= DgvP_CellValidating; dgvPH.CellValidating += DgvP_CellValidating;
            dgvPH.CellEndEdit -= DgvP_CellEndEdit; dgvPH.CellEndEdit += DgvP_CellEndEdit;

            dgvPG.CellValidating -= DgvP_CellValidating; dgvPG.CellValidating += DgvP_CellValidating;
            dgvPG.CellEndEdit -= DgvP_CellEndEdit; dgvPG.CellEndEdit += DgvP_CellEndEdit;

            // ✦ Çift tık ile düzenlemeye geç
            dgvPH.CellDoubleClick += dgvP_CellDoubleClick;
            dgvPG.CellDoubleClick += dgvP_CellDoubleClick;
            dgvPH.CellContentDoubleClick += dgvP_CellDoubleClick;
            dgvPG.CellContentDoubleClick += dgvP_CellDoubleClick;
        }
        /// <summary>
        /// Editing is allowed only while cG.bIsRunning is false, and only in the number and time
        /// columns of the grid that raised the event. Making the cell current and calling
        /// BeginEdit(true) enters edit mode with its text selected.
        /// </summary>
        private void dgvP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (cG.bIsRunning) return;
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;

            string colName = dgv.Columns[e.ColumnIndex].Name;

            // ✦ Numara ve süre kolonları düzenlenebilsin
            bool fouls =
                (dgv == dgvPH && (colName == "colNumH" || colName == "colTimeH")) ||
                (dgv == dgvPG && (colName == "colNumG" || colName == "colTimeG"));

            if (!fouls) return;

            // Seçili hücreyi hücre modunda düzenle
            dgv.CurrentCell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            dgv.BeginEdit(true);
        }

        /// <summary>
        /// Süre hücrelerinde mm:ss formatını doğrular.
        /// </summary>
        private void DgvP_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the time columns are checked. The row's error text is cleared first so a
            // corrected value removes an earlier message. On a parse failure, e.Cancel keeps the
            // user in the cell and the row shows the mm:ss hint.
            var dgv = sender as DataGridView;
            if (dgv == null) return;

            string col = dgv.Columns[e.ColumnIndex].Name;

            // ✦ SADECE süre sütunlarını doğrula
            if (col == "colTimeH" || col == "colTimeG")
            {
                dgv.Rows[e.RowIndex].ErrorText = string.Empty;

                string input = Convert.ToString(e.FormattedValue);
                int secs;
                if (!TryParseMmSsToSeconds(input, out secs))
                {
                    e.Cancel = true;
                    dgv.Rows[e.RowIndex].ErrorText = "Süre formatı mm:ss olmalı (örn. 02:30).";
                }
            }
        }

        private void DgvP_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;

            string col = dgv.Columns[e.ColumnIndex].Name;

            // ✦ SADECE süre sütunlarında gerçek (sn) değeri Penalty* kolonuna yaz
            if (col == "colTimeH" || col == "colTimeG")
            {
                // Once a time edit is committed, the parsed seconds are written to colPenaltyH or
                // colPenaltyG, the running value, while colStartH and colStartG keep their
                // original values. An entry read as 2 minutes 30 seconds stores 150, and a value
                // that does not parse leaves the running column unchanged.
                var cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                int secs;
                if (TryParseMmSsToSeconds(Convert.ToString(cell.Value), out secs))
                {
                    string targetCol = (col == "colTimeH") ? "colPenaltyH" : "colPenaltyG";
                    if (dgv.Columns.Contains(targetCol))
                        dgv.Rows[e.RowIndex].Cells[targetCol].Value = secs;
                }
            }

            // The row error is cleared after any edit, whichever column was edited.
            dgv.Rows[e.RowIndex].ErrorText = string.Empty;
        }


    }
}

/*
 * Exercises the live frmCPanel by invoking its private handlers with their own controls as
 * senders. picStart_Click toggles the clock between running and paused, picStop_Click resets it,
 * and PeriodSelect, the penalty buttons and the foul arrows are pressed the same way. The checks
 * read the cG globals, the penalty grids, start.xml and the board views' last scripts. The
 * constructor and Dispose run the same reset, so each test starts and ends stopped in period 1.
 * Settings changed in start.xml or cG are restored in finally blocks, because every class in the
 * "app" collection shares the program and its files.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using handBoard7.forms;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// The match control panel's jobs, through frmCPanel as mdiMain holds it.
    /// </summary>
    [Collection("app")]
    public class ControlPanelTests : IDisposable
    {
        /// <summary>
        /// The instance mdiMain holds, so changes here reach the live boards.
        /// </summary>
        private readonly frmCPanel panel = Field<frmCPanel>(cG.f_MAIN, "f_CPanel");
        private DataGridView Grid(string name) => Field<DataGridView>(panel, name);
        private string Clock => Ui(() => panel.tbChronometer.Text);

        public ControlPanelTests(AppFixture app)
        {
            // Resets before the test too, since an earlier class in the collection may have left
            // the clock running.
            Dispose();
        }

        /// <summary>
        /// Every test starts, and leaves the program, with a stopped, reset clock in period 1 and
        /// no penalties.
        /// </summary>
        public void Dispose()
        {
            Ui(() =>
            {
                // The order matters: a running timeout is toggled off first, then a running clock
                // is paused, then the reset, then period 1. The period change is refused while the
                // clock runs.
                if (cG.bIsRunningTO) Click(panel, "picTOStart_Click", "picTOStartH");
                if (cG.bIsRunning) Click(panel, "picStart_Click");
                Click(panel, "picStop_Click");
                Click(panel, "PeriodSelect", "btnPeriod01");
            });
        }

        private static WebView2 View(string board, string view) => Field<WebView2>(Field<Form>(cG.f_MAIN, board), view);

        [Fact]
        public void ClockStartsPausesAndResetsInPeriodOne()
        {
            Assert.Equal("P1", Ui(() => Field<TextBox>(panel, "tbPeriod").Text));
            Click(panel, "picStart_Click");
            Assert.True(cG.bIsRunning);
            // The clock counts up from 00:00.
            Assert.True(WaitFor(() => Clock == "00:01", 3000));
            Click(panel, "picStart_Click");
            Assert.False(cG.bIsRunning);
            string paused = Clock;
            // The wait is longer than one tick, so an unchanged clock means it is paused.
            Thread.Sleep(1300);
            Assert.Equal(paused, Clock);
            Click(panel, "picStop_Click");
            Assert.Equal("00:00", Clock);
        }

        [Fact]
        public void SecondHalfContinuesFromTheFirstAndStopsAtItsEnd()
        {
            Click(panel, "PeriodSelect", "btnPeriod02");
            // Period 2 starts where period 1 ends, at 20:00, and ends at 40:00.
            Assert.Equal("20:00", Clock);
            Ui(() => panel.tbChronometer.Text = "39:59");
            Click(panel, "picStart_Click");
            // Started one second before the end, the clock must stop by itself and show 40:00.
            Assert.True(WaitFor(() => !cG.bIsRunning, 4000), "the clock stops at the end of the period");
            Assert.Equal("40:00", Clock);
        }

        /// <summary>
        /// Returns a reader for one grid row's remaining seconds, parsed from the named column.
        /// </summary>
        private Func<int, int> Remaining(string grid, string column) =>
            r => Ui(() => int.Parse(Grid(grid).Rows[r].Cells[column].Value.ToString()));

        [Fact]
        public void RemoteTimeThenPlayContinuesFromItWithThePenaltiesAndPauseFreezesThem()
        {
            // The remote sets the time, and "play" then continues from it.
            cG.f_MAIN.RemoteClick("set_chronometer", "12:30");
            Click(panel, "btnHomePenalty_Click", "btnHomePenalty_00");
            // Two clicks on the same button give two rows, each starting at 120.
            Click(panel, "btnHomePenalty_Click", "btnHomePenalty_00");
            var remaining = Remaining("dgvPH", "colPenaltyH");
            cG.f_MAIN.RemoteClick("set_chronometer", "play");
            Assert.True(WaitFor(() => Clock == "12:31", 3000));
            Assert.True(WaitFor(() => remaining(0) < 120 && remaining(1) < 120, 3000), "both penalties count");
            // Pausing by remote stops the clock, and the penalties must freeze with it.
            cG.f_MAIN.RemoteClick("set_chronometer", "pause");
            Assert.False(cG.bIsRunning);
            int frozen = remaining(0);
            Thread.Sleep(1300);
            Assert.Equal(frozen, remaining(0));
        }

        [Fact]
        public void PeriodChangeIsRefusedWhileTheClockRuns()
        {
            Click(panel, "picStart_Click");
            Click(panel, "PeriodSelect", "btnPeriod03");
            // The click on period 3 is ignored while the clock runs.
            Assert.Equal(1, cG.iPeriod);
        }

        [Fact]
        public void PenaltiesCountDownOnlyWhileTheClockRunsAndReachTheBoard()
        {
            // The number typed here is the one the penalty markup shows.
            Ui(() => Field<TextBox>(panel, "tbGuestPenalty").Text = "7");
            Click(panel, "btnGuestPenalty_Click", "btnGuestPenalty_00");
            Click(panel, "btnGuestPenalty_Click", "btnGuestPenalty_00");
            DataGridView grid = Grid("dgvPG");
            var remaining = Remaining("dgvPG", "colPenaltyG");
            Assert.Equal(120, remaining(0));
            Click(panel, "picStart_Click");
            Assert.True(WaitFor(() => remaining(0) < 120 && remaining(1) < 120, 3000), "both penalties count");
            Click(panel, "picStart_Click");
            int frozen = remaining(0);
            Thread.Sleep(1300);
            Assert.Equal(frozen, remaining(0));
            Assert.Contains("<span class='playerNum'>7</span>", Ui(() => panel.GetPenaltyGuestHTML()));
            // The time column shows the remaining seconds as minutes and seconds: 118 left gives
            // "01:58". The check holds for values from 110 to 119.
            Assert.Equal("01:5" + (frozen - 110), Ui(() => grid.Rows[0].Cells["colTimeG"].Value.ToString()));
            foreach (string name in new[] { "dgvPH", "dgvPG" })
            {
                DataGridView g = Grid(name);
                Assert.False(Ui(() => g.RowHeadersVisible));
                // Column names lose their last letter (H or G), so both grids are compared by the
                // same three visible names.
                Assert.Equal(new[] { "colCancel", "colNum", "colTime" }, Ui(() => g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name.Substring(0, c.Name.Length - 1)).OrderBy(n => n).ToArray()));
                // The visible columns must fit inside the grid, with room left for a vertical
                // scroll bar.
                Assert.True(Ui(() => g.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) <= g.ClientSize.Width - SystemInformation.VerticalScrollBarWidth), "number, time and cancel fit the grid");
            }
        }

        [Fact]
        public void GoalRemovesTheOpponentsFirstPenaltyAndAnEmptyGridIsHarmless()
        {
            Click(panel, "btnHomePenalty_Click", "btnHomePenalty_00");
            Click(panel, "picStart_Click");
            // A guest goal removes the first home penalty.
            Click(panel, "picUpGuest_Click");
            Assert.Equal(0, Ui(() => Grid("dgvPH").Rows.Count));
            // A second goal with an empty grid must leave it empty without an error.
            Click(panel, "picUpGuest_Click");
            Assert.Equal(0, Ui(() => Grid("dgvPH").Rows.Count));
        }

        [Fact]
        public void TimeoutCountsDownAndTheBoardIsToldItRuns()
        {
            int before = cG.iTOH;
            Click(panel, "picTOStart_Click", "picTOStartH");
            Assert.True(cG.bIsRunningTO);
            // The saved count grows by one but stops at 3: 1 before gives 2, and 3 before stays 3.
            Assert.Equal(Math.Min(3, before + 1), Field<int>(panel, "iSavedTOH"));
            // After its first tick the timeout box reads 59.
            Assert.True(WaitFor(() => Ui(() => Field<TextBox>(panel, "tbTO").Text) == "59", 3000));
            // The board is told the running timeout's time through its script.
            Assert.True(WaitFor(() => View("f_Board", "wvGame").LastScript.Contains("txt_timeoutTime').innerText = '5"), 3000));
            Click(panel, "picTOStart_Click", "picTOStartH");
            Assert.False(cG.bIsRunningTO);
            // Restores the timeout count; returning a value selects the Func overload of Ui.
            Ui(() => { cG.iTOH = before; return 0; });
        }

        [Fact]
        public void TimeoutOffCoversTheTimeoutBoxAndItsButtons()
        {
            // With timeouts off, ReloadMode must bring the cover panel to the front over the
            // timeout box and its buttons.
            cRun.UpdateXML("start.xml", "SETTINGS", "PERIOD", "UseTimeout", "false");
            try
            {
                Ui(() => panel.ReloadMode());
                Panel cover = Field<Panel>(panel, "pHideTO");
                // Child index 0 is the front of the z-order.
                Assert.True(Ui(() => cover.Visible && cover.Parent.Controls.GetChildIndex(cover) == 0));
                foreach (string name in new[] { "lblTitle03", "tbTO", "lblTOH_03", "lblTOG_01", "picTOStartH", "picTOStartG" })
                    Assert.True(Ui(() => cover.Bounds.Contains(Field<Control>(panel, name).Bounds)), name + " is covered");
            }
            finally
            {
                cRun.UpdateXML("start.xml", "SETTINGS", "PERIOD", "UseTimeout", "true");
                Ui(() => panel.ReloadMode());
            }
            Assert.False(Ui(() => Field<Panel>(panel, "pHideTO").Visible));
        }

        [Fact]
        public void AFoulPausesTheRunningClock()
        {
            Click(panel, "picStart_Click");
            // A guest foul pauses the running clock.
            Click(panel, "picUpGuestFault_Click");
            Assert.False(cG.bIsRunning);
            Assert.Equal("1", Ui(() => panel.tbFaultGuest.Text));
            // Undoes the foul for the tests that follow.
            Click(panel, "picDownGuestFault_Click");
        }

        [Fact]
        public void ShootOutKeepsTheLastFiveMarks()
        {
            // Period 5 shows the shoot-out panel.
            Click(panel, "PeriodSelect", "btnPeriod05");
            Panel centre = Field<Panel>(panel, "pCenterForm"), shootOut = Field<Panel>(panel, "pPenalty");
            foreach (string name in new[] { "btnHomeOK", "btnHomeNO", "btnGuestOK", "btnGuestNO" })
            {
                Button b = Field<Button>(panel, name);
                // Button bounds are shifted by the shoot-out panel's position to compare them with
                // the centre panel's area.
                Assert.True(Ui(() => new System.Drawing.Rectangle(System.Drawing.Point.Empty, centre.Size).Contains(new System.Drawing.Rectangle(shootOut.Left + b.Left, shootOut.Top + b.Top, b.Width, b.Height))), name + " lies inside the panel");
            }
            // Five OK marks, then one NO: the first mark is dropped, and the last five remain.
            for (int i = 0; i < 6; i++) Click(panel, "PenaltyGoals_Click", i == 5 ? "btnHomeNO" : "btnHomeOK");
            Assert.Equal("[O] [O] [O] [O] [X]", Ui(() => panel.tbfaulHome.Text));
        }

        [Fact]
        public void ErasingTheGuestLogoClearsItAndRedraws()
        {
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "LogoGuest", Path.GetFullPath("common/images/Blank.png"));
            // Erasing stores an empty logo, and the redrawn page shows Blank.png for the guest
            // logo.
            Click(panel, "btnEraseLG_Click");
            Assert.Equal(string.Empty, cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest"));
            Assert.Contains("common/images/Blank.png", File.ReadAllText("common/vizrt/current/Game.html").Split(new[] { "img_logoGuest" }, StringSplitOptions.None)[1]);
        }

        [Fact]
        public void DisplayTypesSwitchTheDesignAndRedrawTheirBoard()
        {
            try
            {
                // btnType03 switches to Ad: the mode is stored, the Ad Game.xml is copied into
                // current, and the Ad board replaces the main one.
                Click(panel, "SelectDisplayType", "btnType03");
                Assert.Equal("Ad", cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "DisplayMode"));
                Assert.Equal(File.ReadAllText("common/vizrt/storage/Ad/Game.xml"), File.ReadAllText("common/vizrt/current/Game.xml"));
                Assert.EndsWith("Game.html", View("f_BoardAd", "wvScore").Source.AbsolutePath);
                Assert.True(Ui(() => Field<Form>(cG.f_MAIN, "f_BoardAd").Visible && !Field<Form>(cG.f_MAIN, "f_Board").Visible));

                // btnType04 switches to CK: CK_Game.html is written and Game.html is loaded into
                // the CK board, which then receives the timeout script.
                Click(panel, "SelectDisplayType", "btnType04");
                Assert.True(File.Exists("common/vizrt/current/CK_Game.html"));
                Assert.EndsWith("common/vizrt/current/Game.html", View("f_BoardCK", "wvCK").Source.AbsolutePath);
                Assert.Contains("function loadHTML(id, url)", File.ReadAllText("common/vizrt/current/Game.html"));
                Assert.True(WaitFor(() => View("f_BoardCK", "wvCK").LastScript.Contains("pos_timeoutTime"), 3000), "the CK board is fed");
                Assert.True(WaitFor(() => Ui(() => Field<Form>(cG.f_MAIN, "f_BoardCK").Visible), 3000));
            }
            finally
            {
                // btnType01 goes back to the standard type, even after a failure.
                Click(panel, "SelectDisplayType", "btnType01");
            }
            // The standard template is back in current, and the CK copy stays under
            // current/Game/CK.
            Assert.Equal(File.ReadAllText("common/vizrt/storage/St/Game.txt"), File.ReadAllText("common/vizrt/current/Game.txt"));
            Assert.True(File.Exists("common/vizrt/current/Game/CK/CK_Game.xml"));
            Assert.True(Ui(() => Field<Form>(cG.f_MAIN, "f_Board").Visible));
        }

        [Fact]
        public void PickedDesignIsCopiedRecordedAndDrawn()
        {
            // The picker is created on the UI thread, which owns every form.
            var picker = Ui(() => new frmPreviewDesign());
            ListBox list = Field<ListBox>(picker, "lbDesigns");
            try
            {
                Assert.Equal(new[] { "Default", "Dark" }, Ui(() => list.Items.Cast<string>().ToArray()));
                // Returning a value selects the Func overload of Ui.
                Ui(() => { list.SelectedItem = "Dark"; return list.SelectedIndex; });
                // SelectDesign copies the chosen design into current, stores its name under
                // CURRENT/St and redraws.
                Click(picker, "SelectDesign", "lbDesigns");
                Assert.Equal("Dark", cRun.ReadXML("start.xml", "SETTINGS", "CURRENT", "St"));
                // The Dark style sheet carries #9cf, which the Default one does not.
                Assert.Contains("#9cf", File.ReadAllText("common/vizrt/current/Game.css"));
            }
            finally
            {
                // Puts Default back before the picker is disposed.
                Ui(() => { list.SelectedItem = "Default"; return list.SelectedIndex; });
                Click(picker, "SelectDesign", "lbDesigns");
                Ui(() => picker.Dispose());
            }
            Assert.DoesNotContain("#9cf", File.ReadAllText("common/vizrt/current/Game.css"));
        }

        [Fact]
        public void SoundSwitchIsStoredAndReadBack()
        {
            int before = cG.iSound;
            Click(panel, "btnVolIO_Click");
            // The switch flips 0 and 1 and stores the new value.
            Assert.Equal((1 - before).ToString(), cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Sound"));
            // Setting the old value in memory and reloading proves the stored one is read back.
            Ui(() => { cG.iSound = before; panel.ReloadMode(); });
            Assert.Equal(1 - before, cG.iSound);
            // The second click restores the original value.
            Click(panel, "btnVolIO_Click");
            Assert.Equal(before, cG.iSound);
        }

        [Fact]
        public void SavedStateComesBackInTheNextPanel()
        {
            // Saves the names and scores; a new panel must load them.
            Ui(() => { panel.tbNameHome.Text = "SAVED HOME"; panel.tbScoreGuest.Text = "9"; panel.SaveCurrent(); });
            var next = Ui(() => new frmCPanel());
            Assert.Equal("SAVED HOME", Ui(() => next.tbNameHome.Text));
            Assert.Equal("9", Ui(() => next.tbScoreGuest.Text));
            Ui(() => next.Dispose());
        }

        [Fact]
        public void ReloadModeTakesNewPeriodCaptionsAndPenaltyButtons()
        {
            string config = cG.sPenaltyConfig;
            try
            {
                cRun.UpdateXML("start.xml", "SETTINGS", "PERIOD", "P1Text", "H1");
                // With this config, only the second penalty button is shown, with the text "1".
                cG.sPenaltyConfig = "120;2;60;1;0;0;#3";
                // The main window's ReloadMode reloads the panel with the new settings.
                Ui(() => cG.f_MAIN.ReloadMode());
                Assert.Equal("H1", Ui(() => Field<Button>(panel, "btnPeriod01").Tag.ToString()));
                Assert.True(Ui(() => Field<Button>(panel, "btnHomePenalty_01").Visible && Field<Button>(panel, "btnHomePenalty_01").Text == "1"));
                Assert.False(Ui(() => Field<Button>(panel, "btnHomePenalty_02").Visible));
            }
            finally
            {
                cRun.UpdateXML("start.xml", "SETTINGS", "PERIOD", "P1Text", "P1");
                // Restores the config and reloads the panel, so later tests see the usual buttons.
                cG.sPenaltyConfig = config;
                Ui(() => cG.f_MAIN.ReloadMode());
            }
        }

        [Fact]
        public void NdiSendsTheBoardWhileRunning()
        {
            Click(panel, "btnNDICamera_Click");
            // The sender exists only while running; stopping it clears the field.
            cNDISender sender = Field<cNDISender>(panel, "cNDI");
            Assert.True(sender.IsRunning);
            // A frame rate above zero means frames are being sent.
            Assert.True(WaitFor(() => sender.GetCurrentFps() > 0, 4000));
            Click(panel, "btnNDICamera_Click");
            Assert.False(sender.IsRunning);
            Assert.Null(Field<cNDISender>(panel, "cNDI"));
        }

        [Fact]
        public void ChosenGuestLogoIsStoredShownAndDrawn()
        {
            string logo = Path.GetFullPath("common/images/Goal_256.png");
            // SelectLogo opens a modal file dialog that blocks the UI thread, so it is posted with
            // BeginInvoke rather than awaited through Ui.
            cG.f_MAIN.BeginInvoke(new Action(() => Click(panel, "SelectLogo", "picLogoGuest")));
            Form dialog = null;
            Assert.True(WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal))) != null));
            Ui(() =>
            {
                // The file-name box is the plain ComboBox that is still empty.
                Control name = All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "");
                name.Text = logo;
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
            // The path is stored once the dialog closes.
            Assert.True(WaitFor(() => cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest") == logo));
            Assert.NotNull(Ui(() => Field<PictureBox>(panel, "picLogoGuest").BackgroundImage));
            // The redrawn game page links the logo by its file URI.
            Assert.Contains(new Uri(logo).AbsoluteUri, File.ReadAllText("common/vizrt/current/Game.html"));
            // Erases the logo again for the tests that follow.
            Click(panel, "btnEraseLG_Click");
        }

    }
}

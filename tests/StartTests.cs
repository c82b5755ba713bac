/*
 * Checks what the running application shows after it starts, using the shared AppFixture. It looks
 * at the fixture's StartXmlCreated flag, the values loaded into the cG globals, the main form's
 * private controls and the WebView2 board. BoardReceives polls the board's LastScript until every
 * given fragment is in it, so tests observe the scripts the panel sends instead of the rendered
 * page. Tests that raise a message box queue the click with BeginInvoke. The test thread then
 * presses a button with Answer and compares what Answer returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using handBoard7.forms;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// The start of the program, the board it feeds and the main window's close, as a user meets
    /// them.
    /// </summary>
    [Collection("app")]
    public class StartTests
    {
        private readonly AppFixture app;
        private readonly frmCPanel panel = Field<frmCPanel>(cG.f_MAIN, "f_CPanel");
        /// <summary>
        /// The board's WebView2 is read from a private field of the board form, which is itself a
        /// private field of the main form.
        /// </summary>
        private readonly WebView2 board = Field<WebView2>(Field<frmBoard>(cG.f_MAIN, "f_Board"), "wvGame");

        public StartTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Every fragment must be in the same latest script, and the wait limit is 3000.
        /// </summary>
        private bool BoardReceives(params string[] parts) => WaitFor(() => parts.All(p => board.LastScript.Contains(p)), 3000);

        [Fact]
        public void FirstStartCreatesSettingsAndShowsWindowPanelAndBoard()
        {
            Assert.True(app.StartXmlCreated);
            // These are the values a newly created start.xml gives: P1 is 20 and the width is
            // 1000.
            Assert.Equal(20, cG.iP1);
            Assert.Equal(1000, cG.iWidth);
            Assert.Equal("handBoard 7", Ui(() => Field<Label>(cG.f_MAIN, "lblTitle").Text));
            Panel menu = Field<Panel>(cG.f_MAIN, "pMenu");
            // Only buttons whose names start with btnMenu are counted, and there must be exactly
            // six.
            Assert.Equal(6, Ui(() => menu.Controls.OfType<Button>().Count(b => b.Name.StartsWith("btnMenu"))));
            Assert.Equal("No License", Ui(() => Field<ToolTip>(cG.f_MAIN, "toolTip").GetToolTip(Field<Button>(cG.f_MAIN, "btnLicense"))));
            Assert.True(Ui(() => panel.Visible && panel.Parent == Field<Panel>(cG.f_MAIN, "pWorkArea")));
            Assert.True(Ui(() => board.FindForm().Visible));
            Assert.EndsWith("common/vizrt/current/Game.html", board.Source.AbsolutePath);
            Assert.Contains("<span id='txt_scoreHome'>", File.ReadAllText("common/vizrt/current/Game.html"));
            Assert.True(BoardReceives("txt_chronometer", "txt_nameHome"), "the board receives the timer's script");
        }

        [Fact]
        public void SecondStartReadsTheSettingsFile()
        {
            // The file is edited with XDocument and then read again with LoadInitValues, as a
            // second start would read it.
            XDocument doc = XDocument.Load("start.xml");
            doc.Root.Element("BOARD").Element("Width").Value = "800";
            doc.Root.Element("PERIOD").Element("Timeout").Value = "45";
            doc.Root.Element("PERIOD").Element("UseTimeout").Value = "false";
            doc.Save("start.xml");
            try
            {
                Program.LoadInitValues();
                Assert.Equal(800, cG.iWidth);
                // The timeout comes from PERIOD, whatever the game Mode (0) is.
                Assert.Equal(45, cG.iTO);
                Assert.False(cG.bTO);
            }
            finally
            {
                // The width, timeout and UseTimeout are restored and reloaded, because other tests
                // read these globals.
                doc.Root.Element("BOARD").Element("Width").Value = "1000";
                doc.Root.Element("PERIOD").Element("Timeout").Value = "60";
                doc.Root.Element("PERIOD").Element("UseTimeout").Value = "true";
                doc.Save("start.xml");
                Program.LoadInitValues();
            }
        }

        [Fact]
        public void TeamNamesAndGuestGoalReachTheBoard()
        {
            Ui(() => { panel.tbNameHome.Text = "HOME FC"; panel.tbNameGuest.Text = "GUEST FC"; panel.tbScoreGuest.Text = "0"; });
            Click(panel, "picUpGuest_Click");
            Assert.Equal("1", Ui(() => panel.tbScoreGuest.Text));
            // Each name appears in the script as quoted text ending in an escaped \n, and the
            // guest score appears as '1'.
            Assert.True(BoardReceives("txt_nameHome').innerText = 'HOME FC\\n'", "txt_nameGuest').innerText = 'GUEST FC\\n'", "txt_scoreGuest').innerText = '1'"));
            // An apostrophe or a backslash in a name stays inside the script's quoted text.
            Ui(() => panel.tbNameHome.Text = "O'NEIL \\ FC");
            // The expected script has the apostrophe as \' and the backslash doubled.
            Assert.True(BoardReceives("txt_nameHome').innerText = 'O\\'NEIL \\\\ FC\\n'"));
        }

        [Fact]
        public void UnlicensedHomeGoalShowsTheLicenceNoticeAndKeepsTheScore()
        {
            string before = Ui(() => panel.tbScoreHome.Text);
            // BeginInvoke lets the click run on the UI thread while the test thread answers the
            // message box it raises.
            cG.f_MAIN.BeginInvoke(new Action(() => Click(panel, "picUpHome_Click")));
            Assert.Equal("License", Answer("OK"));
            Assert.Equal(before, Ui(() => panel.tbScoreHome.Text));
        }

        [Fact]
        public void UnlicensedBoardClockShowsDemoEveryTenSeconds()
        {
            // The limit of 12000 is longer than the ten-second interval, so at least one DEMO
            // frame is caught.
            Assert.True(WaitFor(() => board.LastScript.Contains("txt_chronometer').innerText = 'DEMO'"), 12000));
        }

        [Fact]
        public void CloseAsksAndCancelKeepsTheProgramRunning()
        {
            // Answering Cancel to the Warning box must leave bEnd false and the main form visible.
            cG.f_MAIN.BeginInvoke(new Action(() => Click(cG.f_MAIN, "TitleButtonClick", "picClose")));
            Assert.Equal("Warning", Answer("Cancel"));
            Assert.False(cG.bEnd);
            Assert.True(Ui(() => cG.f_MAIN.Visible));
        }
    }
}

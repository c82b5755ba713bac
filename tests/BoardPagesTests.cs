/*
 * Writes every page mdiMain builds and checks both the file and the board that shows it. Pages
 * yields, for each page, the board window field and two calls with a text the result must hold.
 * The theory deletes the .html, runs each call on the UI thread, and checks that the text is there
 * and that no placeholder of the page's .txt template remains. It then checks the load: CK pages
 * through the script sent to wvCK, f_BoardHtml pages through wvHtml's Source and visibility, and
 * f_Board through wvGame. The facts at the end cover penalty markup sent on the clock's tick, the
 * shoot-out on the CK and Ad boards, and the board layouts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// Each page mdiMain builds, called twice with inputs of its own: the page is written with
    /// every placeholder of its template replaced, shows the texts it was given, and is loaded
    /// into its board window.
    /// </summary>
    [Collection("app")]
    public class BoardPagesTests
    {
        /// <summary>
        /// Relative path, resolved against the output folder the fixture makes current.
        /// </summary>
        private const string P = "common/vizrt/current/";
        private static mdiMain Main => cG.f_MAIN;
        /// <summary>
        /// An absolute path to an image in the output folder, so any slot a method reads as a
        /// picture points to a real file.
        /// </summary>
        private static string Image => Path.GetFullPath("common/images/Goal_256.png");

        /// <summary>Sixteen parameters: the texts at the indexes given, paths elsewhere.</summary>
        private static string[] Params(params (int, string)[] texts)
        {
            // Every slot starts as the image path, and only the given indexes get texts.
            // Params((1, "GOAL")) gives "GOAL" at index 1 and the image path in the other fifteen
            // slots, index 0 included.
            string[] p = Enumerable.Repeat(Image, 16).ToArray();
            foreach (var (i, t) in texts) p[i] = t;
            return p;
        }

        private static Dictionary<string, object> Row(params string[] kv)
        {
            var d = new Dictionary<string, object>();
            // Keys sit at even indexes and values at odd ones: Row("a", "1", "b", "2") gives {a:
            // "1", b: "2"}. A repeated key keeps its last value, and an odd count throws at kv[i +
            // 1].
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        private static List<Dictionary<string, object>> Rows(params Dictionary<string, object>[] rows) => rows.ToList();

        // Page, the window that shows it, and two calls each with a text the page must show.
        public static IEnumerable<object[]> Pages()
        {
            // Packs the three theory arguments in their order: page, window and the calls.
            object[] Case(string page, string window, params (Action, string)[] calls) => new object[] { page, window, calls };
            // The second call names one element, and the page must mark it with a dotted red
            // border.
            yield return Case("Game", "f_Board",
                (() => Main.ReWriteHTML(), "<span id='txt_scoreHome'>"), (() => Main.ReWriteHTML("pos_scoreHome"), "#pos_scoreHome{border:1px dotted red"));
            // An empty window name means only the file is checked, with no board lookup.
            yield return Case("CK_Game", "",
                (() => Main.CK_CreateHTML("CK_Game"), "#colorHome01 {background-color: #FFFFFF;}#colorHome02 {background-color: #000000;}"), (() => Main.CK_CreateHTML("CK_Game", "colorRow"), ".colorRow{border:1px dotted red"));
            // The CK calls pass null and the sixteen parameters, and the page is then loaded into
            // the CK board by script.
            yield return Case("CK_Goal", "CK",
                (() => Main.CK_ReWriteHTML4Goal(null, Params((1, "GOAL"), (2, "HOME FC"), (4, "7"), (5, "Seven"), (6, "12'"))), "Seven"),
                (() => Main.CK_ReWriteHTML4Goal(null, Params((1, "OWN GOAL"), (2, "GUEST FC"), (4, "9"), (5, "Nine"), (6, "45'"))), "OWN GOAL"));
            yield return Case("CK_Card", "CK",
                (() => Main.CK_ReWriteHTML4Card(null, Params((1, "YELLOW"), (2, "HOME FC"), (4, "3"), (5, "Three"), (6, "20'"))), "Three"),
                (() => Main.CK_ReWriteHTML4Card(null, Params((1, "RED"), (2, "GUEST FC"), (4, "4"), (5, "Four"), (6, "21'"))), "RED"));
            yield return Case("CK_Substitution", "CK",
                (() => Main.CK_ReWriteHTML4Substitution(null, Params((1, "CHANGE"), (2, "HOME FC"), (4, "5"), (5, "In Five"), (6, "6"), (7, "Out Six"), (8, "30'"))), "Out Six"),
                (() => Main.CK_ReWriteHTML4Substitution(null, Params((1, "CHANGE"), (2, "GUEST FC"), (4, "8"), (5, "In Eight"), (6, "2"), (7, "Out Two"), (8, "31'"))), "In Eight"));
            yield return Case("CK_VAR", "CK",
                (() => Main.CK_ReWriteHTML4VAR(null, Params((1, "Check"), (2, ""), (5, "REVIEW"), (6, "Checking"), (7, "Possible goal"))), "Possible goal"),
                (() => Main.CK_ReWriteHTML4VAR(null, Params((1, "Decision"), (2, "positive"), (5, "REVIEW"), (8, "Decided"), (9, "Goal stands"))), "Goal stands"));
            yield return Case("CK_History", "CK",
                (() => Main.CK_ReWriteHTML4TableHistory(null, Rows(Row("colInfo01", "Home Scorer", "colMin01", "12", "C6", "picE01")), Rows(Row("colInfo02", "Guest Card", "colMin02", "14", "C6", "picE06"))), "Home Scorer"),
                (() => Main.CK_ReWriteHTML4TableHistory(null, Rows(), Rows(Row("colInfo02", "In\nOut", "colMin02", "40", "C6", "picE05"))), "Events_InOut_64.png"));
            // The penalty page reads the home marks from tbfaulHome. A list with [X] must bring
            // PenNO.png into the page, and a list of only [O] must bring PenOK.png.
            yield return Case("CK_Penalty", "CK",
                (() => { Field<forms.frmCPanel>(Main, "f_CPanel").tbfaulHome.Text = "[O] [X]"; Main.CK_ReWriteHTML4Penalty(); }, "PenNO.png"),
                (() => { Field<forms.frmCPanel>(Main, "f_CPanel").tbfaulHome.Text = "[O]"; Main.CK_ReWriteHTML4Penalty(); }, "PenOK.png"));
            // Index 3 takes either "Color.Black" or "#", so each page is written once with each
            // colour form. Here indexes 4 and 5 must reach the page's script as initTimer('10:00',
            // true).
            yield return Case("Banner", "f_BoardHtml",
                (() => Main.ReWriteHTML4Banner(null, Params((1, "KICK OFF"), (2, "SOON"), (3, "Color.Black"), (4, "10:00"), (5, "true"), (6, "false"))), "initTimer('10:00', true);"),
                (() => Main.ReWriteHTML4Banner(null, Params((1, "WELCOME"), (2, "FANS"), (3, "#"), (4, "Plain words"), (5, "false"), (6, "true"))), "Plain words"));
            yield return Case("Announce", "f_BoardHtml",
                (() => Main.ReWriteHTML4Announce(null, Params((1, "Standart"), (2, "Half time"), (3, "Color.Black"))), "Half time"),
                (() => Main.ReWriteHTML4Announce(null, Params((1, "Gradient"), (2, "Full time"), (3, "#"))), "Full time"));
            yield return Case("Card", "f_BoardHtml",
                (() => Main.ReWriteHTML4Card(null, Params((1, "YELLOW CARD"), (2, "HOME FC"), (3, "Color.Black"), (4, "10"), (5, "Ten"))), "YELLOW CARD"),
                (() => Main.ReWriteHTML4Card(null, Params((1, "RED CARD"), (2, "GUEST FC"), (3, "#"), (4, "11"), (5, "Eleven"))), "Eleven"));
            yield return Case("Goal", "f_BoardHtml",
                (() => Main.ReWriteHTML4Goal(null, Params((1, "GOAL"), (2, "HOME FC"), (3, "Color.Black"), (4, "7"), (5, "Seven"), (6, "12"), (12, "true"))), "animateGoal();"),
                (() => Main.ReWriteHTML4Goal(null, Params((1, "GOAL"), (2, "GUEST FC"), (3, "#"), (4, "9"), (5, "Nine"), (6, "33"), (12, "false"))), "Nine"));
            // The player names come from the team data in the output folder. The "#" case is
            // checked by the exact title style it writes.
            yield return Case("TeamList", "f_BoardHtml",
                (() => Main.ReWriteHTML4TeamList(null, "Home", "Color.Black"), "Home Keeper"),
                (() => Main.ReWriteHTML4TeamList(null, "Guest", "#"), ".tableTitle{background-color:#FFFFFF;color:#000000;border:2px solid #FFFFFF;}"));
            yield return Case("TeamSlide", "f_BoardHtml",
                (() => Main.ReWriteHTML4TeamSlide(null, "Home", "Color.Black"), "Home Wing"),
                (() => Main.ReWriteHTML4TeamSlide(null, "Guest", "#"), "Guest Substitute"));
            yield return Case("Referee", "f_BoardHtml",
                (() => Main.ReWriteHTML4Referee(null, "Color.Black"), "First Referee"),
                (() => Main.ReWriteHTML4Referee(null, "#"), "Timekeeper"));
            yield return Case("Substitution", "f_BoardHtml",
                (() => Main.ReWriteHTML4Substitution(null, Params((1, "CHANGE"), (2, "HOME FC"), (3, "Color.Black"), (4, "5"), (5, "In Five"), (6, "6"), (7, "Out Six"))), "Out Six"),
                (() => Main.ReWriteHTML4Substitution(null, Params((1, "CHANGE"), (2, "GUEST FC"), (3, "#"), (4, "8"), (5, "In Eight"), (6, "2"), (7, "Out Two"))), "In Eight"));
            // Multiple changes pass their players as one string per side.
            yield return Case("SubstitutionMulti", "f_BoardHtml",
                (() => Main.ReWriteHTML4SubstitutionMulti(null, Params((1, "CHANGES"), (2, "HOME FC"), (3, "Color.Black"), (4, "5 Five;6 Six"), (5, "7 Seven;8 Eight"))), "Eight"),
                (() => Main.ReWriteHTML4SubstitutionMulti(null, Params((1, "CHANGES"), (2, "GUEST FC"), (3, "#"), (4, "Nine 9"), (5, "Ten 10"))), "Nine"));
            yield return Case("VAR", "f_BoardHtml",
                (() => Main.ReWriteHTML4VAR(null, Params((1, "Check"), (2, ""), (3, "Color.Black"), (4, "Goal?"), (5, "Offside?"), (6, "Checking"), (7, "Looking"))), "Offside?"),
                (() => Main.ReWriteHTML4VAR(null, Params((1, "Decision"), (2, "positive"), (3, "#"), (8, "NO GOAL"), (9, "Offside"))), "NO GOAL"));
            yield return Case("History", "f_BoardHtml",
                (() => Main.ReWriteHTML4TableHistory(null, Rows(Row("colInfo01", "Home Scorer", "colMin01", "12", "C6", "picE01", "colMin02", "", "colInfo02", ""))), "Home Scorer"),
                (() => Main.ReWriteHTML4TableHistory(null, Rows(Row("colInfo01", "", "colMin01", "", "C6", "picE06", "colMin02", "50", "colInfo02", "Guest Card"))), "Guest Card"));
            yield return Case("Stats", "f_BoardHtml",
                (() => Main.ReWriteHTML4TableStats(null, Rows(Row("colHome", "55%", "colStats", "Possession", "colGuest", "45%"))), "Possession"),
                (() => Main.ReWriteHTML4TableStats(null, Rows(Row("colHome", "12", "colStats", "Shots", "colGuest", "9"))), "Shots"));
            yield return Case("Standings", "f_BoardHtml",
                (() => Main.ReWriteHTML4TableStandings(null, Rows(Row("colLine", "1", "colPath", Image, "colTeam", "Leaders", "colP", "10", "colW", "8", "colD", "1", "colL", "1", "colDiff", "+20", "colPts", "17"))), "Leaders"),
                (() => Main.ReWriteHTML4TableStandings(null, Rows(Row("colLine", "2", "colPath", "", "colTeam", "Chasers", "colP", "10", "colW", "7", "colD", "1", "colL", "2", "colDiff", "+9", "colPts", "15"))), "Chasers"));
            // The title picks results or schedule. The schedule row, marked "#" in colType, has
            // only a heading text.
            yield return Case("Results", "f_BoardHtml",
                (() => Main.ReWriteHTML4TableResults(null, "Results", Rows(Row("colType", "", "colHome", "Reds", "colHomePath", Image, "colHomeScore", "30", "colSep", "-", "colGuestScore", "28", "colGuestPath", Image, "colGuest", "Blues"))), "Blues"),
                (() => Main.ReWriteHTML4TableResults(null, "Schedule", Rows(Row("colType", "#", "colHome", "Saturday", "colHomePath", "", "colHomeScore", "", "colSep", "", "colGuestScore", "", "colGuestPath", "", "colGuest", ""))), "Saturday"));
        }

        /// <summary>
        /// The placeholders of a template: what its method replaces. The texts of the game pages
        /// are not among them: the board's script sets those.
        /// </summary>
        private static IEnumerable<string> Placeholders(string page) =>
            Regex.Matches(File.ReadAllText(P + page + ".txt"),
                    (page.EndsWith("Game") ? "" : @"<span id='\w+'></span>|") + @"<style></style>|<img id='\w+'></img>|<img id='img_logoBoard'>|<video id='back_layer_video'></video>|@\w+|<span>Players(?:In|Out)</span>|_img_ball_\.png")
                .Cast<Match>().Select(m => m.Value).Distinct();

        /// <summary>
        /// Runs once per yielded page.
        /// </summary>
        [Theory]
        [MemberData(nameof(Pages))]
        public void PageIsWrittenWithItsInputsAndLoaded(string page, string window, (Action, string)[] calls)
        {
            foreach (var (call, text) in calls)
            {
                // Removes the old page, so a file from an earlier run cannot pass the checks.
                File.Delete(P + page + ".html");
                // Ui runs the call on the program's thread and returns when it is done, so the
                // file is complete before it is read.
                Ui(call);
                string html = File.ReadAllText(P + page + ".html");
                Assert.Contains(text, html);
                // Any template placeholder still in the output means the method left it
                // unreplaced.
                Assert.Empty(Placeholders(page).Where(html.Contains));
                if (window == "CK")
                {
                    WebView2 ck = Field<WebView2>(Field<Form>(Main, "f_BoardCK"), "wvCK");
                    // CK pages are loaded by a script that names the page's sb7localhost address.
                    // That script may arrive after the call returns, hence the wait.
                    Assert.True(WaitFor(() => ck.LastScript.Contains("http://sb7localhost/" + page + ".html"), 3000), "loaded into the CK board");
                }
                else if (window == "f_BoardHtml")
                {
                    Form board = Field<Form>(Main, window);
                    Assert.EndsWith(page + ".html", Field<WebView2>(board, "wvHtml").Source.AbsolutePath);
                    // The HTML board must also be shown, not just loaded.
                    Assert.True(Ui(() => board.Visible));
                }
                else if (window != "")
                {
                    // Game is checked on the main board's game view.
                    Assert.EndsWith(page + ".html", Field<WebView2>(Field<Form>(Main, window), "wvGame").Source.AbsolutePath);
                }
            }
            // Brings the main display back after the HTML and CK boards were shown.
            Ui(() => Main.MainDisplayShow());
        }

        [Fact]
        public void TickSendsThePenaltyListsAsMarkup()
        {
            var panel = Field<forms.frmCPanel>(Main, "f_CPanel");
            WebView2 board = Field<WebView2>(Field<Form>(Main, "f_Board"), "wvGame");
            // Adds one home penalty, so the next tick has a home list to send.
            Click(panel, "btnHomePenalty_Click", "btnHomePenalty_00");
            try
            {
                Assert.True(WaitFor(() => Regex.IsMatch(board.LastScript, @"pos_penaltyPlayersHome'\)\.innerHTML = ""\s*\\u003Cdiv class=\\u0027penaltyRowHome"), 3000));
                Assert.Contains("pos_penaltyPlayersGuest').innerHTML = \"\"", board.LastScript);
            }
            finally
            {
                // Resets the clock and panel even when a wait fails.
                Click(panel, "picStop_Click");
            }
        }

        [Fact]
        public void ShootOutPeriodLoadsOnlyTheBlankPageOnTheCKBoardAndMarksReachTheAdBoard()
        {
            WebView2 ck = Field<WebView2>(Field<Form>(Main, "f_BoardCK"), "wvCK");
            WebView2 ad = Field<WebView2>(Field<Form>(Main, "f_BoardAd"), "wvScore");
            var panel = Field<forms.frmCPanel>(Main, "f_CPanel");
            try
            {
                // Period 5 is the shoot-out. Asking the CK board for CK_Game must lead to the
                // blank page instead.
                Ui(() => { cG.iPeriod = 5; panel.tbfaulHome.Text = "[O]"; Main.ExecuteJS_CK("CK_Game", "loadHTML('dynamicHTML00','http://sb7localhost/CK_Game.html');"); });
                Assert.True(WaitFor(() => ck.LastScript.Contains("'blank'"), 3000));
                // The blank page must still be the last script after a pause, so nothing loads
                // over it.
                System.Threading.Thread.Sleep(800);
                Assert.Contains("'blank'", ck.LastScript);

                // With the Ad type, the shoot-out marks go to the Ad board's score view.
                Ui(() => { cG.sDisplayType = "Ad"; Main.RefreshPenalty(); });
                Assert.True(WaitFor(() => ad.LastScript.Contains("PenOK.png"), 3000));
            }
            finally
            {
                // Puts back the standard type, period 1 and empty marks for the tests that follow.
                Ui(() => { cG.sDisplayType = "St"; cG.iPeriod = 1; panel.tbfaulHome.Text = ""; Main.MainDisplayShow(); });
            }
        }

        [Fact]
        public void AdBoardLaysItsAreasOutFromItsConfigAndSpBoardItsStrip()
        {
            Form ad = Field<Form>(Main, "f_BoardAd");
            Panel score = Field<Panel>(ad, "pScore"), media = Field<Panel>(ad, "pMedia"), top = Field<Panel>(ad, "pBanner01"), bottom = Field<Panel>(ad, "pBanner02");
            Ui(() => Main.ResizeBoards());
            // The score takes 300 by 405 at the top left. Banner one runs along the top to the
            // right of it, banner two takes the full 1000 width below at y 405, and the media
            // fills the remaining 700 by 360 (405 minus 45).
            Assert.Equal(new System.Drawing.Rectangle(0, 0, 300, 405), Ui(() => score.Bounds));
            Assert.Equal(new System.Drawing.Rectangle(300, 0, 700, 45), Ui(() => top.Bounds));
            Assert.Equal(new System.Drawing.Rectangle(0, 405, 1000, 45), Ui(() => bottom.Bounds));
            Assert.Equal(new System.Drawing.Rectangle(300, 45, 700, 360), Ui(() => media.Bounds));
            // The config file is shared on disk, so the finally block restores it.
            cRun.UpdateXML("configAd.xml", "CONFIG", "Banner01", "visible", "No");
            try
            {
                Ui(() => Main.AdAdjustFormSizeAndPosition());
                // Without banner one, the media grows upward to the full 405 height from the top.
                Assert.Equal(new System.Drawing.Rectangle(300, 0, 700, 405), Ui(() => media.Bounds));
            }
            finally
            {
                cRun.UpdateXML("configAd.xml", "CONFIG", "Banner01", "visible", "Yes");
            }

            Form board = Field<Form>(Main, "f_Board");
            try
            {
                Ui(() => { cG.sDisplayType = "Sp"; Main.LoadPageSp("about:blank"); });
                // The Sp strip sits at the bottom of the 450-high board, e.g. a height of 50 puts
                // it at y 400.
                Assert.Equal(new System.Drawing.Rectangle(0, 450 - cG.iSpHeight, 1000, cG.iSpHeight), Ui(() => Field<Panel>(board, "pSp").Bounds));
                Assert.Equal("about:blank", Field<WebView2>(board, "wvSp").Source.ToString());
            }
            finally
            {
                Ui(() => { cG.sDisplayType = "St"; Main.ResizeBoards(); });
            }
            // Back on the standard type, the strip collapses to zero height.
            Assert.Equal(0, Ui(() => Field<Panel>(board, "pSp").Height));
        }
    }
}

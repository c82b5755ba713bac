/*
 * Exercises the statistics panel's table forms: timeline, stats, standings, results and fixtures.
 * Each is opened through the panel's menu, its DataTable or grid is filled or edited on the UI
 * thread, and its buttons are pressed by their text. The Show button writes an HTML page under
 * common/vizrt/current. OnBoard reads that page and checks that the main form's HTML board has it
 * loaded. Saved rows go to text files under common/data, which the tests read line by line. The
 * constructor opens the statistics menu before every test and Dispose goes back to the match
 * panel. Some tests create table forms directly to see what they load from those files.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using handBoard7.forms;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// The statistics panel's tables: typed, shown on the HTML board, kept for the next start.
    /// </summary>
    [Collection("app")]
    public class StatsTests : IDisposable
    {
        private readonly frmCStats stats = Field<frmCStats>(cG.f_MAIN, "f_CStats");

        public StatsTests()
        {
            Click(cG.f_MAIN, "btnMenu03_Click", "btnMenu03");
        }

        public void Dispose()
        {
            cG.f_MAIN.MatchClick();
        }

        /// <summary>
        /// Clicks the panel's Menu_Select handler for the named button and returns the first
        /// visible open form of type T. T must therefore match the form that button shows.
        /// </summary>
        private T Tab<T>(string button) where T : frmStatsTable
        {
            Click(stats, "Menu_Select", button);
            return Ui(() => Application.OpenForms.OfType<T>().First(f => f.Visible));
        }

        /// <summary>
        /// Replaces all rows of the form's DataTable in one UI call. Each array is one row's cells
        /// in column order, and with no arrays the table is left empty.
        /// </summary>
        private static void Type(frmStatsTable form, params string[][] rows) =>
            Ui(() => { DataTable t = Field<DataTable>(form, "table"); t.Rows.Clear(); foreach (var r in rows) t.Rows.Add(r); });

        /// <summary>
        /// The button is found by its displayed text, so the English texts must be in place.
        /// </summary>
        private static void Press(frmStatsTable form, string button) =>
            Ui(() => Field<FlowLayoutPanel>(form, "pButtons").Controls.OfType<Button>().First(b => b.Text == button).PerformClick());

        private static void Show(frmStatsTable form) => Press(form, "Show");

        /// <summary>Selects the grid's row as a click on it does.</summary>
        private static void Select(frmStatsTable form, int row) =>
            Ui(() => { DataGridView dgv = Field<DataGridView>(form, "dgv"); dgv.CurrentCell = dgv.Rows[row].Cells[0]; dgv.ClearSelection(); dgv.Rows[row].Selected = true; });

        private static void OnBoard(string page, params string[] texts)
        {
            // The page text is read from the file that Show wrote. The last check makes sure the
            // HTML board's WebView2 is pointed at that page.
            string html = File.ReadAllText("common/vizrt/current/" + page + ".html");
            foreach (string t in texts) Assert.Contains(t, html);
            Assert.EndsWith(page + ".html", Field<WebView2>(Field<Form>(cG.f_MAIN, "f_BoardHtml"), "wvHtml").Source.AbsolutePath);
        }

        [Fact]
        public void RecordedEventsShowInTheTimelineOnTheStAndCKBoards()
        {
            var history = Tab<frmStatsHistory>("btnMenu00");
            // Rows left over from other tests are cleared, so the count of 3 below covers only
            // these three calls.
            Ui(() => Field<DataTable>(history, "table").Rows.Clear());
            Ui(() =>
            {
                // The home text and minute fill the Home side and the guest minute and text fill
                // the Guest side, which match the visible columns checked below.
                cG.f_MAIN.AddSummary("7 Home Wing", "3", "", "", "picE01", "");
                cG.f_MAIN.AddSummary("", "", "9", "4 Guest Back", "picE06", "");
                // A text with \n puts two lines in one cell.
                cG.f_MAIN.AddSummary("12 In\n7 Out", "15", "", "", "picE05", "");
            });
            Assert.Equal(3, Ui(() => Field<DataTable>(history, "table").Rows.Count));
            Assert.Equal(new[] { "Home", "Min", "Event", "Min", "Guest" }, Ui(() => Field<DataGridView>(history, "dgv").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray()));
            Show(history);
            OnBoard("History", "7 Home Wing", "4 Guest Back");
            // A separate timeline form shown for CK writes CK_History.html. It is disposed in the
            // same UI call once Show has been pressed.
            var ckHistory = new frmStatsHistory();
            Ui(() => { ckHistory.ShowForm("CK"); Field<FlowLayoutPanel>(ckHistory, "pButtons").Controls.OfType<Button>().First(b => b.Text == "Show").PerformClick(); ckHistory.Dispose(); });
            string ck = File.ReadAllText("common/vizrt/current/CK_History.html");
            Assert.Contains("7 Home Wing", ck);
            Assert.Contains("4 Guest Back", ck);
        }

        [Fact]
        public void StatsTableOfThreeRows()
        {
            var form = Tab<frmStatsStats>("btnMenu01");
            Type(form, new[] { "55%", "Possession", "45%" }, new[] { "12", "Shots", "9" }, new[] { "3", "Saves", "5" });
            Show(form);
            OnBoard("Stats", "Possession", "Shots", "Saves");
            // Three typed rows give three lines in stats.txt, one for each row.
            Assert.Equal(3, File.ReadAllLines("common/data/stats.txt").Length);
        }

        [Fact]
        public void StandingsOfFourTeamsKeptForTheNextStart()
        {
            var form = Tab<frmStatsStandings>("btnMenu02");
            Type(form, new[] { "1", "", "Reds", "5", "5", "0", "0", "+40", "10" }, new[] { "2", "", "Blues", "5", "3", "1", "1", "+10", "7" },
                       new[] { "3", "", "Greens", "5", "1", "1", "3", "-12", "3" }, new[] { "4", "", "Whites", "5", "0", "0", "5", "-38", "0" });
            Show(form);
            OnBoard("Standings", "Reds", "Blues", "Greens", "Whites");
            var next = Ui(() => new frmStatsStandings());
            // A new standings form loads the saved rows, with Whites at index 3, so the row order
            // survives into the next form.
            Assert.Equal("Whites", Ui(() => Field<DataTable>(next, "table").Rows[3]["colTeam"]));
            Ui(() => next.Dispose());
        }

        [Fact]
        public void TwoResultsAndAFixture()
        {
            var form = Tab<frmStatsResults>("btnMenu03");
            // Each result row splits the score into a home cell, a '-' cell and a guest cell.
            Type(form, new[] { "", "Reds", "", "30", "-", "28", "", "Blues" }, new[] { "", "Greens", "", "25", "-", "25", "", "Whites" });
            Show(form);
            OnBoard("Results", "Reds", "Blues", "Greens", "Whites");
            // The fixtures tab uses the same form type through btnMenu04 and saves to
            // fixtures.txt, separately from results.txt.
            form = Tab<frmStatsResults>("btnMenu04");
            Type(form, new[] { "18:00", "Reds", "", "", "-", "", "", "Greens" });
            Show(form);
            OnBoard("Results", "18:00", "Greens");
            Assert.Equal(2, File.ReadAllLines("common/data/results.txt").Length);
            Assert.Single(File.ReadAllLines("common/data/fixtures.txt"));
        }

        [Fact]
        public void RemoveTakesTheSelectedRowOutOfTheGridItsFileAndItsPage()
        {
            // The file is written before the form is created, so the form loads these three rows.
            File.WriteAllLines("common/data/stats.txt", new[] { "55%\tPossession\t45%", "12\tShots\t9", "3\tSaves\t5" });
            var form = Ui(() => { var f = new frmStatsStats(); f.Show(); return f; });
            Select(form, 1);
            Press(form, "Remove");
            // Removing row 1, Shots, leaves rows 0 and 2 in the file, and then in the grid and on
            // the page.
            Assert.Equal(new[] { "55%\tPossession\t45%", "3\tSaves\t5" }, File.ReadAllLines("common/data/stats.txt"));
            // The grid's empty new row is left out of the count.
            Assert.Equal(2, Ui(() => Field<DataGridView>(form, "dgv").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow)));
            Show(form);
            Assert.DoesNotContain("Shots", File.ReadAllText("common/vizrt/current/Stats.html"));
            Ui(() => form.Dispose());

            var history = Tab<frmStatsHistory>("btnMenu00");
            Ui(() => Field<DataTable>(history, "table").Rows.Clear());
            // The entries are added while the stats tab is showing and are read after going back
            // to the timeline.
            Tab<frmStatsStats>("btnMenu01");
            Ui(() => { cG.f_MAIN.AddSummary("7 Home Wing", "3", "", "", "picE01", ""); cG.f_MAIN.AddSummary("", "", "9", "4 Guest Back", "picE06", ""); });
            history = Tab<frmStatsHistory>("btnMenu00");
            Select(history, 0);
            Press(history, "Remove");
            // Removing row 0 leaves only the guest entry, whose text is in colInfo02.
            Assert.Equal("4 Guest Back", Ui(() => Field<DataTable>(history, "table").Rows.Cast<DataRow>().Single()["colInfo02"]));
            Assert.True(Ui(() => cG.f_MAIN.Visible));
        }

        [Fact]
        public void ARowTypedIntoTheEmptyRowJoinsTheFileAndThePage()
        {
            File.WriteAllLines("common/data/stats.txt", new[] { "55%\tPossession\t45%", "12\tShots\t9", "3\tSaves\t5" });
            var form = Ui(() => { var f = new frmStatsStats(); f.Show(); return f; });
            TypeRow(form, "7", "Blocks", "4");
            // The typed row is added as index 3, after the three loaded lines.
            Assert.Equal("7\tBlocks\t4", File.ReadAllLines("common/data/stats.txt")[3]);
            Show(form);
            Assert.Contains("Blocks", File.ReadAllText("common/vizrt/current/Stats.html"));
            Ui(() => form.Dispose());
        }

        [Fact]
        public void ATypedTimelineRowStaysWhenTheTabIsChosenAgain()
        {
            var history = Tab<frmStatsHistory>("btnMenu00");
            Ui(() => Field<DataTable>(history, "table").Rows.Clear());
            TypeRow(history, "10 Home Back", "5");
            history = Tab<frmStatsHistory>("btnMenu00");
            Assert.Equal("10 Home Back", Ui(() => Field<DataGridView>(history, "dgv").Rows[0].Cells[0].Value));
            Show(history);
            OnBoard("History", "10 Home Back");
            // The timeline the tab takes, open on its own meanwhile, comes back into the panel.
            var first = Ui(() => Application.OpenForms.OfType<frmStatsHistory>().First());
            // The timeline form is taken out of the panel and made a top-level window. Choosing
            // the tab again must put it back under pFrame.
            Ui(() => { first.Parent = null; first.TopLevel = true; first.Show(); });
            Tab<frmStatsHistory>("btnMenu00");
            Assert.Same(Field<Panel>(stats, "pFrame"), Ui(() => first.Parent));
        }

        /// <summary>Types the values into the grid's empty row, a Tab after each, Enter after the last.</summary>
        private static void TypeRow(frmStatsTable form, params string[] values)
        {
            DataGridView dgv = Field<DataGridView>(form, "dgv");
            // Selecting the first cell of the row at NewRowIndex starts editing in the empty row
            // at the bottom.
            Ui(() => dgv.CurrentCell = dgv.Rows[dgv.NewRowIndex].Cells[0]);
            for (int i = 0; i < values.Length; i++)
                Ui(() =>
                {
                    dgv.BeginEdit(true);
                    // values[i] is read inside the lambda, which is safe here because Ui runs it
                    // at once, while i still holds the current index.
                    dgv.EditingControl.Text = values[i];
                    // ProcessDialogKey is called through reflection to pass the key to the grid's
                    // own handling. Tab moves to the next cell, and Enter after the last value
                    // commits the row.
                    typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { i < values.Length - 1 ? Keys.Tab : Keys.Enter });
                });
        }

        [Fact]
        public void EmptyTableGivesTheEmptyPage()
        {
            var form = Tab<frmStatsStats>("btnMenu01");
            Type(form);
            Show(form);
            // An empty table still produces the page with its pos_table element.
            OnBoard("Stats", "<div id='pos_table'>");
        }

        [Fact]
        public void AssistantOpensANewDownloadsWindowEachTime()
        {
            Ui(() => cG.f_MAIN.ShowAI());
            var ai = Field<frmAI>(cG.f_MAIN, "f_AI");
            Assert.True(Ui(() => ai.Visible));
            // Two passes show that each press opens exactly one new downloads window, and that
            // closing it clears bDownloadsOpen.
            for (int i = 0; i < 2; i++)
            {
                Ui(() => All(ai).OfType<Button>().First(b => b.Text == "Download From Internet").PerformClick());
                var downloads = Ui(() => Application.OpenForms.OfType<frmDownloads>().Single());
                Assert.True(cG.bDownloadsOpen);
                // The downloads window holds a standings form in its f_DStandings field, and that
                // form must be visible too.
                Assert.True(Ui(() => downloads.Visible && Field<frmStatsStandings>(downloads, "f_DStandings").Visible));
                Ui(() => downloads.Close());
                Assert.False(cG.bDownloadsOpen);
            }
            Ui(() => ai.Hide());
        }
    }
}

/*
 * Each run plays one kind of match event through its editor and checks three results: the
 * regenerated HTML page, the board that shows it, and the timeline. The guest name is set first.
 * The run then switches to the CK display (with the shoot-out period selected) or to St, and
 * deletes the page file so that only this event can recreate it. Next it finds the editor in its
 * host panel, fills it and presses the kind button. The finally block puts the period, display
 * type and match view back, because later tests in the "app" collection expect that state.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using handBoard7.forms;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// Match events through their editors: from the chroma-key panel with display type CK, from
    /// the Info panel with display type St; each reaches its page, its board and the timeline.
    /// </summary>
    [Collection("app")]
    public class EventTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each theory row, so this field is read again for
        /// every case.
        /// </summary>
        private readonly frmCPanel panel = Field<frmCPanel>(cG.f_MAIN, "f_CPanel");

        /// <summary>
        /// Each read builds a new frmStatsHistory and takes its "table" field, so the counts at 56
        /// and 108 come from separate instances.
        /// </summary>
        private static DataTable Timeline => Field<DataTable>(new frmStatsHistory(), "table");

        /// <summary>
        /// Clicks the first button in the editor's pKinds panel whose text matches exactly; First
        /// throws if there is none, which fails the test.
        /// </summary>
        private static void Kind(Form editor, string text) =>
            Ui(() => Field<FlowLayoutPanel>(editor, "pKinds").Controls.OfType<Button>().First(b => b.Text == text).PerformClick());

        /// <summary>
        /// The arguments are the event kind, the display type and the page file name; CK pages
        /// carry the "CK_" prefix, and a yellow card writes the "Card" page.
        /// </summary>
        [Theory]
        [InlineData("Goal", "St", "Goal")]
        [InlineData("Goal", "CK", "CK_Goal")]
        [InlineData("CardYellow", "St", "Card")]
        [InlineData("CardYellow", "CK", "CK_Card")]
        [InlineData("Substitution", "St", "Substitution")]
        [InlineData("Substitution", "CK", "CK_Substitution")]
        [InlineData("VAR", "St", "VAR")]
        [InlineData("VAR", "CK", "CK_VAR")]
        public void EventReachesItsPageBoardAndTimeline(string kind, string type, string page)
        {
            Ui(() => { panel.tbNameGuest.Text = "GUEST FC"; return 0; });
            // These forms are needed in both branches: ck hosts the CK editors and info hosts the
            // St ones.
            var ck = Field<frm_CK>(cG.f_MAIN, "f_CK");
            var info = Field<frmCInfo>(cG.f_MAIN, "f_CInfo");
            try
            {
                if (type == "CK")
                {
                    panel.RemoteSelectDisplayType("ck");
                    // The shoot-out period pauses the board's clock script, which would replace
                    // the overlay's script on the stand-in at once.
                    Click(panel, "PeriodSelect", "btnPeriod05");
                    System.Threading.Thread.Sleep(1200);
                    cG.f_MAIN.MatchClick();
                    Ui(() => cG.f_MAIN.ShowMenu04("CK", true));
                    Click(cG.f_MAIN, "btnMenu04_Click", "btnMenu04");
                }
                else cG.f_MAIN.RemoteClick("click", "st");
                // This count is taken after the display switch and before the event, so the later
                // check measures only this event's row.
                int before = Timeline.Rows.Count;
                // Without this delete, a page left by an earlier run could pass the content checks
                // at 86–92.
                File.Delete("common/vizrt/current/" + page + ".html");

                // The same editor classes serve both displays, e.g. Goal maps to frm_CKGoal
                // whether hosted by ck or by info; every kind other than Goal, CardYellow and VAR
                // maps to frm_CKSubst.
                Type type_ = kind == "Goal" ? typeof(frm_CKGoal) : kind == "CardYellow" ? typeof(frm_CKCard) : kind == "VAR" ? typeof(frmInfoVar) : typeof(frm_CKSubst);
                Panel host;
                // VAR goes through the Info panel even on CK; the CK tabs used are btnTab02 for
                // goals, btnTab03 for cards and btnTab05 for substitutions.
                if (type == "CK" && kind != "VAR")
                {
                    Click(ck, "btnTab_Click", kind == "Goal" ? "btnTab02" : kind == "CardYellow" ? "btnTab03" : "btnTab05");
                    host = Field<Panel>(ck, "pCK");
                }
                else
                {
                    // Menu "03", the Info panel, then the event's button.
                    Click(cG.f_MAIN, "btnMenu02_Click", "btnMenu02");
                    // The Info menu labels the yellow card "Yellow Card"; every other kind's
                    // button carries the kind's own text.
                    string menu = kind == "Goal" ? "Goal" : kind == "CardYellow" ? "Yellow Card" : kind;
                    Ui(() => Field<FlowLayoutPanel>(info, "pMenu").Controls.OfType<Button>().First(b => b.Text == menu).PerformClick());
                    host = Field<Panel>(info, "pContent");
                }
                // The exact-type comparison is needed because the host can hold several
                // frmEventEditor subclasses, and OfType alone would match any of them.
                frmEventEditor editor = Ui(() => host.Controls.OfType<frmEventEditor>().First(f => f.GetType() == type_));
                Assert.True(Ui(() => editor.Visible));
                Ui(() =>
                {
                    // The player text "7 Guest Wing" is checked later in pieces: ">7<" and "Guest
                    // Wing" in the HTML, and the whole string at the start of the timeline's
                    // colInfo02.
                    Field<RadioButton>(editor, "rbGuest").Checked = true;
                    Field<ComboBox>(editor, "cmbPlayer").Text = "7 Guest Wing";
                    Field<TextBox>(editor, "tbMinute").Text = "12";
                    if (kind == "Substitution") Field<ComboBox>(editor, "cmbPlayerOut").Text = "12 Guest Substitute";
                    if (kind == "VAR") Field<TextBox>(editor, "tbTitle").Text = "GOAL CHECK";
                });
                Kind(editor, kind == "Goal" ? "Goal" : kind == "VAR" ? "Check" : "Show");

                // If the click did not write the page, this read throws and the run fails.
                string html = File.ReadAllText("common/vizrt/current/" + page + ".html");
                if (kind == "VAR") Assert.Contains("GOAL CHECK", html);
                else
                {
                    Assert.Contains("GUEST FC", html);
                    Assert.Contains(">7<", html);
                    Assert.Contains("Guest Wing", html);
                }
                if (type == "CK")
                {
                    WebView2 board = Field<WebView2>(Field<Form>(cG.f_MAIN, "f_BoardCK"), "wvCK");
                    // The CK board is judged by the last script it was sent, which must load this
                    // page into dynamicHTML01.
                    Assert.True(WaitFor(() => board.LastScript.Contains("loadHTML('dynamicHTML01','http://sb7localhost/" + page + ".html')"), 3000));
                }
                else
                {
                    Form board = Field<Form>(cG.f_MAIN, "f_BoardHtml");
                    Assert.EndsWith(page + ".html", Field<WebView2>(board, "wvHtml").Source.AbsolutePath);
                    Assert.True(Ui(() => board.Visible));
                }
                if (kind != "VAR")
                {
                    // A guest event is expected to fill colInfo02 and leave colInfo01 as an empty
                    // string; DBNull would fail the Equals check.
                    DataRow row = Timeline.Rows[Timeline.Rows.Count - 1];
                    Assert.Equal(before + 1, Timeline.Rows.Count);
                    Assert.Equal("12", row["colMin02"]);
                    Assert.StartsWith("7 Guest Wing", (string)row["colInfo02"]);
                    Assert.Equal(string.Empty, row["colInfo01"]);
                }
            }
            finally
            {
                if (type == "CK")
                {
                    Click(panel, "PeriodSelect", "btnPeriod01");
                    panel.RemoteSelectDisplayType("st");
                }
                cG.f_MAIN.MatchClick();
            }
        }
    }
}

using System.Data;

namespace handBoard7.forms
{
    /// <summary>
    /// The match timeline: the events mdiMain.AddSummary records, one row each (side texts,
    /// minutes, event code C6), editable, shown on the St board or the CK board. Every instance
    /// shows the same rows.
    /// </summary>
    public class frmStatsHistory : frmStatsTable
    {
        private static readonly DataTable events = NewTable("colInfo01", "colMin01", "C6", "colMin02", "colInfo02", "C7");
        private static readonly string[] CAPTIONS = { "Home", "Min", "Event", "Min", "Guest" };
        private string sMode = "St";

        public frmStatsHistory()
        {
            // The grid takes the events only when shown.
            table = events;
            pButtons.Controls.Add(NewButton("Back", (s, e) => Hide()));
        }

        public void ShowForm(string mode)
        {
            sMode = mode;
            // Bound anew with the events recorded by now.
            Bind(events, CAPTIONS);
            ShowForm();
        }

        public void AddEvent(string colInfo01, string colMin01, string colMin02, string colInfo02, string c6, string c7)
        {
            events.Rows.Add(colInfo01, colMin01, c6, colMin02, colInfo02, c7);
        }

        protected override int ShownColumns => 5;

        protected override void ShowTable()
        {
            if (sMode == "CK")
                cG.f_MAIN.CK_ReWriteHTML4TableHistory(null,
                    Rows(r => (r["colInfo01"] as string ?? string.Empty).Trim().Length > 0),
                    Rows(r => (r["colInfo02"] as string ?? string.Empty).Trim().Length > 0));
            else cG.f_MAIN.ReWriteHTML4TableHistory(null, Rows());
        }

        protected override void HideTable()
        {
            if (sMode == "CK") cG.f_MAIN.ExecuteJS_CK(null, "loadHTML('dynamicHTML01','blank');", null);
            else base.HideTable();
        }
    }
}

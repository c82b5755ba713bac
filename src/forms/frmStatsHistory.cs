namespace handBoard7.forms
{
    /// <summary>
    /// The match timeline: the events mdiMain.AddSummary records, shown on the St or CK board.
    /// </summary>
    public class frmStatsHistory : frmPanel
    {
        private string sMode = "St";

        public void ShowForm(string mode)
        {
            sMode = mode;
            ShowForm();
        }

        public void AddEvent(string colInfo01, string colMin01, string colMin02, string colInfo02, string c6, string c7)
        {
        }
    }
}

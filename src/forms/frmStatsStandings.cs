namespace handBoard7.forms
{
    /// <summary>
    /// The standings table.
    /// </summary>
    public class frmStatsStandings : frmPanel
    {
        private string sCaller;

        public void ShowForm(string caller)
        {
            sCaller = caller;
            ShowForm();
        }
    }
}

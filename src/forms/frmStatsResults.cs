namespace handBoard7.forms
{
    /// <summary>
    /// Results or fixtures.
    /// </summary>
    public class frmStatsResults : frmPanel
    {
        private string sType = "Results";
        private string sCaller;

        public void ShowForm(string type, string caller)
        {
            sType = type;
            sCaller = caller;
            ShowForm();
        }
    }
}

using System.Data;

namespace handBoard7.forms
{
    /// <summary>
    /// Results or fixtures (common/data/results.txt, fixtures.txt): one instance serves both. A
    /// row whose type is "!" or "#" is a day header, its text in the home column.
    /// </summary>
    public class frmStatsResults : frmStatsTable
    {
        private static readonly string[] COLUMNS = { "colType", "colHome", "colHomePath", "colHomeScore", "colSep", "colGuestScore", "colGuestPath", "colGuest" };
        private static readonly string[] CAPTIONS = { "Type", "Home", "Home logo", "Score", "-", "Score", "Guest logo", "Guest" };
        private readonly DataTable results = FileTable("common/data/results.txt", COLUMNS);
        private readonly DataTable fixtures = FileTable("common/data/fixtures.txt", COLUMNS);
        private string sType = "Results";

        public frmStatsResults()
        {
            Bind(results, CAPTIONS);
        }

        public void ShowForm(string type, string caller)
        {
            sType = type;
            Bind(type == "Results" ? results : fixtures, CAPTIONS);
            ShowForm();
        }

        protected override void ShowTable()
        {
            cG.f_MAIN.ReWriteHTML4TableResults(null, sType, Rows());
        }
    }
}

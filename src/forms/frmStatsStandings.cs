namespace handBoard7.forms
{
    /// <summary>
    /// The standings (common/data/standings.txt): position, team logo file, team, played, won,
    /// drawn, lost, goal difference, points.
    /// </summary>
    public class frmStatsStandings : frmStatsTable
    {
        private const string FILE = "common/data/standings.txt";
        public frmStatsStandings()
        {
            Bind(FileTable(FILE, "colLine", "colPath", "colTeam", "colP", "colW", "colD", "colL", "colDiff", "colPts"),
                "#", "Logo", "Team", "P", "W", "D", "L", "Diff", "Pts");
        }

        public void ShowForm(string caller)
        {
            ShowForm();
        }

        protected override void ShowTable()
        {
            cG.f_MAIN.ReWriteHTML4TableStandings(null, Rows());
        }
    }
}

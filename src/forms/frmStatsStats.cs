namespace handBoard7.forms
{
    /// <summary>
    /// Match statistics: home value, statistic, guest value (common/data/stats.txt).
    /// </summary>
    public class frmStatsStats : frmStatsTable
    {
        public frmStatsStats()
        {
            Bind(FileTable("common/data/stats.txt", "colHome", "colStats", "colGuest"), "Home", "Statistic", "Guest");
        }

        protected override void ShowTable()
        {
            cG.f_MAIN.ReWriteHTML4TableStats(null, Rows());
        }
    }
}

namespace handBoard7.forms
{
    /// <summary>
    /// Match statistics: home value, statistic, guest value.
    /// </summary>
    public class frmStatsStats : frmPanel
    {
    }
}

namespace handBoard7.forms
{
    /// <summary>
    /// The sponsors: the sponsor logo the board pages use.
    /// </summary>
    public class frmSponsors : frmPanel
    {
    }
}

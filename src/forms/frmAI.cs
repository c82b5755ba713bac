namespace handBoard7.forms
{
    /// <summary>
    /// The assistant panel.
    /// </summary>
    public class frmAI : frmPanel
    {
    }
}

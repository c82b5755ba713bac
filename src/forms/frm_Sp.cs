namespace handBoard7.forms
{
    /// <summary>
    /// The sponsor strip panel.
    /// </summary>
    public class frm_Sp : frmPanel
    {
    }
}

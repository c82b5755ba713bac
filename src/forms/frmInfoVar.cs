namespace handBoard7.forms
{
    /// <summary>
    /// The VAR editor.
    /// </summary>
    public class frmInfoVar : frmPanel
    {
    }
}

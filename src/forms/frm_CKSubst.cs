namespace handBoard7.forms
{
    /// <summary>
    /// The substitution editor of the chroma-key board.
    /// </summary>
    public class frm_CKSubst : frmPanel
    {
    }
}

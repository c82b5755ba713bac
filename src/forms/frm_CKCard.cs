namespace handBoard7.forms
{
    /// <summary>
    /// The card editor (yellow, red, 2 minutes) of the chroma-key board.
    /// </summary>
    public class frm_CKCard : frmPanel
    {
        private string sName;

        public void ShowForm(string name)
        {
            sName = name;
            ShowForm();
        }
    }
}

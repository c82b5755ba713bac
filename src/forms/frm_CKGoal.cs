namespace handBoard7.forms
{
    /// <summary>
    /// The goal editor of the chroma-key board.
    /// </summary>
    public class frm_CKGoal : frmPanel
    {
        private string sName;

        public void ShowForm(string name)
        {
            sName = name;
            ShowForm();
        }
    }
}

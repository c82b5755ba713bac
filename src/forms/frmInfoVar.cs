using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The VAR editor: a check in progress, or a decision with its positive or negative result.
    /// </summary>
    public class frmInfoVar : frmEventEditor
    {
        private readonly TextBox tbReview = new TextBox { Width = 260, Text = "VAR REVIEW" };
        private readonly TextBox tbDescription = new TextBox { Width = 260 };

        public frmInfoVar()
        {
            AddRow("Review", tbReview);
            AddRow("Description", tbDescription);
            AddKind("Check", (s, e) => ShowVar("Check", string.Empty));
            AddKind("Positive", (s, e) => ShowVar("Decision", "positive"));
            AddKind("Negative", (s, e) => ShowVar("Decision", "negative"));
        }

        public new void ShowForm()
        {
            Open("GOAL CHECK");
        }

        /// <summary>
        /// The title is the headline, the description the line under it.
        /// </summary>
        private void ShowVar(string sKind, string sResult)
        {
            string[] p = { string.Empty, sKind, sResult, "#", "VAR", tbReview.Text, tbTitle.Text, tbDescription.Text, tbTitle.Text, tbDescription.Text };
            if (CK) cG.f_MAIN.CK_ReWriteHTML4VAR(null, p);
            else cG.f_MAIN.ReWriteHTML4VAR(null, p);
        }
    }
}

/*
 * Shows a substitution, the cmbPlayer player coming in and the cmbPlayerOut player going out, on
 * the chroma-key or the HTML board, and records it with code picE05. Changes can also be gathered
 * into a list held both in the changes field and in lbChanges. Both are added to and cleared
 * together, and ShowChanges sends the whole list to the HTML board only.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The substitution editor: a player in and a player out (picE05); on the HTML board several
    /// changes collected in the list can be shown at once.
    /// </summary>
    public class frm_CKSubst : frmEventEditor
    {
        private readonly ComboBox cmbPlayerOut = NewPlayerBox();
        private readonly ListBox lbChanges = new ListBox { Width = 260, Height = 60 };
        private readonly List<(string In, string Out)> changes = new List<(string, string)>();

        public frm_CKSubst()
        {
            AddRow("Player Out", cmbPlayerOut);
            AddRow("Changes", lbChanges);
            AddKind("Show", (s, e) => ShowSubstitution());
            AddKind("Add To List", (s, e) => AddChange());
            AddKind("Show List", (s, e) => ShowChanges());
            AddKind("Clear List", (s, e) => { changes.Clear(); lbChanges.Items.Clear(); });
        }

        public new void ShowForm()
        {
            Open("SUBSTITUTION");
        }

        protected override void FillPlayers()
        {
            base.FillPlayers();
            // The out box is filled whenever the base fills its player list.
            Fill(cmbPlayerOut);
        }

        private void ShowSubstitution()
        {
            var pin = Player(cmbPlayer);
            var pout = Player(cmbPlayerOut);
            // The in/out icon is passed as an absolute path resolved against the working
            // directory.
            string inOut = Path.GetFullPath("common/images/Events_InOut_64.png");
            // The two boards take the same data in different layouts. CK puts the icon once,
            // before the player images, with Blank after each image. The HTML board puts the icon
            // after each image and adds the sponsor.
            string[] p = CK
                ? new[] { string.Empty, tbTitle.Text, cG.f_MAIN.GetTeamName(Side), "#", pin.Number, pin.Name, pout.Number, pout.Name, tbMinute.Text,
                          inOut, pin.Image, Blank, pout.Image, Blank, TeamLogo }
                : new[] { string.Empty, tbTitle.Text, cG.f_MAIN.GetTeamName(Side), "#", pin.Number, pin.Name, pout.Number, pout.Name, tbMinute.Text,
                          pin.Image, inOut, pout.Image, inOut, Sponsor, TeamLogo };
            if (CK) cG.f_MAIN.CK_ReWriteHTML4Substitution(null, p);
            else cG.f_MAIN.ReWriteHTML4Substitution(null, p);
            Record((pin.Number + " " + pin.Name).Trim() + "\n" + (pout.Number + " " + pout.Name).Trim(), "picE05");
        }

        private void AddChange()
        {
            // Takes the boxes' typed text rather than a looked-up player, so an entry that is not
            // in the list is kept as typed.
            var change = (cmbPlayer.Text.Trim(), cmbPlayerOut.Text.Trim());
            changes.Add(change);
            lbChanges.Items.Add(change.Item1 + " / " + change.Item2);
            // Each change is recorded as it is added, so Show List records nothing itself.
            Record(change.Item1 + "\n" + change.Item2, "picE05");
        }

        /// <summary>
        /// The collected changes at once, on the HTML board.
        /// </summary>
        private void ShowChanges()
        {
            // An empty list sends nothing to the board.
            if (changes.Count == 0) return;
            // Ins and outs go as two semicolon-joined lists in the same order, so the n-th in
            // pairs with the n-th out. For example, ("7 A","9 B") and ("3 C","4 D") give "7 A;3 C"
            // and "9 B;4 D".
            string[] p = { string.Empty, tbTitle.Text, cG.f_MAIN.GetTeamName(Side), "#", string.Join(";", changes.Select(c => c.In)),
                           string.Join(";", changes.Select(c => c.Out)), string.Empty, Sponsor, TeamLogo };
            cG.f_MAIN.ReWriteHTML4SubstitutionMulti(null, p);
        }
    }
}

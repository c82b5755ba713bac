/*
 * Builds the goal graphic for the chosen player in one of three kinds, one button each with its
 * own event code. It sends the graphic to the chroma-key or the HTML board, then passes the player
 * and code to Record.
 */
namespace handBoard7.forms
{
    /// <summary>
    /// The goal editor: goal, own goal or penalty goal (picE01/02/03) for a team's player.
    /// </summary>
    public class frm_CKGoal : frmEventEditor
    {
        public frm_CKGoal()
        {
            AddKind("Goal", (s, e) => ShowGoal("picE01"));
            AddKind("Own Goal", (s, e) => ShowGoal("picE02"));
            AddKind("Penalty Goal", (s, e) => ShowGoal("picE03"));
        }

        public void ShowForm(string name)
        {
            // Every name opens the same GOAL editor. The kind comes from the button pressed, not
            // from the name.
            Open("GOAL");
        }

        private void ShowGoal(string sCode)
        {
            var player = Player(cmbPlayer);
            string[] p = { string.Empty, tbTitle.Text, cG.f_MAIN.GetTeamName(Side), "#", player.Number, player.Name, tbMinute.Text,
                           Image(sCode), Blank, Sponsor, TeamLogo, player.Image, "true" };
            if (CK) cG.f_MAIN.CK_ReWriteHTML4Goal(null, p);
            else cG.f_MAIN.ReWriteHTML4Goal(null, p);
            Record((player.Number + " " + player.Name).Trim(), sCode);
        }
    }
}

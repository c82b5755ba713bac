namespace handBoard7.forms
{
    /// <summary>
    /// The card editor: yellow card (picE06), two minutes (picE07) or red card (picE08) for a
    /// team's player; the panel opens it in one of the three modes.
    /// </summary>
    public class frm_CKCard : frmEventEditor
    {
        private string sCode = "picE06";

        public frm_CKCard()
        {
            AddKind("Show", (s, e) => ShowCard());
        }

        public void ShowForm(string name)
        {
            switch (name)
            {
                case "CardRed": sCode = "picE08"; Open("RED CARD"); break;
                case "2min": sCode = "picE07"; Open("2 MINUTES"); break;
                default: sCode = "picE06"; Open("YELLOW CARD"); break;
            }
        }

        private void ShowCard()
        {
            var player = Player(cmbPlayer);
            string[] p = { string.Empty, tbTitle.Text, cG.f_MAIN.GetTeamName(Side), "#", player.Number, player.Name, tbMinute.Text,
                           Image(sCode), Blank, Sponsor, TeamLogo, player.Image };
            if (CK) cG.f_MAIN.CK_ReWriteHTML4Card(null, p);
            else cG.f_MAIN.ReWriteHTML4Card(null, p);
            Record((player.Number + " " + player.Name).Trim(), sCode);
        }
    }
}

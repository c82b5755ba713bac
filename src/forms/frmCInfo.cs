namespace handBoard7.forms
{
    /// <summary>
    /// The Info panel: team lists, referees, announcements, banner, web page, pictures, sponsors.
    /// </summary>
    public class frmCInfo : frmPanel
    {
        public void ShowSponsors()
        {
            frmSponsors f = cG.f_MAIN.GetFrmSponsors();
            f.TopLevel = false;
            Controls.Add(f);
            f.Dock = System.Windows.Forms.DockStyle.Fill;
            f.ShowForm();
        }

        public void ResetMedia()
        {
        }

        public void PlayerPlaylistNext()
        {
        }
    }
}

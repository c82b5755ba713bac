namespace handBoard7.forms
{
    /// <summary>
    /// One banner (01 or 02) of the Ad board.
    /// </summary>
    public class frmAdBannerClone : frmPanel
    {
        private string sBanner = "01";

        public void ShowForm(string banner)
        {
            sBanner = banner;
            ShowForm();
        }

        public void ShowTab()
        {
            ShowForm();
        }

        public void StopMedia()
        {
        }
    }
}

namespace handBoard7.forms
{
    /// <summary>
    /// The media window over the board.
    /// </summary>
    public class frmBoardMedia : frmBoardWindow
    {
        private string sMedia;
        private int iVolume;
        private string sMode = "Stretch";

        public frmBoardMedia()
        {
            TopMost = true;
        }

        public void PlayMedia(string sPath)
        {
            sMedia = sPath;
            OnUi(() => { AdjustFormSizeAndPosition(); Show(); });
        }

        public void StopMedia()
        {
            sMedia = null;
        }

        public string CurrentVideoPosition()
        {
            return "00:00:00";
        }

        public void VolumeIO(int iVol)
        {
            iVolume = iVol;
        }

        public void ModeDisplay(string sDisplayMode)
        {
            sMode = sDisplayMode;
        }
    }
}

namespace handBoard7.forms
{
    /// <summary>
    /// Playlists on the Ad board's media area.
    /// </summary>
    public class frmAdMedia : frmMediaSource
    {
        public frmAdMedia() : base("Ad") { }

        public void AdStopMedia()
        {
            StopPlaying();
        }
    }
}

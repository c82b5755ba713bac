namespace handBoard7.forms
{
    /// <summary>
    /// Playlists on the chroma-key board's panel.
    /// </summary>
    public class frm_CKMedia : frmMediaSource
    {
        public frm_CKMedia() : base("CK") { }

        public void CKStopMedia()
        {
            StopPlaying();
        }
    }
}

namespace handBoard7.forms
{
    /// <summary>
    /// Playlists on the chroma-key board's panel.
    /// </summary>
    public class frm_CKMedia : frmPanel
    {
        public void CKStopMedia()
        {
        }
    }
}

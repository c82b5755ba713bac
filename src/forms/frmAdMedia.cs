namespace handBoard7.forms
{
    /// <summary>
    /// Playlists on the Ad board's media area.
    /// </summary>
    public class frmAdMedia : frmPanel
    {
        public void AdStopMedia()
        {
        }

        public void PlayPlaylist(string Pl)
        {
        }
    }
}

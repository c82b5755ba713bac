namespace handBoard7.forms
{
    /// <summary>
    /// The media player panel: playlists played on the board's media window.
    /// </summary>
    public class frmCMediaPlayer : frmPanel
    {
        public void PlayPlaylist(string sName)
        {
        }

        public void ResetMedia()
        {
        }

        public void PlayerPlaylistNext()
        {
        }
    }
}

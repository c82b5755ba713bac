/*
 * Plays playlist items on a board area. Each play opens the area's Media surface, applies the
 * area's current mode and hands the file to a panel player whose end-of-item callback is the
 * playlist's next step.
 */
namespace handBoard7.forms
{
    /// <summary>
    /// A playlist played on the board's media area of the Ad or CK panel.
    /// </summary>
    public abstract class frmMediaSource : frmPlaylist
    {
        private readonly cBoardArea area;
        private readonly bool bAd;
        private bool bWholeList;
        private cPanelPlayer player;

        protected frmMediaSource(string sBoard)
        {
            area = new cBoardArea(sBoard);
            bAd = sBoard == "Ad";
        }

        /// <summary>On the Ad board the running values report it (cG.iStartPlaylistAd).</summary>
        protected override bool WholeList
        {
            // On the Ad board the flag is kept in cG.iStartPlaylistAd as 1 or 0, so it can be read
            // from there; other boards keep it in bWholeList.
            get => bAd ? cG.iStartPlaylistAd == 1 : bWholeList;
            set { if (bAd) cG.iStartPlaylistAd = value ? 1 : 0; else bWholeList = value; }
        }

        protected override void Play(string sPath)
        {
            var surface = area.Open("Media");
            // The player is created once, on the surface from the first play, and is reused after
            // that.
            if (player == null) player = new cPanelPlayer(surface, PlayerPlaylistNext);
            player.Mode = area.Mode;
            player.Play(sPath);
        }

        protected override void StopPlaying()
        {
            OnUi(() =>
            {
                player?.Stop();
                // Closing the area and resetting the list return to the stopped state, clearing
                // the current index and the whole-list flag.
                area.Close();
                ResetList();
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) player?.Dispose();
            base.Dispose(disposing);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The media window over the board: it plays a video or shows a picture in the display mode
    /// chosen, and at the end of an item asks the player for the next one.
    /// </summary>
    public class frmBoardMedia : frmBoardWindow
    {
        private readonly Panel pMedia = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black };
        private readonly cPanelPlayer player;

        public frmBoardMedia()
        {
            TopMost = true;
            Controls.Add(pMedia);
            player = new cPanelPlayer(pMedia, () => cG.f_MAIN.PlayerPlaylistNext());
        }

        public void PlayMedia(string sPath)
        {
            OnUi(() =>
            {
                AdjustFormSizeAndPosition();
                Show();
                BringToFront();
                player.Play(sPath);
            });
        }

        /// <summary>
        /// Stops what plays and hides the window, so the board shows again; harmless when idle.
        /// </summary>
        public void StopMedia()
        {
            OnUi(() =>
            {
                player.Stop();
                Hide();
            });
        }

        public string CurrentVideoPosition()
        {
            return TimeSpan.FromMilliseconds(player.Time).ToString(@"hh\:mm\:ss");
        }

        public void VolumeIO(int iVol)
        {
            player.Volume = iVol;
        }

        public void ModeDisplay(string sDisplayMode)
        {
            OnUi(() => player.Mode = sDisplayMode);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) player.Dispose();
            base.Dispose(disposing);
        }
    }
}

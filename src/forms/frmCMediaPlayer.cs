/*
 * Runs the shared playlist on the board's media window and adds volume and display-mode controls
 * under it. Play, StopPlaying and WholeList fill in the abstract hooks of frmPlaylist; whether the
 * whole list plays is kept in cG.iStartPlaylist. A timer started by Play polls cG.f_MAIN for the
 * video position until ResetMedia stops it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The media player panel: its playlist plays on the board's media window, with volume,
    /// display mode and the position on menu "06".
    /// </summary>
    public class frmCMediaPlayer : frmPlaylist
    {
        private static readonly string[] MODES = { "Stretch", "Center", "CoverCenter", "Original", "Zoom", "ZoomCenter", "SizeToFit", "SizeToFitCenter" };
        private readonly ComboBox cmbMode = new ComboBox { Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TrackBar tbVolume = new TrackBar { Width = 120, Maximum = 100, TickStyle = TickStyle.None, AutoSize = false, Height = 24 };
        private readonly Timer timerPosition = new Timer { Interval = 500 };

        public frmCMediaPlayer()
        {
            pBottom.Controls.AddRange(new Control[] { new Label { Text = "Volume", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, tbVolume, cmbMode });
            cmbMode.Items.AddRange(MODES);
            // A stored mode that is not in MODES falls back to "Stretch".
            cmbMode.SelectedItem = MODES.Contains(cG.sMediaDisplayMode) ? cG.sMediaDisplayMode : "Stretch";
            // The handler is attached after the first selection is made, so loading the setting
            // does not write it back to start.xml.
            cmbMode.SelectedIndexChanged += (s, e) =>
            {
                cG.f_MAIN?.ModeDisplay(cmbMode.SelectedItem.ToString());
                cRun.UpdateXML("start.xml", "SETTINGS", "MEDIAPLAYER", "DisplayMode", cmbMode.SelectedItem.ToString());
            };
            // The stored volume is clamped to 0..100 before assignment, because a TrackBar value
            // outside its range throws; the handler is attached afterwards for the same reason as
            // the mode.
            tbVolume.Value = Math.Max(0, Math.Min(100, cG.iMediaVolume));
            tbVolume.ValueChanged += (s, e) =>
            {
                cG.f_MAIN?.VolumeIO(tbVolume.Value);
                cRun.UpdateXML("start.xml", "SETTINGS", "MEDIAPLAYER", "Volume", tbVolume.Value.ToString());
            };
            // Polls every 500 ms from the first Play until ResetMedia.
            timerPosition.Tick += (s, e) => cG.f_MAIN.CurrentVideoPosition();
        }

        protected override void Play(string sPath)
        {
            cG.iVideoPlayed = 1;
            cG.f_MAIN.PlayMedia(sPath, "frmCMediaPlayer");
            timerPosition.Start();
        }

        protected override void StopPlaying()
        {
            cG.f_MAIN.StopMedia();
        }

        protected override bool WholeList
        {
            get => cG.iStartPlaylist == 1;
            // Stored as 1 or 0 in cG.iStartPlaylist.
            set => cG.iStartPlaylist = value ? 1 : 0;
        }

        /// <summary>
        /// Back to the stopped state, when mdiMain stops the media.
        /// </summary>
        public void ResetMedia()
        {
            timerPosition.Stop();
            cG.iVideoPlayed = 0;
            ResetList();
        }
    }
}

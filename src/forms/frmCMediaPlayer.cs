using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The media player panel: a playlist of videos and pictures played on the board's media
    /// window, one item or the whole list, with volume, display mode and the position on menu
    /// "06". Playlists are saved by name as common/playlists/&lt;name&gt;.m3u, one file a line.
    /// </summary>
    public class frmCMediaPlayer : frmPanel
    {
        internal const string PLAYLISTS = "common/playlists";
        private static readonly string[] MODES = { "Stretch", "Center", "CoverCenter", "Original", "Zoom", "ZoomCenter", "SizeToFit", "SizeToFitCenter" };
        private readonly ListBox lbPlaylist = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, HorizontalScrollbar = true };
        private readonly ComboBox cmbName = new ComboBox { Width = 150 };
        private readonly ComboBox cmbMode = new ComboBox { Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TrackBar tbVolume = new TrackBar { Width = 120, Maximum = 100, TickStyle = TickStyle.None, AutoSize = false, Height = 24 };
        private readonly Timer timerPosition = new Timer { Interval = 500 };
        private int iCurrent = -1;

        public frmCMediaPlayer()
        {
            var pTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            var pBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, Padding = new Padding(4) };
            pTop.Controls.AddRange(new Control[] { NewButton("Add", AddFiles), NewButton("Remove", RemoveItem), NewButton("Play", PlayItem), NewButton("Play All", PlayAll), NewButton("Stop", StopAll), NewButton("Next", (s, e) => PlayerPlaylistNext()) });
            pBottom.Controls.AddRange(new Control[] { cmbName, NewButton("Save", SaveList), NewButton("Load", LoadList), new Label { Text = "Volume", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, tbVolume, cmbMode });
            lbPlaylist.BackColor = BackColor;
            lbPlaylist.ForeColor = ForeColor;
            lbPlaylist.DoubleClick += PlayItem;
            Controls.Add(lbPlaylist);
            Controls.Add(pTop);
            Controls.Add(pBottom);
            cmbMode.Items.AddRange(MODES);
            cmbMode.SelectedItem = MODES.Contains(cG.sMediaDisplayMode) ? cG.sMediaDisplayMode : "Stretch";
            cmbMode.SelectedIndexChanged += (s, e) => cG.f_MAIN?.ModeDisplay(cmbMode.SelectedItem.ToString());
            tbVolume.Value = Math.Max(0, Math.Min(100, cG.iMediaVolume));
            tbVolume.ValueChanged += (s, e) => cG.f_MAIN?.VolumeIO(tbVolume.Value);
            timerPosition.Tick += (s, e) => cG.f_MAIN.CurrentVideoPosition();
            FillNames();
        }


        private void FillNames()
        {
            cmbName.Items.Clear();
            if (Directory.Exists(PLAYLISTS)) cmbName.Items.AddRange(Directory.GetFiles(PLAYLISTS, "*.m3u").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray<object>());
        }

        private void AddFiles(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Multiselect = true, Title = "Select Media File", Filter = "Media Files|*.mp4;*.avi;*.mkv;*.mov;*.webm;*.y4m;*.png;*.jpg;*.jpeg;*.bmp;*.gif|All Files|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) lbPlaylist.Items.AddRange(dlg.FileNames);
            }
        }

        private void RemoveItem(object sender, EventArgs e)
        {
            if (lbPlaylist.SelectedIndex >= 0) lbPlaylist.Items.RemoveAt(lbPlaylist.SelectedIndex);
        }

        /// <summary>
        /// Plays the selected item alone.
        /// </summary>
        private void PlayItem(object sender, EventArgs e)
        {
            if (lbPlaylist.SelectedIndex < 0) return;
            cG.iStartPlaylist = 0;
            Play(lbPlaylist.SelectedIndex);
        }

        /// <summary>
        /// Plays the whole list from its first item.
        /// </summary>
        private void PlayAll(object sender, EventArgs e)
        {
            if (lbPlaylist.Items.Count == 0) return;
            cG.iStartPlaylist = 1;
            Play(0);
        }

        private void Play(int index)
        {
            cG.iVideoPlayed = 1;
            cG.f_MAIN.PlayMedia(lbPlaylist.Items[index].ToString(), "frmCMediaPlayer");
            iCurrent = index;
            lbPlaylist.SelectedIndex = index;
            timerPosition.Start();
        }

        private void StopAll(object sender, EventArgs e)
        {
            cG.f_MAIN.StopMedia();
        }

        /// <summary>
        /// At the end of an item: the next one while the whole list plays, otherwise the stop.
        /// </summary>
        public void PlayerPlaylistNext()
        {
            if (cG.iStartPlaylist == 1 && iCurrent + 1 < lbPlaylist.Items.Count) Play(iCurrent + 1);
            else cG.f_MAIN.StopMedia();
        }

        /// <summary>
        /// Back to the stopped state, when mdiMain stops the media.
        /// </summary>
        public void ResetMedia()
        {
            timerPosition.Stop();
            iCurrent = -1;
            cG.iStartPlaylist = 0;
            cG.iVideoPlayed = 0;
        }

        private void SaveList(object sender, EventArgs e)
        {
            string sName = Path.GetFileName(cmbName.Text.Trim());
            if (sName.Length == 0) return;
            Directory.CreateDirectory(PLAYLISTS);
            File.WriteAllLines(Path.Combine(PLAYLISTS, sName + ".m3u"), lbPlaylist.Items.Cast<object>().Select(i => i.ToString()));
            FillNames();
        }

        private void LoadList(object sender, EventArgs e)
        {
            LoadPlaylist(cmbName.Text);
        }

        private bool LoadPlaylist(string sName)
        {
            string sFile = Path.Combine(PLAYLISTS, Path.GetFileName((sName ?? string.Empty).Trim()) + ".m3u");
            if (!File.Exists(sFile)) return false;
            lbPlaylist.Items.Clear();
            lbPlaylist.Items.AddRange(File.ReadAllLines(sFile).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToArray<object>());
            cmbName.Text = sName;
            return true;
        }

        /// <summary>
        /// Plays the playlist saved under the name (the remote start_playlist); an unknown name
        /// changes nothing.
        /// </summary>
        public void PlayPlaylist(string sName)
        {
            if (LoadPlaylist(sName)) PlayAll(this, EventArgs.Empty);
        }
    }
}

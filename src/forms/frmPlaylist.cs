using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// A playlist of videos and pictures: one item or the whole list is played, the next item
    /// follows at the end of one. Playlists are saved by name as common/playlists/&lt;name&gt;.m3u,
    /// one file a line.
    /// </summary>
    public abstract class frmPlaylist : frmPanel
    {
        internal const string PLAYLISTS = "common/playlists";
        protected readonly ListBox lbPlaylist = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, HorizontalScrollbar = true };
        protected readonly ComboBox cmbName = new ComboBox { Width = 150 };
        protected readonly FlowLayoutPanel pBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, Padding = new Padding(4) };
        private int iCurrent = -1;

        protected frmPlaylist()
        {
            var pTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            pTop.Controls.AddRange(new Control[] { NewButton("Add", (s, e) => AddFiles(lbPlaylist, "Media Files|*.mp4;*.avi;*.mkv;*.mov;*.webm;*.y4m;*.png;*.jpg;*.jpeg;*.bmp;*.gif|All Files|*.*")), NewButton("Remove", (s, e) => RemoveSelected(lbPlaylist)), NewButton("Play", PlayItem), NewButton("Play All", PlayAll), NewButton("Stop", StopAll), NewButton("Next", (s, e) => PlayerPlaylistNext()) });
            pBottom.Controls.AddRange(new Control[] { cmbName, NewButton("Save", SaveList), NewButton("Load", LoadList) });
            lbPlaylist.BackColor = BackColor;
            lbPlaylist.ForeColor = ForeColor;
            lbPlaylist.DoubleClick += PlayItem;
            Controls.Add(lbPlaylist);
            Controls.Add(pTop);
            Controls.Add(pBottom);
            FillNames();
        }

        /// <summary>Plays one item of the list.</summary>
        protected abstract void Play(string sPath);

        /// <summary>Stops playing.</summary>
        protected abstract void StopPlaying();

        /// <summary>Whether the whole list plays (kept where the program reports it).</summary>
        protected abstract bool WholeList { get; set; }

        private void FillNames()
        {
            cmbName.Items.Clear();
            if (Directory.Exists(PLAYLISTS)) cmbName.Items.AddRange(Directory.GetFiles(PLAYLISTS, "*.m3u").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray<object>());
        }

        /// <summary>
        /// Plays the selected item alone.
        /// </summary>
        private void PlayItem(object sender, EventArgs e)
        {
            if (lbPlaylist.SelectedIndex < 0) return;
            WholeList = false;
            PlayAt(lbPlaylist.SelectedIndex);
        }

        /// <summary>
        /// Plays the whole list from its first item.
        /// </summary>
        private void PlayAll(object sender, EventArgs e)
        {
            if (lbPlaylist.Items.Count == 0) return;
            WholeList = true;
            PlayAt(0);
        }

        private void PlayAt(int index)
        {
            Play(lbPlaylist.Items[index].ToString());
            iCurrent = index;
            lbPlaylist.SelectedIndex = index;
        }

        private void StopAll(object sender, EventArgs e)
        {
            StopPlaying();
        }

        /// <summary>
        /// At the end of an item: the next one while the whole list plays, otherwise the stop.
        /// </summary>
        public void PlayerPlaylistNext()
        {
            if (WholeList && iCurrent >= 0 && iCurrent + 1 < lbPlaylist.Items.Count) PlayAt(iCurrent + 1);
            else StopPlaying();
        }

        /// <summary>
        /// Back to the stopped state.
        /// </summary>
        protected void ResetList()
        {
            iCurrent = -1;
            WholeList = false;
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
        /// Plays the playlist saved under the name (the remote commands); an unknown name changes
        /// nothing.
        /// </summary>
        public void PlayPlaylist(string sName)
        {
            if (LoadPlaylist(sName)) PlayAll(this, EventArgs.Empty);
        }
    }
}

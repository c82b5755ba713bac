using System;
using System.Drawing;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The look and the showing shared by the panels that mdiMain and its panels embed.
    /// </summary>
    public class frmPanel : Form
    {
        public frmPanel()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.FromArgb(37, 37, 37);
            ForeColor = Color.White;
            ShowInTaskbar = false;
            Font = new Font("Segoe UI", 9.75F);
        }

        /// <summary>
        /// Shows the panel above its siblings.
        /// </summary>
        public void ShowForm()
        {
            Show();
            BringToFront();
        }

        public void SetFocus()
        {
            Focus();
        }

        /// <summary>
        /// Runs the action on the panel's thread; a call from another thread is posted there.
        /// </summary>
        protected void OnUi(Action action)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(action);
            else action();
        }

        protected const string IMAGES = "Image Files|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All Files|*.*";

        /// <summary>
        /// The files chosen in the file dialog, none when it is cancelled.
        /// </summary>
        protected string[] PickFiles(string sFilter, bool bMultiple)
        {
            using (var dlg = new OpenFileDialog { Multiselect = bMultiple, Title = "Select Media File", Filter = sFilter })
            {
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileNames : new string[0];
            }
        }

        /// <summary>
        /// Adds the files chosen in the file dialog to the list.
        /// </summary>
        protected void AddFiles(ListBox list, string sFilter)
        {
            list.Items.AddRange(PickFiles(sFilter, true));
        }

        protected static void RemoveSelected(ListBox list)
        {
            if (list.SelectedIndex >= 0) list.Items.RemoveAt(list.SelectedIndex);
        }

        protected static Button NewButton(string sText, EventHandler click)
        {
            var b = new Button { Text = sText, AutoSize = true, FlatStyle = FlatStyle.Flat, BackColor = Color.Olive };
            b.Click += click;
            return b;
        }
    }
}

using System;
using System.Windows.Forms;

namespace handBoard7
{
    /// <summary>
    /// The form the message loop runs: once shown it shows the main window with its control panel
    /// and board, then hides itself. The main window ends the program.
    /// </summary>
    public class frmSplash : Form
    {
        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            Opacity = 0;
            Size = new System.Drawing.Size(1, 1);
            Shown += (s, e) => BeginInvoke(new Action(() =>
            {
                cG.f_MAIN.Show();
                cG.f_MAIN.ShowCPanel();
                Hide();
            }));
        }
    }
}

/*
 * Lets an operator type a camera or stream address and play it on a board area named by the
 * subclass. Start opens the area's "Camera" surface and runs one cStream on it in the area's
 * display mode. Stop can come from any thread and is passed to the UI thread before it stops the
 * stream and closes the area.
 */
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// A camera or network stream (cStream, with its reconnect) on the board's media area of the
    /// Ad or CK panel.
    /// </summary>
    public abstract class frmCameraSource : frmPanel
    {
        private readonly cBoardArea area;
        private readonly TextBox tbAddress = new TextBox { Width = 360 };
        /// <summary>
        /// Created on the first Start and reused by later starts; disposed with the form.
        /// </summary>
        private cStream stream;

        protected frmCameraSource(string sBoard)
        {
            area = new cBoardArea(sBoard);
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(NewButton("Start", (s, e) => StartStream()));
            buttons.Controls.Add(NewButton("Stop", (s, e) => Stop()));
            page.Controls.AddRange(new Control[] { new Label { Text = "Camera or stream address (rtsp://, http://, file:///)", AutoSize = true }, tbAddress, buttons });
            Controls.Add(page);
        }

        private void StartStream()
        {
            // A blank address does nothing, and the area is not opened.
            if (string.IsNullOrWhiteSpace(tbAddress.Text)) return;
            Panel surface = area.Open("Camera");
            if (stream == null) stream = new cStream();
            stream.Start(tbAddress.Text.Trim(), surface, area.Mode);
        }

        public void Stop()
        {
            // Marshalled so other threads can stop the source.
            OnUi(() =>
            {
                stream?.Stop();
                area.Close();
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) stream?.Dispose();
            base.Dispose(disposing);
        }
    }
}

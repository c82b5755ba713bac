/*
 * Copies a chosen screen rectangle onto a board area named by the subclass, ten frames a second.
 * StartCapture opens the area's "Capture" surface and starts a 100 ms timer. Each tick grabs the
 * rectangle into a new bitmap, disposes the previous one and draws the new one in the area's
 * display mode. Stop can run from any thread; it stops the timer and closes the area on the UI
 * thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// A rectangle of the screen copied onto the board's media area of the Ad or CK panel, ten
    /// times a second.
    /// </summary>
    public abstract class frmCaptureSource : frmPanel
    {
        private readonly cBoardArea area;
        /// <summary>
        /// Position and size start at 0,0 and 640x360; NumericUpDown's default minimum of 0 keeps
        /// all four from going negative.
        /// </summary>
        private readonly NumericUpDown nX = NewNumber(0), nY = NewNumber(0), nWidth = NewNumber(640), nHeight = NewNumber(360);
        private readonly Timer timerCapture = new Timer { Interval = 100 };
        private Panel surface;
        /// <summary>
        /// The most recent capture; each tick replaces it.
        /// </summary>
        private Bitmap frame;

        protected frmCaptureSource(string sBoard)
        {
            area = new cBoardArea(sBoard);
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var rect = new FlowLayoutPanel { AutoSize = true };
            rect.Controls.AddRange(new Control[] { new Label { Text = "X", AutoSize = true }, nX, new Label { Text = "Y", AutoSize = true }, nY,
                                                    new Label { Text = "Width", AutoSize = true }, nWidth, new Label { Text = "Height", AutoSize = true }, nHeight });
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(NewButton("Start", (s, e) => StartCapture()));
            buttons.Controls.Add(NewButton("Stop", (s, e) => Stop()));
            page.Controls.AddRange(new Control[] { new Label { Text = "Screen rectangle", AutoSize = true }, rect, buttons });
            Controls.Add(page);
            timerCapture.Tick += (s, e) => CaptureFrame();
        }

        /// <summary>
        /// The initializer sets Maximum before Value; with the default maximum of 100, a Value of
        /// 640 would throw.
        /// </summary>
        private static NumericUpDown NewNumber(int value) => new NumericUpDown { Maximum = 38400, Width = 70, Value = value };

        private void StartCapture()
        {
            surface = area.Open("Capture");
            timerCapture.Start();
            // Draws the first frame at once instead of waiting for the first tick.
            CaptureFrame();
        }

        private void CaptureFrame()
        {
            // A zero width or height becomes 1, since a Bitmap needs a positive size.
            var size = new Size(Math.Max(1, (int)nWidth.Value), Math.Max(1, (int)nHeight.Value));
            var bmp = new Bitmap(size.Width, size.Height);
            // Copies the screen from (X, Y) into the bitmap's top-left corner, at the bitmap's
            // full size.
            using (Graphics g = Graphics.FromImage(bmp)) g.CopyFromScreen((int)nX.Value, (int)nY.Value, 0, 0, size);
            // The old bitmap is disposed only once the new one exists, so frame always holds a
            // complete capture.
            frame?.Dispose();
            frame = bmp;
            using (Graphics g = surface.CreateGraphics()) cStream.DrawBitmap(g, frame, surface.ClientRectangle, area.Mode);
        }

        public void Stop()
        {
            OnUi(() =>
            {
                // The timer stops before the area closes so no tick draws on a closed surface.
                timerCapture.Stop();
                area.Close();
            });
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace handBoard7.Sticky
{
    /// <summary>
    /// Snaps a form to the edges of the screen's working area and of the other open forms when it
    /// is moved or resized to within StickGap pixels of them.
    /// </summary>
    public class StickyWindow
    {
        public const int StickGap = 10;
        private readonly Form form;
        private bool bSnapping;

        public bool StickOnMove { get; set; }
        public bool StickOnResize { get; set; }
        public bool StickToOther { get; set; }
        public bool StickToScreen { get; set; }

        public StickyWindow(Form form)
        {
            this.form = form;
            form.Move += (s, e) => { if (StickOnMove) Snap(false); };
            form.Resize += (s, e) => { if (StickOnResize) Snap(true); };
        }

        private void Snap(bool bResize)
        {
            if (bSnapping || form.WindowState != FormWindowState.Normal) return;
            Rectangle r = form.Bounds;
            int dx = StickGap + 1, dy = StickGap + 1;
            if (StickToScreen) Nearest(Screen.GetWorkingArea(form), r, true, ref dx, ref dy, bResize);
            if (StickToOther)
                foreach (Form other in Application.OpenForms)
                    if (other != form && other.Visible && other.TopLevel) Nearest(other.Bounds, r, false, ref dx, ref dy, bResize);
            if (Math.Abs(dx) > StickGap) dx = 0;
            if (Math.Abs(dy) > StickGap) dy = 0;
            if (dx == 0 && dy == 0) return;
            bSnapping = true;
            if (bResize) form.Size = new Size(r.Width + dx, r.Height + dy);
            else form.Location = new Point(r.X + dx, r.Y + dy);
            bSnapping = false;
        }

        /// <summary>
        /// Keeps the smallest shift that lays one of the form's edges on one of the target's edges:
        /// inside edges for the screen, touching outside edges for another form. A resize moves
        /// only the right and bottom edges.
        /// </summary>
        private static void Nearest(Rectangle target, Rectangle r, bool bInside, ref int dx, ref int dy, bool bResize)
        {
            int[] xs = bInside ? new[] { target.Left, target.Right } : new[] { target.Right, target.Left };
            int[] ys = bInside ? new[] { target.Top, target.Bottom } : new[] { target.Bottom, target.Top };
            if (!bResize) Closer(ref dx, xs[0] - r.Left);
            Closer(ref dx, xs[1] - r.Right);
            if (!bResize) Closer(ref dy, ys[0] - r.Top);
            Closer(ref dy, ys[1] - r.Bottom);
        }

        private static void Closer(ref int best, int d)
        {
            if (Math.Abs(d) < Math.Abs(best)) best = d;
        }
    }
}

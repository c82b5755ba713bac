using System.Drawing;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// Where a source of the Ad or CK panel draws: a surface over the board's media area
    /// (AdGetPanel or CKGetPanel). Opening it stops the panel's other two sources, brings the area
    /// forward and makes the panel's menu button blink; closing it undoes that and is harmless
    /// when idle.
    /// </summary>
    internal class cBoardArea
    {
        private readonly string sBoard;
        private Panel surface;

        public cBoardArea(string sBoard)
        {
            this.sBoard = sBoard;
        }

        private bool CK => sBoard == "CK";

        private Panel Area => CK ? cG.f_MAIN.CKGetPanel() : cG.f_MAIN.AdGetPanel();

        /// <summary>The display mode of the sources (SETTINGS/Ad/DisplayMode).</summary>
        public string Mode => cRun.ReadXML("start.xml", "SETTINGS", "Ad", "DisplayMode") ?? "Stretch";

        public bool IsOpen => surface != null && surface.Visible;

        public Panel Open(string sKind)
        {
            foreach (string other in new[] { "Media", "Camera", "Capture" })
            {
                if (other == sKind) continue;
                if (CK) { if (other == "Media") cG.f_MAIN.CKStopMedia(); else if (other == "Camera") cG.f_MAIN.CKStopCamera(); else cG.f_MAIN.CKStopCapture(); }
                else { if (other == "Media") cG.f_MAIN.AdStopMedia(); else if (other == "Camera") cG.f_MAIN.AdStopCamera(); else cG.f_MAIN.AdStopCapture(); }
            }
            Panel area = Area;
            if (surface == null)
            {
                surface = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black };
                area.Controls.Add(surface);
            }
            surface.Visible = true;
            surface.BringToFront();
            if (CK)
            {
                area.Visible = true;
                area.BringToFront();
                cG.f_MAIN.CKTimerPulseStart(sKind);
            }
            else
            {
                cG.f_MAIN.SelectScene("Media");
                cG.f_MAIN.AdTimerPulseStart(sKind);
            }
            return surface;
        }

        public void Close()
        {
            if (!IsOpen) return;
            surface.Visible = false;
            if (CK)
            {
                Area.Visible = false;
                cG.f_MAIN.CKTimerPulseStop();
            }
            else cG.f_MAIN.AdTimerPulseStop();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace handBoard7.forms
{
    /// <summary>
    /// The board of the Ad display type: the scoreboard area, the media area and two banners, laid
    /// out from configAd.xml each time the board is placed. A banner with dock "Yes" takes its
    /// strip from the whole board, one with dock "No" from the media area; sizes are percent of
    /// the board's width or height.
    /// </summary>
    public class frmBoardAd : frmBoardWindow
    {
        private readonly Panel pScore = new Panel();
        private readonly Panel pMedia = new Panel { BackColor = Color.Black };
        private readonly Panel pBanner01 = new Panel();
        private readonly Panel pBanner02 = new Panel();
        private readonly WebView2 wvScore;
        private readonly WebView2 wvTop;
        private readonly WebView2 wvBtm;

        public frmBoardAd()
        {
            Controls.AddRange(new Control[] { pBanner01, pBanner02, pScore, pMedia });
            wvScore = NewView(pScore);
            wvTop = NewView(pBanner01);
            wvBtm = NewView(pBanner02);
            LayoutBoard();
        }

        protected override void LayoutBoard()
        {
            if (pScore == null) return;
            Rectangle area = ClientRectangle;
            foreach (var (name, panel) in new[] { ("Banner01", pBanner01), ("Banner02", pBanner02) })
                if (cRun.ReadXML("configAd.xml", "CONFIG", name, "dock") == "Yes") Place(panel, name, ref area);
            Place(pScore, "Scoreboard", ref area);
            foreach (var (name, panel) in new[] { ("Banner01", pBanner01), ("Banner02", pBanner02) })
                if (cRun.ReadXML("configAd.xml", "CONFIG", name, "dock") != "Yes") Place(panel, name, ref area);
            pMedia.Bounds = area;
        }

        /// <summary>
        /// Cuts the area's strip for one part at its align side and gives it to the panel.
        /// </summary>
        private void Place(Panel panel, string sName, ref Rectangle area)
        {
            int.TryParse(cRun.ReadXML("configAd.xml", "CONFIG", sName, "size"), out int size);
            bool bShown = size > 0 && cRun.ReadXML("configAd.xml", "CONFIG", sName, "visible") != "No";
            panel.Visible = bShown;
            if (!bShown) return;
            int w = Math.Min(area.Width, ClientSize.Width * size / 100);
            int h = Math.Min(area.Height, ClientSize.Height * size / 100);
            switch (cRun.ReadXML("configAd.xml", "CONFIG", sName, "align"))
            {
                case "Top": panel.Bounds = new Rectangle(area.X, area.Y, area.Width, h); area.Y += h; area.Height -= h; break;
                case "Bottom": panel.Bounds = new Rectangle(area.X, area.Bottom - h, area.Width, h); area.Height -= h; break;
                case "Right": panel.Bounds = new Rectangle(area.Right - w, area.Y, w, area.Height); area.Width -= w; break;
                default: panel.Bounds = new Rectangle(area.X, area.Y, w, area.Height); area.X += w; area.Width -= w; break;
            }
        }

        public void LoadPage(string sPath)
        {
            OnUi(() => { LayoutBoard(); Navigate(wvScore, sPath); });
        }

        public void LoadPageTop(string sPath)
        {
            OnUi(() => Navigate(wvTop, sPath));
        }

        public void LoadPageBtm(string sPath)
        {
            OnUi(() => Navigate(wvBtm, sPath));
        }

        public void ExecuteJS(string script)
        {
            RunScript(wvScore, script);
        }

        public Panel AdGetPanel()
        {
            return pMedia;
        }

        public Size AdGetPanelSize()
        {
            return pMedia.Size;
        }

        public Panel AdGetBannerPanel01()
        {
            return pBanner01;
        }

        public Panel AdGetBannerPanel02()
        {
            return pBanner02;
        }

        /// <summary>
        /// Brings the named area ("Scoreboard" or "Media") forward.
        /// </summary>
        public void SelectScene(string sScene)
        {
            OnUi(() => (sScene == "Scoreboard" ? (Control)pScore : pMedia).BringToFront());
        }
    }
}

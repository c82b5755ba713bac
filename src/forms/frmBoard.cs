/*
 * Hosts two web views, the game page and the sponsor strip, each in its own panel. Both page loads
 * lay the board out again first, so the strip follows the current display type, height and
 * location. Scripts go only to the game page.
 */
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace handBoard7.forms
{
    /// <summary>
    /// The board of the St and Sp display types: the game page, and in Sp the sponsor strip at
    /// cG.sSpLocation (Top or Bottom), cG.iSpHeight pixels high.
    /// </summary>
    public class frmBoard : frmBoardWindow
    {
        private readonly Panel pSp = new Panel { Visible = false };
        private readonly Panel pGame = new Panel();
        private readonly WebView2 wvGame;
        private readonly WebView2 wvSp;

        public frmBoard()
        {
            Controls.Add(pGame);
            Controls.Add(pSp);
            wvGame = NewView(pGame);
            wvSp = NewView(pSp);
            LayoutBoard();
        }

        protected override void LayoutBoard()
        {
            if (pGame == null) return;
            bool bSp = cG.sDisplayType == "Sp";
            // Outside Sp the strip gets height 0 and is hidden, so the game fills the client area.
            // Example: Sp at 1920x1080 with iSpHeight 100 and a location other than Top puts the
            // strip at y 980 and the game at y 0, 980 high.
            int h = bSp ? cG.iSpHeight : 0;
            pSp.Visible = bSp;
            pSp.SetBounds(0, cG.sSpLocation == "Top" ? 0 : ClientSize.Height - h, ClientSize.Width, h);
            pGame.SetBounds(0, cG.sSpLocation == "Top" ? h : 0, ClientSize.Width, ClientSize.Height - h);
        }

        public void LoadPage(string sPath)
        {
            OnUi(() => { LayoutBoard(); Navigate(wvGame, sPath); });
        }

        public void LoadPageSp(string sPath)
        {
            OnUi(() => { LayoutBoard(); Navigate(wvSp, sPath); });
        }

        public void ExecuteJS(string script)
        {
            RunScript(wvGame, script);
        }
    }
}

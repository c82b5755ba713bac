using Microsoft.Web.WebView2.WinForms;

namespace handBoard7.forms
{
    /// <summary>
    /// The page shown above the board: event overlays, lists, tables and web pages.
    /// </summary>
    public class frmBoardHtml : frmBoardWindow
    {
        private readonly WebView2 wvHtml;

        public frmBoardHtml()
        {
            TopMost = true;
            wvHtml = NewView(this);
        }

        public void LoadPage(string sPath)
        {
            LoadWebPage(sPath);
        }

        public void LoadWebPage(string sUrl)
        {
            OnUi(() =>
            {
                Navigate(wvHtml, sUrl);
                Show();
                BringToFront();
            });
        }

        public void ExecuteJS(string script)
        {
            RunScript(wvHtml, script);
        }

        /// <summary>
        /// Hides the page and blanks it, which also stops its video.
        /// </summary>
        public void Quit()
        {
            OnUi(() =>
            {
                Hide();
                Navigate(wvHtml, "about:blank");
            });
        }
    }
}

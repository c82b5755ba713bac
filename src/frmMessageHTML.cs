using Microsoft.Web.WebView2.WinForms;

namespace handBoard7
{
    /// <summary>
    /// An HTML message shown in the main window's work area.
    /// </summary>
    public class frmMessageHTML : forms.frmPanel
    {
        private readonly WebView2 wvMessage = new WebView2 { Dock = System.Windows.Forms.DockStyle.Fill };

        public frmMessageHTML()
        {
            Controls.Add(wvMessage);
            wvMessage.EnsureCoreWebView2Async();
        }

        public void LoadPage(string sPath)
        {
            wvMessage.CoreWebView2?.Navigate(new System.Uri(cRun.GetFullPath(sPath)).AbsoluteUri);
        }
    }
}

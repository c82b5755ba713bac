using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace handBoard7.forms
{
    /// <summary>
    /// The chroma-key board: a master page whose loadHTML(id, url) fills its areas with pages from
    /// http://sb7localhost/ (common/vizrt/current), over the key colour cG.sCK_Color, and a panel
    /// for media behind it.
    /// </summary>
    public class frmBoardCK : frmBoardWindow
    {
        private readonly Panel pCK = new Panel { Dock = DockStyle.Fill, Visible = false };
        private readonly WebView2 wvCK;

        public frmBoardCK()
        {
            Controls.Add(pCK);
            wvCK = NewView(this);
            wvCK.CoreWebView2?.SetVirtualHostNameToFolderMapping("sb7localhost", Path.GetFullPath("common/vizrt/current"), CoreWebView2HostResourceAccessKind.Allow);
            CKSetTransparent();
        }

        public void LoadMasterPage(string sPath)
        {
            OnUi(() => Navigate(wvCK, sPath));
        }

        /// <summary>
        /// Runs a script such as loadHTML(...) in the master page.
        /// </summary>
        public void LoadPage(string script)
        {
            OnUi(() => RunScript(wvCK, script));
        }

        public void ExecuteJS(string script)
        {
            RunScript(wvCK, script);
        }

        public Panel CKGetPanel()
        {
            return pCK;
        }

        /// <summary>
        /// Lays the key colour under the pages; "Transparent" makes the board see-through.
        /// </summary>
        public void CKSetTransparent()
        {
            OnUi(() =>
            {
                Color key;
                switch (cG.sCK_Color)
                {
                    case "Green": key = Color.Lime; break;
                    case "Blue": key = Color.Blue; break;
                    case "Magenta": key = Color.Magenta; break;
                    default: key = Color.FromArgb(1, 2, 3); break;
                }
                BackColor = key;
                TransparencyKey = cG.sCK_Color == "Transparent" ? key : Color.Empty;
                wvCK.DefaultBackgroundColor = key;
            });
        }
    }
}

using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The assistant screen: it opens the downloads window, a new one each time, since a closed
    /// one cannot be shown again.
    /// </summary>
    public class frmAI : frmPanel
    {
        public frmAI()
        {
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            page.Controls.Add(NewButton(cRun.ReadXML("common/xml/lang.xml", "LANG", "DownloadFromInternet", cG.sLang) ?? "Download From Internet", (s, e) => new frmDownloads().ShowForm()));
            page.Controls.Add(NewButton("Back", (s, e) => Hide()));
            Controls.Add(page);
        }
    }
}

/*
 * Shows one of three setting pages inside pContent: the game mode dialog, the language list and
 * the remote server fields. The public OpenLanguage and OpenRemote also embed the whole panel in
 * cG.f_MAIN's work area the first time they run, so they work even before the panel has a parent.
 * A language choice is saved to start.xml and then pushed to cG.f_MAIN and to each open form of
 * the listed types. Saving the remote settings writes PIN and Open to start.xml and then starts or
 * stops cG.UserAPI's server.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace handBoard7.forms
{
    /// <summary>
    /// The settings panel: the game mode (frmTimeSet), the language of the panels, and the remote
    /// control server.
    /// </summary>
    public class frmCSettings : frmPanel
    {
        /// <summary>
        /// A relative path, so it is resolved against the current working directory.
        /// </summary>
        private const string LANG = "common/xml/lang.xml";
        private readonly Panel pContent = new Panel { Dock = DockStyle.Fill };
        private readonly ListBox lbLanguages = new ListBox { Width = 200, Height = 120 };
        private readonly TextBox tbPIN = new TextBox { Width = 120 };
        private readonly CheckBox chkOpen = new CheckBox { Text = "Open", AutoSize = true };
        private readonly Label lblAddress = new Label { AutoSize = true };

        public frmCSettings()
        {
            var pMenu = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 130, FlowDirection = FlowDirection.TopDown, Padding = new Padding(4) };
            pMenu.Controls.Add(NewButton("Game Mode", (s, e) => OpenGameMode()));
            pMenu.Controls.Add(NewButton("Language", (s, e) => OpenLanguage("Language")));
            pMenu.Controls.Add(NewButton("Remote", (s, e) => OpenRemote()));
            // Fill is added before the Left menu so the menu keeps its strip.
            Controls.Add(pContent);
            Controls.Add(pMenu);
            lbLanguages.BackColor = BackColor;
            lbLanguages.ForeColor = ForeColor;
            lbLanguages.Click += SelectLanguage;
        }

        /// <summary>
        /// Opened from the control panel's icons, the panel takes the main window's work area.
        /// </summary>
        private void ShowInWorkArea()
        {
            // Only the first call embeds and sizes the panel; later calls just show it again.
            if (Parent == null)
            {
                TopLevel = false;
                cG.f_MAIN.GetWorkArea().Controls.Add(this);
                Size = cG.f_MAIN.GetWorkArea().ClientSize;
            }
            ShowForm();
        }

        private void ShowPage(params Control[] controls)
        {
            // Each page replaces the previous one.
            pContent.Controls.Clear();
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            page.Controls.AddRange(controls);
            pContent.Controls.Add(page);
        }

        /// <summary>
        /// The game mode dialog; the control panel takes what it saves at once.
        /// </summary>
        private void OpenGameMode()
        {
            // The dialog is modal; ReloadMode runs after it closes, whether it was confirmed or
            // cancelled.
            using (var dlg = new frmTimeSet()) dlg.ShowDialog(this);
            cG.f_MAIN.ReloadMode();
        }

        /// <summary>
        /// The languages lang.xml holds; the one chosen is stored and the open panels show it.
        /// </summary>
        public void OpenLanguage(string sType)
        {
            lbLanguages.Items.Clear();
            // The languages are the element names one level below the root's children, without
            // duplicates and sorted. For example, a root holding <k1><en/><de/></k1><k2><en/></k2>
            // gives "de" and "en".
            if (File.Exists(LANG))
                lbLanguages.Items.AddRange(XDocument.Load(LANG).Root.Elements().SelectMany(k => k.Elements()).Select(l => l.Name.LocalName).Distinct().OrderBy(l => l).ToArray<object>());
            // A current language that is not in the list leaves nothing selected.
            lbLanguages.SelectedItem = cG.sLang;
            ShowPage(new Label { Text = sType, AutoSize = true }, lbLanguages);
            ShowInWorkArea();
        }

        private void SelectLanguage(object sender, EventArgs e)
        {
            // A click that leaves nothing selected changes nothing.
            if (lbLanguages.SelectedItem == null) return;
            cG.sLang = lbLanguages.SelectedItem.ToString();
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "Lang", cG.sLang);
            cG.f_MAIN.LoadLanguage();
            cG.f_MAIN.ReloadMode();
            // The open forms are copied first so the loop is unaffected if reloading changes the
            // collection; forms of other types are skipped.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                switch (f)
                {
                    case frm_Ad ad: ad.LoadLanguage(); break;
                    case frm_CK ck: ck.LoadLanguage(); break;
                    case frmCStats stats: stats.LoadLanguage(); break;
                    case frmAdBanner banner: banner.LoadLanguage(); break;
                    case frmDownloads downloads: downloads.LoadLanguage(); break;
                }
            }
        }

        /// <summary>
        /// The remote control server: its PIN, whether it is open, and the address it listens on.
        /// </summary>
        public void OpenRemote()
        {
            tbPIN.Text = cG.sPIN;
            // A missing or unparsable value leaves bOpen false.
            bool.TryParse(cRun.ReadXML("start.xml", "SETTINGS", "REMOTE", "Open"), out bool bOpen);
            chkOpen.Checked = bOpen;
            lblAddress.Text = cG.UserAPI.Address;
            ShowPage(new Label { Text = "PIN", AutoSize = true }, tbPIN, chkOpen, lblAddress, NewButton("Save", (s, e) => SaveRemote()));
            ShowInWorkArea();
        }

        private void SaveRemote()
        {
            // A blank PIN keeps the previous one, which is still written back.
            if (tbPIN.Text.Trim().Length > 0) cG.sPIN = tbPIN.Text.Trim();
            cRun.UpdateXML("start.xml", "SETTINGS", "REMOTE", "PIN", cG.sPIN);
            cRun.UpdateXML("start.xml", "SETTINGS", "REMOTE", "Open", chkOpen.Checked.ToString().ToLower());
            if (chkOpen.Checked) cG.UserAPI.StartServer();
            else cG.UserAPI.StopServer();
        }
    }
}

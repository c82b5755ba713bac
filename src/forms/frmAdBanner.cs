/*
 * Hosts two banner child forms, each embedded in its own panel, behind a two-button tab strip.
 * ShowForm starts both banners, then uses configAd.xml to enable or disable each tab. Tab_Select
 * greys both tabs and hides both panels before showing the chosen one, so at most one banner panel
 * is visible. The resize handler stretches the tab strip and both panels to the client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Xml.Linq;


namespace handBoard7.forms
{
    public partial class frmAdBanner : Form
    {
        #region declare global

        /// <summary>
        /// Two separate instances of the same banner form. Each one is placed inside p01 or p02 by
        /// ShowForm.
        /// </summary>
        frmAdBannerClone frmAdBanner01 = new frmAdBannerClone();
        frmAdBannerClone frmAdBanner02 = new frmAdBannerClone();

        #endregion

        #region form events

        public frmAdBanner()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it writes to the menu buttons that it
            // creates.
            LoadLanguage();
        }

        internal void LoadLanguage()
        {
            #region load xml

            if (File.Exists("common/xml/lang.xml"))
            {
                XDocument xdoc = XDocument.Load("common/xml/lang.xml");

                // Both tabs get the same localized text, prefixed "1. " and "2. ". If lang.xml is
                // missing, the designer captions "01" and "02" stay.
                btnMenu00.Text = cRun.GetTruncatedText
                                 ("1. " + xdoc.Element("LANG")?.Element("Banner")?.Element(cG.sLang)?.Value, btnMenu00, cG.iMaxWidth);
                btnMenu01.Text = cRun.GetTruncatedText
                                 ("2. " + xdoc.Element("LANG")?.Element("Banner")?.Element(cG.sLang)?.Value, btnMenu01, cG.iMaxWidth);
            }

            // Places the second tab 6 pixels right of the first tab's new width, whether or not
            // the text changed.
            btnMenu01.Left = btnMenu00.Left + btnMenu00.Width + 6;

            #endregion
        }
        #endregion

        #region method

        public void ShowForm()
        {
            // A Form must be non-top-level before WinForms lets it be added to another control's
            // Controls collection.
            frmAdBanner01.TopLevel = false;
            frmAdBanner02.TopLevel = false;

            p01.Controls.Add(frmAdBanner01);
            p02.Controls.Add(frmAdBanner02);

            frmAdBanner01.ShowForm("01");
            frmAdBanner02.ShowForm("02");

            // A banner counts as off if its size is "0" or its visible setting is "No". Its tab is
            // then greyed and disabled.
            if (cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "size") == "0" || cRun.ReadXML("configAd.xml", "CONFIG", "Banner01", "visible") == "No")
            {
                btnMenu00.BackColor = Color.FromArgb(55, 55, 55);
                btnMenu00.Enabled = false;

                p01.Visible = false;
            }
            else
            {
                btnMenu00.Enabled = true;

                Tab_Select(btnMenu00, null);
            }

            if (cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "size") == "0" || cRun.ReadXML("configAd.xml", "CONFIG", "Banner02", "visible") == "No")
            {
                btnMenu01.BackColor = Color.FromArgb(55, 55, 55);
                btnMenu01.Enabled = false;

                p02.Visible = false;
            }
            else
            {
                btnMenu01.Enabled = true;

                // Tab_Select hides both panels on each call, so when both banners are on, banner
                // 02 ends up as the shown tab.
                Tab_Select(btnMenu01, null);
            }

            pLine.Focus();
            this.Show();

            this.BringToFront();
        }

        public void StopBannerMedia(string sBanner)
        {
            // Any value other than "01", including null, stops banner 02.
            if(sBanner == "01")
            {
                frmAdBanner01.StopMedia();
            }
            else
            {
                frmAdBanner02.StopMedia();
            }
        }

        #endregion

        #region resize

        private void frmAdBanner_Resize(object sender, EventArgs e)
        {
            pMenu.Left = 0;
            pMenu.Top = 0;
            pMenu.Width = this.ClientSize.Width;

            pLine.Width = this.ClientSize.Width;

            // Both panels get the same bounds just below the line: with pLine at Top 38 and Height
            // 6, they start at y = 44.
            p01.Location = new System.Drawing.Point(0, pLine.Top + pLine.Height);
            p01.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - p01.Top);

            p02.Location = new System.Drawing.Point(0, pLine.Top + pLine.Height);
            p02.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - p02.Top);

            frmAdBanner01.Size = p01.ClientSize;
            frmAdBanner02.Size = p02.ClientSize;
        }

        #endregion
        
        #region button method

        private void Tab_Select(object sender, EventArgs e)
        {
            btnMenu00.BackColor = Color.FromArgb(55, 55, 55);
            btnMenu01.BackColor = Color.FromArgb(55, 55, 55);

            p01.Visible = false;
            p02.Visible = false;

            // Assumes sender is a Button. A name matching neither case leaves both panels hidden.
            string sName = ((System.Windows.Forms.Button)sender).Name;

            switch (sName)
            {
                case "btnMenu00":
                    btnMenu00.BackColor = Color.Olive;

                    p01.BackColor = Color.FromArgb(37, 37, 37);

                    frmAdBanner01.ShowTab();

                    p01.Visible = true;
                    break;

                case "btnMenu01":
                    btnMenu01.BackColor = Color.Olive;

                    p02.BackColor = Color.FromArgb(37, 37, 37);

                    frmAdBanner02.ShowTab();

                    p02.Visible = true;
                    break;
            }
        }

        #endregion
    }
}

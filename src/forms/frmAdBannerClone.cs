/*
 * Edits one of the Ad board's two banners and applies the chosen content to it. ShowForm(banner)
 * picks the banner and restores its stored kind from start.xml. Apply saves that kind and stops
 * any media. It then either writes a scroll or slide page and loads it into the banner, or starts
 * media. Media plays on a black panel laid over the banner's panel and steps through the file list
 * via PlayNext; StopMedia hides that panel again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// One banner (01 or 02) of the Ad board: a scrolling text or sliding pictures, written as
    /// common/vizrt/current/Ad0x_ScrollText.html or Ad0x_SlideImg.html and loaded into the
    /// banner, or the files played in turn on the banner's panel (SETTINGS/Ad/Banner0xStart).
    /// </summary>
    public class frmAdBannerClone : frmPanel
    {
        private readonly RadioButton rbScroll = new RadioButton { Text = "Scroll Text", AutoSize = true, Checked = true };
        private readonly RadioButton rbSlide = new RadioButton { Text = "Slide Pictures", AutoSize = true };
        private readonly RadioButton rbMedia = new RadioButton { Text = "Media", AutoSize = true };
        private readonly TextBox tbText = new TextBox { Width = 360 };
        private readonly ListBox lbFiles = new ListBox { Width = 360, Height = 90, HorizontalScrollbar = true };
        /// <summary>
        /// Selects the banner that every key, page name and panel below refers to; only
        /// ShowForm(banner) changes it, so ShowTab keeps the last one.
        /// </summary>
        private string sBanner = "01";
        private Panel surface;
        private cPanelPlayer player;
        /// <summary>
        /// Index of the file now playing; Apply sets it to -1 so that the first PlayNext lands on
        /// item 0.
        /// </summary>
        private int iCurrent;

        public frmAdBannerClone()
        {
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var kind = new FlowLayoutPanel { AutoSize = true };
            kind.Controls.AddRange(new Control[] { rbScroll, rbSlide, rbMedia });
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(NewButton("Add File", (s, e) => AddFiles(lbFiles, "All Files|*.*")));
            buttons.Controls.Add(NewButton("Remove", (s, e) => RemoveSelected(lbFiles)));
            buttons.Controls.Add(NewButton("Apply", (s, e) => Apply()));
            buttons.Controls.Add(NewButton("Stop", (s, e) => StopMedia()));
            page.Controls.AddRange(new Control[] { kind, new Label { Text = "Text", AutoSize = true }, tbText, new Label { Text = "Pictures / media", AutoSize = true }, lbFiles, buttons });
            lbFiles.BackColor = BackColor;
            lbFiles.ForeColor = ForeColor;
            Controls.Add(page);
        }

        /// <summary>
        /// For banner 02 this gives Banner02Start, the start.xml key holding Scroll, Slide or
        /// Media.
        /// </summary>
        private string Key => "Banner" + sBanner + "Start";

        public void ShowForm(string banner)
        {
            sBanner = banner;
            string start = cRun.ReadXML("start.xml", "SETTINGS", "Ad", Key);
            rbSlide.Checked = start == "Slide";
            rbMedia.Checked = start == "Media";
            // Any other stored value, or none at all, falls back to Scroll.
            rbScroll.Checked = !rbSlide.Checked && !rbMedia.Checked;
            ShowForm();
        }

        public void ShowTab()
        {
            ShowForm();
        }

        private void Apply()
        {
            string sFile = "common/vizrt/current/Ad" + sBanner + (rbSlide.Checked ? "_SlideImg.html" : "_ScrollText.html");
            cRun.UpdateXML("start.xml", "SETTINGS", "Ad", Key, rbScroll.Checked ? "Scroll" : rbSlide.Checked ? "Slide" : "Media");
            // Stopping first clears earlier media before a page or a new round of media takes over
            // the banner.
            StopMedia();
            if (rbMedia.Checked)
            {
                iCurrent = -1;
                PlayNext();
                return;
            }
            if (rbScroll.Checked) frm_Sp.WriteScrollPage(sFile, tbText.Text);
            else frm_Sp.WriteSlidePage(sFile, lbFiles.Items.Cast<object>().Select(f => f.ToString()));
            if (sBanner == "01") cG.f_MAIN.LoadPageAdBanner01(sFile);
            else cG.f_MAIN.LoadPageAdBanner02(sFile);
        }

        /// <summary>
        /// The files play in turn, over and over, on the banner's panel.
        /// </summary>
        private void PlayNext()
        {
            // An empty list plays nothing, which also keeps the modulo below from dividing by
            // zero.
            if (lbFiles.Items.Count == 0) return;
            Panel banner = sBanner == "01" ? cG.f_MAIN.AdGetBannerPanel01() : cG.f_MAIN.AdGetBannerPanel02();
            // The surface and its player are made once and then reused; the player is handed
            // PlayNext as its callback.
            if (surface == null)
            {
                surface = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black };
                banner.Controls.Add(surface);
                player = new cPanelPlayer(surface, PlayNext);
            }
            surface.Visible = true;
            surface.BringToFront();
            // Wraps round: with three files the index runs 0, 1, 2, 0, and so on.
            iCurrent = (iCurrent + 1) % lbFiles.Items.Count;
            // The display mode is reread for each file, so a changed setting takes effect from the
            // next file.
            player.Mode = cRun.ReadXML("start.xml", "SETTINGS", "Ad", "DisplayMode") ?? "Stretch";
            player.Play(lbFiles.Items[iCurrent].ToString());
        }

        /// <summary>
        /// Stops the banner's media; harmless when idle.
        /// </summary>
        public void StopMedia()
        {
            OnUi(() =>
            {
                // The player is null until media has first played, so the call is skipped before
                // then.
                player?.Stop();
                if (surface != null) surface.Visible = false;
            });
        }

        protected override void Dispose(bool disposing)
        {
            // The player is created and owned here, so it is disposed together with the form.
            if (disposing) player?.Dispose();
            base.Dispose(disposing);
        }
    }
}

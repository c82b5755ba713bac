/*
 * Builds a full-screen HTML page for the Sp strip from either a text or a list of picture files.
 * It writes the page over a fixed file in common/vizrt/current, stores which kind was used under
 * SETTINGS/Sp/Start and loads the page on the strip. Both kinds fill the PAGE template, whose {0}
 * slot takes the style and {1} slot the body.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// The sponsor strip of the Sp board: a scrolling text or a slide of pictures, written as
    /// common/vizrt/current/Sp_ScrollText.html or Sp_SlideImg.html, stored in SETTINGS/Sp/Start and
    /// shown on the strip.
    /// </summary>
    public class frm_Sp : frmPanel
    {
        private const string SCROLL = "common/vizrt/current/Sp_ScrollText.html";
        private const string SLIDE = "common/vizrt/current/Sp_SlideImg.html";
        private readonly RadioButton rbScroll = new RadioButton { Text = "Scroll Text", AutoSize = true, Checked = true };
        private readonly RadioButton rbSlide = new RadioButton { Text = "Slide Pictures", AutoSize = true };
        private readonly TextBox tbText = new TextBox { Width = 360 };
        private readonly ListBox lbPictures = new ListBox { Width = 360, Height = 100, HorizontalScrollbar = true };

        public frm_Sp()
        {
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var kind = new FlowLayoutPanel { AutoSize = true };
            kind.Controls.AddRange(new Control[] { rbScroll, rbSlide });
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(NewButton("Add Picture", (s, e) => AddFiles(lbPictures, IMAGES)));
            buttons.Controls.Add(NewButton("Remove", (s, e) => RemoveSelected(lbPictures)));
            buttons.Controls.Add(NewButton("Apply", (s, e) => Apply()));
            page.Controls.AddRange(new Control[] { kind, new Label { Text = "Text", AutoSize = true }, tbText, new Label { Text = "Pictures", AutoSize = true }, lbPictures, buttons });
            lbPictures.BackColor = BackColor;
            lbPictures.ForeColor = ForeColor;
            Controls.Add(page);
            // The two radios share a panel, so checking one unchecks the other. Only the stored
            // value "Slide" selects pictures, and any other value, including none, keeps the
            // scroll default.
            rbSlide.Checked = cRun.ReadXML("start.xml", "SETTINGS", "Sp", "Start") == "Slide";
        }

        /// <summary>
        /// Filled with string.Replace rather than string.Format, because string.Format would reject
        /// the template's CSS braces as bad placeholders.
        /// </summary>
        private const string PAGE = "<!DOCTYPE html>\n<html>\n<head>\n<meta charset='utf-8'>\n<style>\nhtml, body { margin: 0; width: 100%; height: 100%; overflow: hidden; background: #000; color: #fff; font-family: 'Segoe UI', sans-serif; }\n{0}\n</style>\n</head>\n<body>\n{1}\n</body>\n</html>\n";

        /// <summary>
        /// Writes the page of the kind chosen, stores it as the strip's start and shows it.
        /// </summary>
        private void Apply()
        {
            // Each kind writes only its own file, so the other kind's last page is left as it was.
            string sFile = rbScroll.Checked ? SCROLL : SLIDE;
            if (rbScroll.Checked) WriteScrollPage(sFile, tbText.Text);
            else WriteSlidePage(sFile, lbPictures.Items.Cast<object>().Select(p => p.ToString()));
            cRun.UpdateXML("start.xml", "SETTINGS", "Sp", "Start", rbScroll.Checked ? "Scroll" : "Slide");
            // The page is written and its kind stored before loading, so the strip shows the new
            // content.
            cG.f_MAIN.LoadPageSp(sFile);
        }

        /// <summary>
        /// A strip page with the text scrolling across it (also the Ad board's banners).
        /// </summary>
        internal static void WriteScrollPage(string sFile, string sText)
        {
            // The text is HTML-encoded so characters such as < or & show as typed. The span starts
            // one screen width to the right and moves left until its full width has passed the
            // edge, once every 20 seconds, at a font size of 70% of the viewport height.
            File.WriteAllText(sFile, PAGE.Replace("{0}", "#txt_scroll { position: absolute; white-space: nowrap; font-size: 70vh; top: 10vh; animation: scroll 20s linear infinite; }\n@keyframes scroll { from { transform: translateX(100vw); } to { transform: translateX(-100%); } }")
                .Replace("{1}", "<span id='txt_scroll'>" + WebUtility.HtmlEncode(sText) + "</span>"));
        }

        /// <summary>
        /// A strip page showing the pictures in turn, each cG.iImageDuration seconds.
        /// </summary>
        internal static void WriteSlidePage(string sFile, System.Collections.Generic.IEnumerable<string> pictures)
        {
            // Pictures appear in list order, each path turned into a URI by cRun.File2Uri.
            string imgs = string.Concat(pictures.Select(p => "<img class='slide' src='" + cRun.File2Uri(p) + "'>"));
            // The script shows one slide at a time and steps current round modulo the count, and
            // Math.max(1, ...) keeps that defined when there are no pictures. The C# Math.Max
            // keeps the interval at least one second: an iImageDuration of 0 gives 1000 ms and 5
            // gives 5000 ms.
            File.WriteAllText(sFile, PAGE.Replace("{0}", ".slide { display: none; height: 100%; margin: 0 auto; }")
                .Replace("{1}", imgs + "\n<script>\nvar slides = document.querySelectorAll('.slide'), current = 0;\nfunction showSlide() { slides.forEach(function (s, i) { s.style.display = i == current ? 'block' : 'none'; }); current = (current + 1) % Math.max(1, slides.length); }\nshowSlide();\nsetInterval(showSlide, " + Math.Max(1, cG.iImageDuration) * 1000 + ");\n</script>"));
        }
    }
}

/*
 * Builds the announcement, card and goal overlay pages by filling an HTML template with generated
 * styles, encoded text and image URIs, then showing the result in f_BoardHtml. The three methods
 * take the same path. They stop and hide the media form and resolve a template under
 * common/vizrt/current. They regenerate that template's CSS from its XML and choose a background
 * video source. They read the .txt template, swap exact placeholder markup for generated content,
 * overwrite the matching .html file, and load it. They share the display settings in cG and read
 * config.xml and start.xml through cRun.ReadXML. Each call replaces the page written by the
 * previous call of the same kind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

using handBoard7.forms;

namespace handBoard7
{
    public partial class mdiMain : Form
    {
        /// <summary>
        /// Rebuilds the announcement page. sParameters is positional: [1] picks the text style, [2]
        /// is the announcement text, [3] is the background mode, [4] is the team logo path and [5]
        /// is the sponsor logo path; [0] is not read here. The array therefore needs at least six
        /// entries. When sDOM is set, matching elements get a dotted red outline so they can be
        /// found on screen.
        /// </summary>
        public void ReWriteHTML4Announce(string sDOM = null, string[] sParameters = null)
        {
            string cFile = string.Empty;
            string cStyle = string.Empty;
            string cScript = string.Empty;
            string cStyleInline = string.Empty;
            string cHTML = string.Empty;
            string cNewStartScript = string.Empty;
            string cFile2 = string.Empty;
            int iLine = 0;
            // Placeholder sizes only: every SVG style below reassigns TextSize from config before
            // using it, and the Standart style never reads either value.
            int TextSize = 24;
            int newTextSize = 24;

            // Any playing media is stopped and the media form hidden before the HTML page is
            // regenerated and reloaded at the end of the method.
            StopMedia();

            f_BoardMedia.Hide();

            // Writes each positional parameter to the console, which makes a wrong index easy to
            // spot when a page shows the wrong text or image.
            if (sParameters != null)
            {
                for (int i = 0; i < sParameters.Length; i++)
                {
                    Console.WriteLine($"Parameter [{i}] = {sParameters[i]}");
                }
            }
            else
            {
                Console.WriteLine("sParameters boş veya null.");
            }

            // With the "Announce" substitution this path becomes
            // common/vizrt/current/Announce.xml. The .css, .txt and .html siblings are all derived
            // from this path.
            cFile = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Announce");

            // The stylesheet is regenerated from the XML on every call, before the page is rebuilt
            // and loaded.
            cRun.CreateCssFromXml(cFile, cFile.Replace("xml", "css"));

            // The background mode in [3] has three outcomes. "SelectedFile" uses the AnnouncePath
            // entry from config.xml. "Color.Black" leaves the video source empty, so only the
            // black body background set below remains. Any other value falls to the default board
            // video.
            switch (sParameters[3])
            {
                case "SelectedFile":
                    cFile2 = cRun.ReadXML("config.xml", "CONFIG", "BACK", "AnnouncePath");
                    break;
                case "Color.Black":
                    cFile2 = string.Empty;
                    break;
                default:
                    // The default board video comes from start.xml and is turned into a URI by
                    // File2Uri so it can be used as a video src.
                    cFile2 = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile")); 
                    break;
            }

            // Every "xml" in the path is replaced, and here that is only the extension. For
            // example, Announce.xml becomes Announce.txt, which is the template that is read, and
            // Announce.html, which is the page that is written.
            string cTXT = cFile.Replace("xml", "txt");
            string cHTM = cFile.Replace("xml", "html");
            string cHTMLfile = File.ReadAllText(cTXT);

            // This block replaces the template's empty <style></style> pair. It sets a full-size
            // black page with no scrollbars and puts the background fill layer behind the other
            // content.
            cStyle += "<style>";
            cStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            cStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            // The opacity setting is stored in tenths. For example, 7 gives 0.7, 10 gives "1" and
            // 0 gives "0". The comma is swapped for a dot because cultures with a decimal comma
            // would otherwise write an invalid CSS number.
            cStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + ((double)cG.iBackVideoOpacity / 10).ToString("0.#").Replace(",", ".") + "}";

            // The same name is emitted as an id, a class and an element selector, so the outline
            // applies whichever kind of selector the name matches.
            if (sDOM != null)
            {
                cStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                cStyle += "." + sDOM + "{border:1px dotted red !important;}";
                cStyle += "" + sDOM + "{border:1px dotted red !important;}";
            }

            cStyle += "</style>";

            // [1] selects how the text is drawn. For a value not listed below, cHTML and
            // cStyleInline stay empty, and the @html and @style tokens are simply removed.
            switch (sParameters[1])
            {
                case "Standart":

                    // The text is HTML-encoded before the line breaks become <br>. Reversing the
                    // order would escape the inserted tags and show them as literal text.
                    cHTML = "<span id='txt_infoText'>" + WebUtility.HtmlEncode(sParameters[2]).Replace(Environment.NewLine, "<br>") + "</span>";

                    break;
                case "Gradient":


                    iLine = 0;
                    // The font size comes from the DRAW_SVG_<style> section of config.xml. A
                    // missing, non-numeric, zero or negative value falls back to 32.
                    TextSize = !int.TryParse(cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-size"), out newTextSize) || newTextSize <= 0 ? 32 : newTextSize;

                    // The line count is the number of '\n'-separated pieces. A missing or empty
                    // text still counts as one line, and it renders as one empty text element.
                    if (sParameters.Length > 2 && !string.IsNullOrEmpty(sParameters[2]))
                    {
                        iLine = sParameters[2].Split('\n').Length;
                    }
                    else
                    {
                        iLine = 1;
                    }

                    // Three or more lines shrink the size to two thirds with integer division. For
                    // example, 32 becomes 21.
                    if (iLine > 2) TextSize = TextSize * 2 / 3;

                    // The SVG viewBox uses the board resolution from cG, so the percentage
                    // positions of the text lines are relative to the whole board.
                    cHTML = "<div class='content'><svg viewBox='0 0 " + cG.iWidth.ToString() + " " + cG.iHeight.ToString() + "'>";
                    cHTML += "<defs>";
                    // The gradient is vertical because of the 90-degree rotation. Each stop's
                    // offset slides down by one full gradient length every 5 seconds. The first
                    // two colors come from config and the third is fixed.
                    cHTML += "<linearGradient id='gradient' gradientTransform='rotate(90)'>";
                    cHTML += "<stop offset='0%' stop-color='" + cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color01") + "'>";
                    cHTML += "<animate attributeName='offset' from='0' to='1' dur='5s' repeatCount='indefinite' />";
                    cHTML += "</stop>";
                    cHTML += "<stop offset='50%' stop-color='" + cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color02") + "'>";
                    cHTML += "<animate attributeName='offset' from='0.5' to='1.5' dur='5s' repeatCount='indefinite' />";
                    cHTML += "</stop>";
                    cHTML += "<stop offset='100%' stop-color='#6b60e0'>";
                    cHTML += "<animate attributeName='offset' from='1' to='2' dur='5s' repeatCount='indefinite' />";
                    cHTML += "</stop>";
                    cHTML += "</linearGradient>";
                    cHTML += "</defs>";
                    cHTML += "<symbol id='s-text'>";

                    // Each line becomes one text element. The text is split again on every
                    // iteration, and each piece is HTML-encoded separately.
                    for (int j = 0; j < iLine; j++)
                    {
                        // Lines are centered around 50% and spaced TextSize percent apart. With 2
                        // lines at size 32, the first line is at 50 - 32/2 = 34 and the second at
                        // 66. With 3 lines at size 21, the lines are at 29, 50 and 71. All of this
                        // arithmetic is integer.
                        var yText = (50 - (iLine - 1) * TextSize / 2) + j * TextSize;
                        cHTML += string.Format("<text text-anchor='middle' x='50%' y='{0}%' fill='url(#gradient)'>{1}</text>"
                                                                                        , yText, WebUtility.HtmlEncode(sParameters[2].Split('\n')[j]));
                    }

                    cHTML += "</symbol>";
                    // The text is defined once as a symbol and drawn through a use element, so the
                    // stylesheet styles it through the text class.
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "</svg></div>";

                    // The TextSize number is used both as the font size in vh and as the line
                    // spacing in percent, so the line gap follows the font size.
                    cStyleInline += "<style>";
                    cStyleInline += ".content {";
                    cStyleInline += "font-family:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-family") ?? "Segoe UI") + ";";
                    cStyleInline += "font-size:" + TextSize.ToString() + "vh;";
                    cStyleInline += "font-weight:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-weight") ?? "bold") + ";";
                    cStyleInline += "position: relative;";
                    // The "bottom" setting is applied as a negative top offset in vh, which raises
                    // the block. It defaults to 12vh when the key is absent.
                    cStyleInline += "top:-" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "bottom") ?? "12") + "vh;";
                    cStyleInline += "text-shadow:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-shadow") ?? "none") + ";";
                    cStyleInline += "text-stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-stroke") ?? "none") + ";";
                    cStyleInline += "}</style>";

                    break;
                // The text lines become a clip path. Colored rectangles are drawn only inside the
                // letter shapes.
                case "Shape":

                    iLine = 0;
                    TextSize = !int.TryParse(cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-size"), out newTextSize) || newTextSize <= 0 ? 32 : newTextSize;

                    if (sParameters.Length > 2 && !string.IsNullOrEmpty(sParameters[2]))
                    {
                        iLine = sParameters[2].Split('\n').Length;
                    }
                    else
                    {
                        iLine = 1;
                    }
                    if (iLine > 2) TextSize = TextSize * 2 / 3;

                    cHTML = "<div class='content'><svg viewBox='0 0 " + cG.iWidth.ToString() + " " + cG.iHeight.ToString() + "'>";
                    // The lines use the same centering arithmetic as the other SVG styles, but
                    // they are clip geometry rather than visible text.
                    cHTML += "<clipPath id='cp-text'>";

                    for (int j = 0; j < iLine; j++)
                    {
                        var yText = (50 - (iLine - 1) * TextSize / 2) + j * TextSize;
                        cHTML += string.Format("<text class='text-line' text-anchor='middle' x='50%' y='{0}%'>{1}</text>", yText, WebUtility.HtmlEncode(sParameters[2].Split('\n')[j]));
                    }

                    // This clipped full-size rectangle is the shadow layer. It sits under the
                    // colored group because it is drawn first.
                    cHTML += "</clipPath><g clip-path='url(#cp-text)' class='shadow'>";
                    cHTML += "<rect width = '100%' height='100%' class='anim-shape anim-shape-shadow'></rect>";
                    cHTML += "</g>";
                    // Five stacked rectangles of decreasing width are clipped to the text. The
                    // Shape.css animation classes act on them, and each one gets its color from an
                    // nth-child rule below.
                    cHTML += "<g clip-path='url(#cp-text)' class='colortext'>";
                    cHTML += "<rect width='100%' height='100%' class='anim-shape'></rect>";
                    cHTML += "<rect width='80%' height='100%' class='anim-shape'></rect>";
                    cHTML += "<rect width='60%' height='100%' class='anim-shape'></rect>";
                    cHTML += "<rect width='40%' height='100%' class='anim-shape'></rect>";
                    cHTML += "<rect width='20%' height='100%' class='anim-shape'></rect>";
                    cHTML += "</g>";
                    cHTML += "<use xlink: href='#s-text' class='text-transparent'></use>";
                    cHTML += "</div>";

                    // The external Shape.css is linked first. The inline rules come after it, so
                    // at equal specificity the configured font and colors take precedence.
                    cStyleInline = "<link href='Announce/Shape.css' rel='stylesheet' />";
                    cStyleInline += "<style>";
                    cStyleInline += ".content {";
                    cStyleInline += "font-family:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-family") ?? "Segoe UI") + ";";
                    cStyleInline += "font-size:" + TextSize.ToString() + "vh;";
                    cStyleInline += "font-weight:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-weight") ?? "bold") + ";";
                    cStyleInline += "position: relative;";
                    cStyleInline += "top:-" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "bottom") ?? "12") + "vh;";
                    cStyleInline += "text-shadow:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-shadow") ?? "none") + ";";
                    cStyleInline += "text-stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-stroke") ?? "none") + ";";
                    cStyleInline += "}";
                    // Colors Color01 to Color05 map to the five rectangles by position. Each one
                    // has a built-in fallback when its config key is absent.
                    cStyleInline += ".colortext .anim-shape:nth-child(1) {fill:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color01") ?? "#F2385A") + ";}";
                    cStyleInline += ".colortext .anim-shape:nth-child(2) {fill:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color02") ?? "#F5A503") + ";}";
                    cStyleInline += ".colortext .anim-shape:nth-child(3) {fill:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color03") ?? "#E9F1DF") + ";}";
                    cStyleInline += ".colortext .anim-shape:nth-child(4) {fill:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color04") ?? "#56D9CD") + ";}";
                    cStyleInline += ".colortext .anim-shape:nth-child(5) {fill:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color05") ?? "#3AA1BF") + ";}";
                    cStyleInline += "</style>";

                    break;
                // Text filled with two-color stripes that scroll. This style is horizontal bands
                // moving downward.
                case "Stripe-H":

                    iLine = 0;
                    TextSize = !int.TryParse(cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-size"), out newTextSize) || newTextSize <= 0 ? 32 : newTextSize;

                    if (sParameters.Length > 2 && !string.IsNullOrEmpty(sParameters[2]))
                    {
                        iLine = sParameters[2].Split('\n').Length;
                    }
                    else
                    {
                        iLine = 1;
                    }
                    if (iLine > 2) TextSize = TextSize * 2 / 3;

                    cHTML = "<div class='content'><svg viewBox='0 0 " + cG.iWidth.ToString() + " " + cG.iHeight.ToString() + "'>";
                    cHTML += "<defs>";
                    // The pattern tile is 40 user units square and holds two 20-unit bands colored
                    // Color01 and Color02.
                    cHTML += "<pattern id='stripes' patternUnits='userSpaceOnUse' width='40' height='40'>";
                    cHTML += "<rect width='40' height='20' fill='" + cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color01") + "'></rect>";
                    cHTML += "<rect y='20' width='40' height='20' fill='" + cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color02") + "'></rect>";
                    cHTML += "</pattern>";
                    // The pattern moves by exactly one tile height (0,40) per second. The end
                    // frame therefore looks identical to the start, and the indefinite repeat has
                    // no visible jump.
                    cHTML += "<animateTransform ";
                    cHTML += "xlink: href='#stripes'";
                    cHTML += "attributeName='patternTransform'";
                    cHTML += "type='translate'";
                    cHTML += "from='0,0'";
                    cHTML += "to='0,40'";
                    cHTML += "dur='1s'";
                    cHTML += "repeatCount='indefinite'";
                    cHTML += "/>";
                    cHTML += "</defs>";
                    cHTML += "<symbol id='s-text'>";

                    for (int j = 0; j < iLine; j++)
                    {
                        var yText = (50 - (iLine - 1) * TextSize / 2) + j * TextSize;
                        cHTML += string.Format("<text text-anchor='middle' x='50%' y='{0}%' fill='url(#stripes)'>{1}</text>"
                                                                                        , yText, WebUtility.HtmlEncode(sParameters[2].Split('\n')[j]));
                    }

                    cHTML += "</symbol>";
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "</svg></div>";

                    // Both stripe styles share Stripe.css and set the same font block inline after
                    // it.
                    cStyleInline = "<link href='Announce/Stripe.css' rel='stylesheet' />";
                    cStyleInline += "<style>";
                    cStyleInline += ".content {";
                    cStyleInline += "font-family: " + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-family") ?? "Segoe UI") + ";";
                    cStyleInline += "font-size: " + TextSize.ToString() + "vh;";
                    cStyleInline += "font-weight:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-weight") ?? "bold") + ";";
                    cStyleInline += "position: relative;";
                    cStyleInline += "top:-" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "bottom") ?? "12") + "vh;";
                    cStyleInline += "text-shadow:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-shadow") ?? "none") + ";";
                    cStyleInline += "text-stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-stroke") ?? "none") + ";";
                    cStyleInline += "}</style>";

                    break;
                // This is the vertical variant. The tile is split into two 20-unit columns and
                // scrolls sideways instead.
                case "Stripe-V":

                    iLine = 0;
                    TextSize = !int.TryParse(cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-size"), out newTextSize) || newTextSize <= 0 ? 32 : newTextSize;

                    if (sParameters.Length > 2 && !string.IsNullOrEmpty(sParameters[2]))
                    {
                        iLine = sParameters[2].Split('\n').Length;
                    }
                    else
                    {
                        iLine = 1;
                    }
                    if (iLine > 2) TextSize = TextSize * 2 / 3;

                    cHTML = "<div class='content'><svg viewBox='0 0 " + cG.iWidth.ToString() + " " + cG.iHeight.ToString() + "'>";
                    cHTML += "<defs>";
                    cHTML += "<pattern id='stripes' patternUnits='userSpaceOnUse' width='40' height='40'>";
                    cHTML += "<rect width='20' height='40' fill='" + cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color01") + "'></rect>";
                    cHTML += "<rect x='20' width='20' height='40' fill='" + cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color02") + "'></rect>";
                    cHTML += "</pattern>";
                    cHTML += "<animateTransform ";
                    cHTML += "xlink: href='#stripes'";
                    cHTML += "attributeName='patternTransform'";
                    cHTML += "type='translate'";
                    cHTML += "from='0,0'";
                    // The pattern moves one full tile width per second, which keeps the loop
                    // seamless as in the horizontal variant.
                    cHTML += "to='40,0'";
                    cHTML += "dur='1s'";
                    cHTML += "repeatCount='indefinite'";
                    cHTML += "/>";
                    cHTML += "</defs>";
                    cHTML += "<symbol id='s-text'>";

                    for (int j = 0; j < iLine; j++)
                    {
                        var yText = (50 - (iLine - 1) * TextSize / 2) + j * TextSize;
                        cHTML += string.Format("<text text-anchor='middle' x='50%' y='{0}%' fill='url(#stripes)'>{1}</text>"
                                                                                        , yText, WebUtility.HtmlEncode(sParameters[2].Split('\n')[j]));
                    }

                    cHTML += "</symbol>";
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "</svg></div>";

                    cStyleInline = "<link href='Announce/Stripe.css' rel='stylesheet' />";
                    cStyleInline += "<style>";
                    cStyleInline += ".content {";
                    cStyleInline += "font-family: " + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-family") ?? "Segoe UI") + ";";
                    cStyleInline += "font-size: " + TextSize.ToString() + "vh;";
                    cStyleInline += "font-weight:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-weight") ?? "bold") + ";";
                    cStyleInline += "position: relative;";
                    cStyleInline += "top:-" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "bottom") ?? "12") + "vh;";
                    cStyleInline += "text-shadow:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-shadow") ?? "none") + ";";
                    cStyleInline += "text-stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-stroke") ?? "none") + ";";
                    cStyleInline += "}</style>";

                    break;
                // The same text is drawn five times with different stroke colors, and Stroke.css
                // animates those copies.
                case "Stroke":

                    iLine = 0;
                    TextSize = !int.TryParse(cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-size"), out newTextSize) || newTextSize <= 0 ? 32 : newTextSize;

                    if (sParameters.Length > 2 && !string.IsNullOrEmpty(sParameters[2]))
                    {
                        iLine = sParameters[2].Split('\n').Length;
                    }
                    else
                    {
                        iLine = 1;
                    }
                    if (iLine > 2) TextSize = TextSize * 2 / 3;

                    cHTML = "<div class='content'><svg viewBox='0 0 " + cG.iWidth.ToString() + " " + cG.iHeight.ToString() + "'>";
                    cHTML += "<symbol id='s-text'>";

                    for (int j = 0; j < iLine; j++)
                    {
                        var yText = (50 - (iLine - 1) * TextSize / 2) + j * TextSize;
                        cHTML += string.Format("<text text-anchor='middle' x='50%' y='{0}%'>{1}</text>"
                                                                                        , yText, WebUtility.HtmlEncode(sParameters[2].Split('\n')[j]));
                    }

                    cHTML += "</symbol>";
                    // The five use copies all reference the one symbol, so the text is encoded and
                    // positioned only once.
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "<use xlink:href='#s-text' class='text'></use>";
                    cHTML += "</svg></div>";

                    cStyleInline = "<link href='Announce/Stroke.css' rel='stylesheet' />";
                    cStyleInline += "<style>";
                    cStyleInline += ".content {";
                    cStyleInline += "font-family:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-family") ?? "Segoe UI") + ";";
                    cStyleInline += "font-size:" + TextSize.ToString() + "vh;";
                    cStyleInline += "font-weight:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "font-weight") ?? "bold") + ";";
                    cStyleInline += "position: relative;";
                    cStyleInline += "top:-" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "bottom") ?? "12") + "vh;";
                    cStyleInline += "text-shadow:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-shadow") ?? "none") + ";";
                    cStyleInline += "}";
                    // Here the text-stroke key sets the stroke width in vh, with a default of 2.
                    // In the other styles the same key is written as a text-stroke property.
                    cStyleInline += ".text {stroke-width:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "text-stroke") ?? "2") + "vh;}";
                    // The 5n+k rules cycle Color01 to Color05 over the sibling elements by
                    // position. Each color has a fallback when its key is absent.
                    cStyleInline += ".text:nth-child(5n + 1) {stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color01") ?? "#F2385A") + ";}";
                    cStyleInline += ".text:nth-child(5n + 2) {stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color02") ?? "#F5A503") + ";}";
                    cStyleInline += ".text:nth-child(5n + 3) {stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color03") ?? "#E9F1DF") + ";}";
                    cStyleInline += ".text:nth-child(5n + 4) {stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color04") ?? "#56D9CD") + ";}";
                    cStyleInline += ".text:nth-child(5n + 5) {stroke:" + (cRun.ReadXML("config.xml", "CONFIG", "DRAW_SVG_" + sParameters[1], "Color05") ?? "#3AA1BF") + ";}";
                    cStyleInline += "</style>";

                    break;
            }

            // replace section -------------------------------------------------------
            cHTMLfile = cHTMLfile.Replace("<style></style>", cStyle);
            // Each replacement matches only the exact empty placeholder markup, single quotes
            // included; a template that differs is left unchanged. Logo paths become URIs and are
            // then HTML-encoded so they stay inside the quoted src attribute.
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoSponsor'></img>", "<img id='img_logoSponsor' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[5])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoTeam'></img>", "<img id='img_logoTeam' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[4])) + "'></img>");
            // The ghost logo element shows the same team logo as the main one.
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoTeamGhost'></img>", "<img id='img_logoTeamGhost' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[4])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("@style", cStyleInline);
            // cScript and cNewStartScript are never filled in this method, so the @script and
            // @startscript tokens are removed from the page.
            cHTMLfile = cHTMLfile.Replace("@script", cScript);
            cHTMLfile = cHTMLfile.Replace("@html", cHTML);
            cHTMLfile = cHTMLfile.Replace("@startscript", cNewStartScript);
            // The background source chosen earlier goes into a muted, looping, autoplaying video
            // element.
            cHTMLfile = cHTMLfile.Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + cFile2 + "' type='video/mp4'></video>"); //Back Video'ya göre değişlik gösterebilir

            // The generated page overwrites the previous .html file. Disposing the writer flushes
            // it before the page is loaded.
            using (StreamWriter file = new StreamWriter(cHTM))
                file.Write(cHTMLfile);

            // The board form loads the page by its full path, so the relative template path
            // resolves the same way it did for the file writes.
            f_BoardHtml.LoadPage(cRun.GetFullPath(cFile.Replace("xml", "html")));
        }

        /// <summary>
        /// Rebuilds the card page. The positional parameters are [1] title, [2] team name, [3]
        /// background mode, [4] player number, [5] player name, [7] card image, [8] animation row
        /// image, [9] sponsor logo, [10] team logo and [11] player image. Indices 0 and 6 are not
        /// read, and the array needs at least twelve entries. Apart from these fields, the steps
        /// match the announcement method.
        /// </summary>
        public void ReWriteHTML4Card(string sDOM = null, string[] sParameters = null)
        {
            string cFile = string.Empty;
            string cStyle = string.Empty;
            string cFile2 = string.Empty;

            StopMedia();

            f_BoardMedia.Hide();

            // This resolves to common/vizrt/current/Card.xml, and the .css, .txt and .html names
            // are derived from it as in the announcement method.
            cFile = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Card");

            cRun.CreateCssFromXml(cFile, cFile.Replace("xml", "css"));

            // The background mode works as for the announcement, but "SelectedFile" reads the
            // CardPath entry instead.
            switch (sParameters[3])
            {
                case "SelectedFile":
                    cFile2 = cRun.ReadXML("config.xml", "CONFIG", "BACK", "CardPath");
                    break;
                case "Color.Black":
                    cFile2 = string.Empty;
                    break;
                default:
                    cFile2 = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile")); 
                    break;
            }

            string cTXT = cFile.Replace("xml", "txt");
            string cHTM = cFile.Replace("xml", "html");
            string cHTMLfile = File.ReadAllText(cTXT);

            cStyle += "<style>";
            cStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            cStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            cStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + ((double)cG.iBackVideoOpacity / 10).ToString("0.#").Replace(",", ".") + "}";
            // Card pages also use a middle layer. These rules stretch it and its image over the
            // whole board.
            cStyle += "#middle_fill {position: absolute;left: 0;left: 0;min-height: 100%;min-width: 100%;}";
            cStyle += "#middle_layer_image {width: 100%;height:100%;position: absolute;}";

            if (sDOM != null)
            {
                cStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                cStyle += "." + sDOM + "{border:1px dotted red !important;}";
                cStyle += "" + sDOM + "{border:1px dotted red !important;}";
            }

            cStyle += "</style>";

            // replace section -------------------------------------------------------
            cHTMLfile = cHTMLfile.Replace("<style></style>", cStyle);
            // Every text field is HTML-encoded before it replaces its empty span, so names
            // containing < or & display as typed.
            cHTMLfile = cHTMLfile.Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + WebUtility.HtmlEncode(sParameters[1]) + "</span>");
            cHTMLfile = cHTMLfile.Replace("<span id='txt_nameTeam'></span>", "<span id='txt_nameTeam'>" + WebUtility.HtmlEncode(sParameters[2]) + "</span>");
            cHTMLfile = cHTMLfile.Replace("<span id='txt_numberPlayer'></span>", "<span id='txt_numberPlayer'>" + WebUtility.HtmlEncode(sParameters[4]) + "</span>");
            cHTMLfile = cHTMLfile.Replace("<span id='txt_namePlayer'></span>", "<span id='txt_namePlayer'>" + WebUtility.HtmlEncode(sParameters[5]) + "</span>");
            // The image paths go through File2Uri and are HTML-encoded before they are placed in
            // src. A template without the exact empty img markup keeps it unchanged.
            cHTMLfile = cHTMLfile.Replace("<img id='img_Card'></img>", "<img id='img_Card' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[7])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_animationRow'></img>", "<img id='img_animationRow' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[8])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoTeam'></img>", "<img id='img_logoTeam' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[10])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoSponsor'></img>", "<img id='img_logoSponsor' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[9])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_imagePlayer'></img>", "<img id='img_imagePlayer' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[11])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + cFile2 + "' type='video/mp4'></video>"); //Back Video'ya göre değişlik gösterebilir


            // The card page file is overwritten and flushed before it is loaded.
            using (StreamWriter file = new StreamWriter(cHTM))
                file.Write(cHTMLfile);

            f_BoardHtml.LoadPage(cRun.GetFullPath(cFile.Replace("xml", "html")));
        }

        /// <summary>
        /// Rebuilds the goal page. It uses the card layout plus [6] goal minute and [12] an
        /// animation flag. The other indices match the card method: [7] is the goal image, [9]
        /// sponsor, [10] team logo and [11] player image. The array needs at least thirteen
        /// entries.
        /// </summary>
        public void ReWriteHTML4Goal(string sDOM = null, string[] sParameters = null)
        {
            string cFile = string.Empty;
            string cStyle = string.Empty;
            string cFile2 = string.Empty;

            StopMedia();

            f_BoardMedia.Hide();

            cFile = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Goal");

            cRun.CreateCssFromXml(cFile, cFile.Replace("xml", "css"));

            switch (sParameters[3])
            {
                case "SelectedFile":
                    // With "SelectedFile", the goal background comes from the GoalPath entry in
                    // config.xml.
                    cFile2 = cRun.ReadXML("config.xml", "CONFIG", "BACK", "GoalPath");
                    break;
                case "Color.Black":
                    cFile2 = string.Empty;
                    break;
                default:
                    cFile2 = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile")); 
                    break;
            }

            string cTXT = cFile.Replace("xml", "txt");
            string cHTM = cFile.Replace("xml", "html");
            string cHTMLfile = File.ReadAllText(cTXT);

            cStyle += "<style>";
            cStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            cStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            cStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + ((double)cG.iBackVideoOpacity / 10).ToString("0.#").Replace(",", ".") + "}";
            cStyle += "#middle_fill {position: absolute;left: 0;left: 0;min-height: 100%;min-width: 100%;}";
            cStyle += "#middle_layer_image {width: 100%;height:100%;position: absolute;}";
            // Styles the ball element as a circle with its image clipped round. The ball image is
            // substituted further down.
            cStyle += ".ball {position: absolute;border-radius: 50%;opacity: 1;overflow: hidden;}";
            cStyle += ".ball img {width: 100%;height: 100%;border-radius: 50%;}";

            if (sDOM != null)
            {
                cStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                cStyle += "." + sDOM + "{border:1px dotted red !important;}";
                cStyle += "" + sDOM + "{border:1px dotted red !important;}";
            }

            cStyle += "</style>";

            // replace section -------------------------------------------------------
            cHTMLfile = cHTMLfile.Replace("<style></style>", cStyle);
            cHTMLfile = cHTMLfile.Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + WebUtility.HtmlEncode(sParameters[1]) + "</span>");
            cHTMLfile = cHTMLfile.Replace("<span id='txt_nameTeam'></span>", "<span id='txt_nameTeam'>" + WebUtility.HtmlEncode(sParameters[2]) + "</span>");
            // The goal minute is placed as encoded text, like the other fields.
            cHTMLfile = cHTMLfile.Replace("<span id='txt_goalMinute'></span>", "<span id='txt_goalMinute'>" + WebUtility.HtmlEncode(sParameters[6]) + "</span>");
            cHTMLfile = cHTMLfile.Replace("<span id='txt_numberPlayer'></span>", "<span id='txt_numberPlayer'>" + WebUtility.HtmlEncode(sParameters[4]) + "</span>");
            cHTMLfile = cHTMLfile.Replace("<span id='txt_namePlayer'></span>", "<span id='txt_namePlayer'>" + WebUtility.HtmlEncode(sParameters[5]) + "</span>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_Goal'></img>", "<img id='img_Goal' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[7])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_animationRow'></img>", "<img id='img_animationRow' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[8])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoTeam'></img>", "<img id='img_logoTeam' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[10])) + "'></img>");
            // The ghost logo reuses the team logo from [10].
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoTeamGhost'></img>", "<img id='img_logoTeamGhost' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[10])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_logoSponsor'></img>", "<img id='img_logoSponsor' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[9])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<img id='img_imagePlayer'></img>", "<img id='img_imagePlayer' src='" + WebUtility.HtmlEncode(cRun.File2Uri(sParameters[11])) + "'></img>");
            cHTMLfile = cHTMLfile.Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + cFile2 + "' type='video/mp4'></video>"); //Back Video'ya göre değişlik gösterebilir
            // Every occurrence of the ball placeholder file name becomes a URI to Goal_256.png
            // under the application's base directory, so it does not depend on the working
            // directory.
            cHTMLfile = cHTMLfile.Replace("_img_ball_.png", cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Goal_256.png")));

            // Only "false" or "False" turns the animation off. Any other value, including "FALSE"
            // or an empty string, leaves the template's animateGoal(); call in place.
            if (sParameters[12] == "false" || sParameters[12] == "False")
            {
                // Removing the call text means the template's script never starts the goal
                // animation.
                cHTMLfile = cHTMLfile.Replace("animateGoal();", string.Empty);
            }

            // The goal page file is overwritten and flushed before it is loaded.
            using (StreamWriter file = new StreamWriter(cHTM))
                file.Write(cHTMLfile);

            // The freshly written goal page is loaded into the board form by its full path.
            f_BoardHtml.LoadPage(cRun.GetFullPath(cFile.Replace("xml", "html")));
        }
    }
}

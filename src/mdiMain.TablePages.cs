/*
 * Builds the HTML pages that the board's browser form shows for table views (match history,
 * statistics, standings, and results or schedule), and also forwards simple page, ad, sponsor and
 * script calls to the child board forms and loads or sorts menu language text. Each
 * ReWriteHTML4Table* method works in the same order: stop media and hide the media form, derive
 * the .css, .txt and .html paths from one .xml path, regenerate the CSS, read the .txt template,
 * build a style block and row markup, swap the template's placeholders, overwrite the .html file
 * and load it into f_BoardHtml. Row data arrives as a list of dictionaries keyed by column names
 * such as colHome or colMin01. Logo and background-video paths come from start.xml, and display
 * settings come from cG.
 */
using handBoard7.forms;
using LibVLCSharp.Shared;
using Microsoft.WindowsAPICodePack.Taskbar;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace handBoard7
{
    public partial class mdiMain : Form
    {
        /// <summary>
        /// Renders the event history page: a header table with both logos, names and the current
        /// score, then one table row per entry in rowDataList. sDOM, when given, outlines matching
        /// elements in dotted red. rowDataList must be a list, because the loop dereferences it
        /// without a null check.
        /// </summary>
        public void ReWriteHTML4TableHistory(string sDOM = null, List<Dictionary<string, object>> rowDataList = null)
        {
            var sLogoHome = string.Empty;
            var sLogoGuest = string.Empty;

            var sHTML = string.Empty;
            var sStyle = string.Empty;
            var sROW = string.Empty;
            var sROWs = string.Empty;

            var sBackVid = string.Empty;

            var sROWType = string.Empty;

            var sScoreHomeImage = string.Empty;
            var sScoreAwayImage = string.Empty;

            // The HTML view takes over the board, so media playback is stopped and the media form
            // is hidden before the page is rebuilt.
            StopMedia();
            f_BoardMedia.Hide();

            // All four derived paths come from this one string. For example,
            // "common/vizrt/current/History.xml" gives History.css, History.txt and History.html
            // in the same folder.
            sHTML = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "History");

            // The stylesheet is regenerated from the XML layout on every call, before the HTML
            // that links it is written and loaded.
            cRun.CreateCssFromXml(sHTML, sHTML.Replace("xml", "css"));

            // The configured background video path is turned into a URI so that the page's video
            // tag can reference a local file.
            sBackVid = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));

            // The .txt file is the template with placeholders, and the .html file is the generated
            // output. The template is never modified.
            var sTemp = sHTML.Replace("xml", "txt");
            var sHTMLv = sHTML.Replace("xml", "html");

            var sOutHTML = string.Empty;

            // When the configured logo file is missing, Blank.png from the application folder is
            // used instead, so the img tags still get a valid source. The ghost image ids reuse
            // the same file.
            if (File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")))
            {
                sLogoHome = "<img class='img_logoHome' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")) + "'></img>";
                sScoreHomeImage = "<img id='img_logoHomeGhost' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")) + "'></img>";
            }
            else
            {
                sLogoHome = "<img class='img_logoHome' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
                sScoreHomeImage = "<img id='img_logoHomeGhost' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
            }

            if (File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")))
            {
                sLogoGuest = "<img class='img_logoGuest' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")) + "'></img>";
                sScoreAwayImage = "<img id='img_logoGuestGhost' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")) + "'></img>";
            }
            else
            {
                sLogoGuest = "<img class='img_logoGuest' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
                sScoreAwayImage = "<img id='img_logoGuestGhost' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
            }

            string[] sInfo;

            // File.ReadAllText throws if the template for this page is absent, and then nothing is
            // written or loaded.
            sOutHTML = File.ReadAllText(sTemp);

            sStyle += "<style>";
            sStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            // The opacity setting is stored in tenths, so 7 becomes 0.7 and 10 becomes "1".
            // Replacing the comma keeps the CSS valid under cultures that use a decimal comma.
            sStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (((double)cG.iBackVideoOpacity) / 10).ToString("0.#").Replace(",", ".") + "}";

            // The same name is tried as an id, a class and a tag selector, so any element matching
            // it gets a dotted red outline for locating it on the board.
            if (sDOM is not null)
            {
                sStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                sStyle += "." + sDOM + "{border:1px dotted red !important;}";
                sStyle += sDOM + "{border:1px dotted red !important;}";
            }
            sStyle += "</style>";

            // The header strip is built from GetTeamName and GetTeamScore, so it reflects the
            // scoreboard at the moment of rendering.
            sROWs += "<table id='tableFT' class='table' style='width:100%;border-collapse: collapse;'><tr>";
            sROWs += "<td class='pos_logoHome'>" + sLogoHome + "</td>";
            sROWs += "<td class='pos_nameHome'><span class='txt_nameHome'>" + GetTeamName("Home") + "</span></td>";
            sROWs += "<td class='pos_score'><span class='txt_score'>" + GetTeamScore("Home") + " - " + GetTeamScore("Guest") + "</span></td>";
            sROWs += "<td class='pos_nameGuest'><span class='txt_nameGuest'>" + GetTeamName("Guest") + "</span></td>";
            sROWs += "<td class='pos_logoGuest'>" + sLogoGuest + "</td>";
            sROWs += "</tr></table>";

            sROW += "<table id='tableHistory' class='table' style='width:100%;border-collapse: collapse;'>";

            // Each dictionary becomes one tr. Keys not handled in the switch produce no cell.
            foreach (var row in rowDataList)
            {
                sROW += "<tr class='row'>";
                // Cells are emitted in the order the dictionary yields its keys, not in a fixed
                // column order.
                foreach (var column in row)
                {
                    sROWType = string.Empty;
                    switch (column.Key)
                    {
                        case "colInfo01":
                            // A cell value with line breaks shows its first line as the main text
                            // and its second line in a secondRow span. Any further lines are
                            // dropped.
                            sInfo = column.Value.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                            sROW += "<td class='pos_eventHomeText'><span class='txt_eventHomeText'>" + sInfo[0] + "</span>";
                            if (sInfo.Length > 1)
                            {
                                sROW += "<br><span class='secondRow'>" + sInfo[1] + "</span>";
                            }
                            sROW += "</td>";
                            break;

                        case "colMin01":
                            // The minute cell gets an extra CSS class. A value containing "-"
                            // (such as "2-1") is marked goal, any other non-empty value (such as
                            // "45") is marked min, and null or empty gets no extra class.
                            if ((column.Value is not null) && column.Value.ToString().Contains("-"))
                            {
                                sROWType = "goal";
                            }
                            else if (!string.IsNullOrEmpty(column.Value?.ToString()))
                            {
                                sROWType = "min";
                            }
                            sROW += "<td class='pos_eventHomeMin " + sROWType + "'><span class='txt_eventHomeMin'>" + column.Value?.ToString() + "</span></td>";
                            break;

                        case "C6":
                            Console.WriteLine(column.Value);
                            // The stored value is mapped to an image path by ConvertpicE0X2Img,
                            // and that relative path is resolved against the application folder. A
                            // null value here throws.
                            sROW += "<td class='pos_eventLogo'><img class='img_eventLogo' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cRun.ConvertpicE0X2Img(column.Value.ToString()))) + "'></img></td>";
                            break;

                        case "colMin02":
                            if ((column.Value is not null) && column.Value.ToString().Contains("-"))
                            {
                                sROWType = "goal";
                            }
                            else if (!string.IsNullOrEmpty(column.Value?.ToString()))
                            {
                                sROWType = "min";
                            }
                            sROW += "<td class='pos_eventGuestMin " + sROWType + "'><span class='txt_eventGuestMin'>" + column.Value?.ToString() + "</span></td>";
                            break;

                        // Guest info is handled like colInfo01: the first line goes in the main
                        // span and an optional second line goes in a secondRow span.
                        case "colInfo02":
                            sInfo = column.Value.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                            sROW += "<td class='pos_eventGuestText'><span class='txt_eventGuestText'>" + sInfo[0] + "</span>";
                            if (sInfo.Length > 1)
                            {
                                sROW += "<br><span class='secondRow'>" + sInfo[1] + "</span>";
                            }
                            sROW += "</td>";
                            break;
                    }
                }
                sROW += "</tr>";
            }
            sROW += "</table>";

            // Replace matches only exact text, so each placeholder and each empty img or video tag
            // must appear in the template exactly as written here. Anything that does not match is
            // left unchanged.
            sOutHTML = sOutHTML.Replace("<style></style>", sStyle)
                               .Replace("@ftHtml", sROWs)
                               .Replace("@historyHtml", sROW)
                               .Replace("<img id='img_logoHome'></img>", sLogoHome)
                               .Replace("<img id='img_logoHomeGhost'></img>", sScoreHomeImage)
                               .Replace("<img id='img_logoGuest'></img>", sLogoGuest)
                               .Replace("<img id='img_logoGuestGhost'></img>", sScoreAwayImage)
                               .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sBackVid + "' type='video/mp4'></video>");

            // StreamWriter truncates the existing .html, so every call fully replaces the previous
            // page.
            using (StreamWriter outputFile = new StreamWriter(sHTMLv))
            {
                outputFile.Write(sOutHTML);
            }
            // The page is loaded from its absolute path only after the writer is disposed, so the
            // file is complete when the browser reads it.
            f_BoardHtml.LoadPage(cRun.GetFullPath(sHTML.Replace("xml", "html")));
        }

        /// <summary>
        /// Returns the first run of digits in the text as an int. For example, "12 (3)" gives 12
        /// and "-" gives 0. A digit run too large for int makes int.Parse throw OverflowException.
        /// </summary>
        private static int ExtractNumeric(string input)
        {
            // Regex ile sayıyı bulma
            Match match = Regex.Match(input, @"\d+");
            return match.Success ? int.Parse(match.Value) : 0; // Eşleşme varsa sayıyı döndür
        }

        /// <summary>
        /// Renders the statistics page as paired horizontal bars per statistic, with home on the
        /// left and guest on the right. Each side's bar is scaled against the sum of both values.
        /// Every row must contain colHome, colGuest and colStats, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void ReWriteHTML4TableStats(string sDOM = null, List<Dictionary<string, object>> rowDataList = null)
        {
            var sLogoHome = string.Empty;
            var sLogoGuest = string.Empty;

            var sHTML = string.Empty;
            var sStyle = string.Empty;
            var sROWs = string.Empty;

            var sBackVid = string.Empty;

            var sScoreHomeImage = string.Empty;
            var sScoreAwayImage = string.Empty;

            StopMedia();
            f_BoardMedia.Hide();

            // Same path scheme as the history page, resolving to Stats.xml, Stats.css, Stats.txt
            // and Stats.html.
            sHTML = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Stats");

            cRun.CreateCssFromXml(sHTML, sHTML.Replace("xml", "css"));

            sBackVid = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));

            var sTemp = sHTML.Replace("xml", "txt");
            var sHTMLv = sHTML.Replace("xml", "html");

            var sOutHTML = string.Empty;

            if (File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")))
            {
                sLogoHome = "<img class='img_logoHome' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")) + "'></img>";
                sScoreHomeImage = "<img id='img_logoHomeGhost' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")) + "'></img>";
            }
            else
            {
                sLogoHome = "<img class='img_logoHome' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
                sScoreHomeImage = "<img id='img_logoHomeGhost' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
            }

            if (File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")))
            {
                sLogoGuest = "<img class='img_logoGuest' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")) + "'></img>";
                sScoreAwayImage = "<img id='img_logoGuestGhost' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")) + "'></img>";
            }
            else
            {
                sLogoGuest = "<img class='img_logoGuest' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
                sScoreAwayImage = "<img id='img_logoGuestGhost' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', Path.DirectorySeparatorChar)) + "'></img>";
            }

            sOutHTML = File.ReadAllText(sTemp);

            sStyle += "<style>";
            sStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            sStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (((double)cG.iBackVideoOpacity) / 10).ToString("0.#").Replace(",", ".") + "}";

            if (sDOM is not null)
            {
                sStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                sStyle += "." + sDOM + "{border:1px dotted red !important;}";
                sStyle += sDOM + "{border:1px dotted red !important;}";
            }
            sStyle += "</style>";

            sROWs += "<table id='tableFT' class='table' style='width:100%;border-collapse: collapse;'><tr>";
            sROWs += "<td class='pos_logoHome'>" + sLogoHome + "</td>";
            sROWs += "<td class='pos_nameHome'><span class='txt_nameHome'>" + GetTeamName("Home") + "</span></td>";
            sROWs += "<td class='pos_score'><span class='txt_score'>" + GetTeamScore("Home") + " - " + GetTeamScore("Guest") + "</span></td>";
            sROWs += "<td class='pos_nameGuest'><span class='txt_nameGuest'>" + GetTeamName("Guest") + "</span></td>";
            sROWs += "<td class='pos_logoGuest'>" + sLogoGuest + "</td>";
            sROWs += "</tr></table>";


            // StringBuilder collects the bar markup, and the whole block later replaces @statsHtml
            // in one step.
            var sGenerated = new StringBuilder();
            foreach (var row in rowDataList)
            {
                // Only the leading number in each cell drives the bar width. The original text,
                // such as "60%", is still what gets displayed.
                var home = ExtractNumeric(row["colHome"].ToString());
                var away = ExtractNumeric(row["colGuest"].ToString());

                var homePer = 0;
                var awayPer = 0;

                if ((home + away) > 0)
                {
                    // Widths are shares of 35vw, truncated toward zero. For home 6 and away 2,
                    // homePer is (int)(0.75×35) = 26 and awayPer is (int)(0.25×35) = 8.
                    homePer = (int)(((double)home / (home + away)) * 35);
                    awayPer = (int)(((double)away / (home + away)) * 35);
                }

                // A statistic where both sides are zero produces no row at all, which also avoids
                // dividing by zero above.
                if ((home + away) > 0)
                {

                    sGenerated.AppendLine($"<div class='row'>");

                    sGenerated.AppendLine($"<span class='infoText'>{row["colStats"]}</span>");
                    if (home > 0)
                    {
                        // The winner style needs a strictly larger value. On a tie, both sides use
                        // the normal style.
                        if (home > away)
                            sGenerated.AppendLine($"<div class='winner'><span class='winnerText'>{row["colHome"]}</span></div>");
                        else
                            sGenerated.AppendLine($"<div class='normal'><span class='normalText'>{row["colHome"]}</span></div>");

                        // Fill plus bar always totals 35vw per side. With homePer 26 this gives a
                        // fill of 9 and a bar of 26, with the fill emitted first so the bar sits
                        // on the inner side.
                        sGenerated.AppendLine($"<div class='barFill' style='width:{35 - homePer}vw'></div>");
                        sGenerated.AppendLine($"<div class='barHome' style='width:{homePer}vw'></div>");
                    }
                    else
                    {
                        // A side with zero shows a non-breaking space and a full 35vw fill, so
                        // both sides keep the same total width.
                        sGenerated.AppendLine($"<div class='normal'><span class='normalText'>&nbsp;</span></div>");
                        sGenerated.AppendLine($"<div class='barFill' style='width:{35}vw'></div>");
                    }

                    if (away > 0)
                    {
                        // The guest side mirrors the home side's order (bar, then fill, then
                        // value), so the two bars are adjacent in the markup.
                        sGenerated.AppendLine($"<div class='barGuest' style='width:{awayPer}vw'></div>");
                        sGenerated.AppendLine($"<div class='barFill' style='width:{35 - awayPer}vw'></div>");
                        if (away > home)
                            sGenerated.AppendLine($"<div class='winner'><span class='winnerText'>{row["colGuest"]}</span></div>");
                        else
                            sGenerated.AppendLine($"<div class='normal'><span class='normalText'>{row["colGuest"]}</span></div>");
                    }
                    else
                    {
                        sGenerated.AppendLine($"<div class='normal'><span class='normalText'>&nbsp;</span></div>");
                        sGenerated.AppendLine($"<div class='barFill' style='width:{35}vw'></div>");
                    }

                    sGenerated.AppendLine("</div>");
                }
            }

            // The stats template uses @statsHtml, while the header strip and logo placeholders
            // match those in the history template.
            sOutHTML = sOutHTML.Replace("<style></style>", sStyle)
                               .Replace("@ftHtml", sROWs)
                               .Replace("@statsHtml", sGenerated.ToString())
                               .Replace("<img id='img_logoHome'></img>", sLogoHome)
                               .Replace("<img id='img_logoHomeGhost'></img>", sScoreHomeImage)
                               .Replace("<img id='img_logoGuest'></img>", sLogoGuest)
                               .Replace("<img id='img_logoGuestGhost'></img>", sScoreAwayImage)
                               .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sBackVid + "' type='video/mp4'></video>");

            using (StreamWriter outputFile = new StreamWriter(sHTMLv))
            {
                outputFile.Write(sOutHTML);
            }
            f_BoardHtml.LoadPage(cRun.GetFullPath(sHTML.Replace("xml", "html")));
        }

        /// <summary>
        /// Renders the league standings table from rowDataList, one row per team with alternating
        /// even/odd row classes. The page title comes from common/xml/title.xml. rowDataList must
        /// be non-null.
        /// </summary>
        public void ReWriteHTML4TableStandings(string sDOM = null, List<Dictionary<string, object>> rowDataList = null)
        {
            var sHTML = string.Empty;
            var sStyle = string.Empty;
            var sROWs = string.Empty;

            StopMedia();
            f_BoardMedia.Hide();

            // Resolves to Standings.xml and its .css, .txt and .html siblings in the same folder.
            sHTML = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Standings");

            cRun.CreateCssFromXml(sHTML, sHTML.Replace("xml", "css"));

            var sOutHTML = string.Empty;

            var sBackVid = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));

            var sTemp = sHTML.Replace("xml", "txt");
            var sHTMLv = sHTML.Replace("xml", "html");

            // This template gets no logo or header strip substitution, only style, title, table
            // and video.
            var sOutHTMLDummy = File.ReadAllText(sTemp);

            sStyle += "<style>";
            sStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            sStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (((double)cG.iBackVideoOpacity) / 10).ToString("0.#").Replace(",", ".") + "}";

            if (sDOM is not null)
            {
                sStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                sStyle += "." + sDOM + "{border:1px dotted red !important;}";
                sStyle += sDOM + "{border:1px dotted red !important;}";
            }
            sStyle += "</style>";

            sROWs += "<table id='tableStandings'>";
            var rowIndex = 0;
            // rowIndex starts at 0, so the first row gets "row even" and the second gets "row
            // odd".
            foreach (var row in rowDataList)
            {
                // Satır stilini belirle (even/odd)
                string rowClass = rowIndex % 2 == 0 ? "row even" : "row odd";

                // HTML satırını oluştur
                sROWs += "<tr class='" + rowClass + "'>";

                // Cells follow dictionary key order, and any key outside the cases below is
                // skipped.
                foreach (var column in row)
                {
                    switch (column.Key)
                    {
                        case "colLine":
                        case "colW":
                        case "colD":
                        case "colL":
                        case "colDiff":
                            // The position, win, draw, loss and goal difference values all share
                            // the colNormal cell style.
                            sROWs += "<td class='colNormal'><span class='txt_column'>" + column.Value.ToString() + "</span></td>";
                            break;

                        case "colPath":
                            Console.WriteLine(column.Value);
                            // Unlike the history page's C6 cell, this logo path is used as given
                            // and is not combined with the application folder.
                            sROWs += "<td class='colLogo'><img class='img_teamLogo' src='" + cRun.File2Uri(column.Value.ToString()) + "'></img></td>";
                            break;

                        case "colTeam":
                            sROWs += "<td class='colTeam'><span class='txt_teamName'>" + column.Value.ToString() + "</span></td>";
                            break;
                        case "colP":
                            sROWs += "<td class='colPlayed'><span class='txt_teamPlayed'>" + column.Value.ToString() + "</span></td>";
                            break;
                        case "colPts":
                            sROWs += "<td class='colPoints'><span class='txt_teamPoints'>" + column.Value.ToString() + "</span></td>";
                            break;
                    }
                }

                sROWs += "</tr>";

                // Satır indeksini artır
                rowIndex++;
            }
            sROWs += "</table>";

            // The title text is read from the Table entry under TITLE in title.xml and inserted
            // into the empty title span.
            sOutHTML = sOutHTMLDummy.Replace("<style></style>", sStyle)
                               .Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "Table", string.Empty) + "</span>")
                               .Replace("@standingsHtml", sROWs)
                               .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sBackVid + "' type='video/mp4'></video>");

            using (StreamWriter outputFile = new StreamWriter(sHTMLv))
            {
                outputFile.Write(sOutHTML);
            }

            f_BoardHtml.LoadPage(cRun.GetFullPath(sHTML.Replace("xml", "html")));
        }

        /// <summary>
        /// Renders fixtures as a table. Rows whose colType is "#" become full-width day header
        /// rows, and the other rows become match rows. sType chooses only the title ("Results" or
        /// anything else for Schedule) and the column span, while the same Results template is
        /// always used.
        /// </summary>
        public void ReWriteHTML4TableResults(string sDOM = null, string sType = "Results", List<Dictionary<string, object>> rowDataList = null)
        {
            var sHTML = string.Empty;
            var sStyle = string.Empty;
            var sROWs = string.Empty;

            StopMedia();
            f_BoardMedia.Hide();

            // Both results and schedule use the Results.xml/.txt/.html files, so the latest call
            // overwrites the other's output.
            sHTML = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Results");

            cRun.CreateCssFromXml(sHTML, sHTML.Replace("xml", "css"));

            var sOutHTML = string.Empty;

            var sBackVid = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));

            var sTemp = sHTML.Replace("xml", "txt");
            var sHTMLv = sHTML.Replace("xml", "html");

            var sOutHTMLDummy = File.ReadAllText(sTemp);

            sStyle += "<style>";
            sStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            sStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (((double)cG.iBackVideoOpacity) / 10).ToString("0.#").Replace(",", ".") + "}";

            if (sDOM is not null)
            {
                sStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                sStyle += "." + sDOM + "{border:1px dotted red !important;}";
                sStyle += sDOM + "{border:1px dotted red !important;}";
            }
            sStyle += "</style>";

            sROWs += "<table id='tableResults'>";
            foreach (var row in rowDataList)
            {
                // A missing colType counts as a normal row. "#" is mapped to "!", which the cases
                // below test for a day header.
                var rowType = row.ContainsKey("colType") ? row["colType"].ToString() : "";
                rowType = (rowType == "#") ? "!" : rowType;

                sROWs += "<tr class='row'>";

                // The header cell spans one column per key in the row. For results, one fewer is
                // used: a 9-key row gives colspan 8.
                int iColumnCount = row.Count;
                if (sType == "Results")
                {
                    iColumnCount = iColumnCount - 1;
                }


                foreach (var column in row)
                {
                    switch (column.Key)
                    {
                        case "colType":
                            // In a day header row, the text shown is taken from colHome, not
                            // colType, and it fills one spanning cell.
                            string sTextValue = row.ContainsKey("colHome") ? row["colHome"].ToString() : "";
                            if (rowType == "!")
                            {
                                sROWs += $"<td class='rowDay' colspan='{iColumnCount}'><span class='txt_column'>{sTextValue}</span></td>";
                            }
                            else
                            {
                                // In a normal row, the colType value itself is shown in a time
                                // cell.
                                sROWs += "<td class='colTime'><span class='txt_column'>" + column.Value.ToString() + "</span></td>";
                            }
                            break;

                        case "colHome":
                            // Header rows skip every other cell, so the spanning cell is the only
                            // cell in that row.
                            if (rowType != "!")
                            {
                                sROWs += "<td class='colHomeTeam'><span class='txt_column'>" + column.Value.ToString() + "</span></td>";
                            }
                            break;

                        case "colHomePath":
                            if (rowType != "!")
                            {
                                sROWs += "<td class='colLogo'><img class='img_teamLogo' src='" + cRun.File2Uri(column.Value.ToString()) + "'></img></td>";
                            }
                            break;

                        case "colHomeScore":
                            // Home score, colSep and colGuestScore are joined into one score cell.
                            // For example, "2", "-" and "1" show as "2-1". colSep and
                            // colGuestScore have no case of their own, so they add no separate
                            // cells.
                            string sText2Value = row.ContainsKey("colSep") ? row["colSep"].ToString() : "";
                            string sGuestScore = row.ContainsKey("colGuestScore") ? row["colGuestScore"].ToString() : "";
                          
                            if (rowType != "!")
                            {
                                sROWs += "<td class='colScore'><span class='txt_column'>" + column.Value.ToString() + sText2Value + sGuestScore + "</span></td>";
                            }
                            break;

                        case "colGuestPath":
                            if (rowType != "!")
                            {
                                sROWs += "<td class='colLogo'><img class='img_teamLogo' src='" + cRun.File2Uri(column.Value.ToString()) + "'></img></td>";
                            }
                            break;

                        case "colGuest":
                            if (rowType != "!")
                            {
                                sROWs += "<td class='colGuestTeam'><span class='txt_column'>" + column.Value.ToString() + "</span></td>";
                                // An empty colTime cell follows the guest team in every match row.
                                sROWs += "<td class='colTime'></td>";
                            }
                            break;
                    }
                }
                sROWs += "</tr>";
            }
            sROWs += "</table>";

            sOutHTML = sOutHTMLDummy.Replace("<style></style>", sStyle);
            // Only the exact value "Results" selects the Results title. Any other sType reads the
            // Schedule title.
            if (sType == "Results")
            {
                sOutHTML = sOutHTML.Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "Results", string.Empty) + "</span>");
            }
            else
            {
                sOutHTML = sOutHTML.Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "Schedule", string.Empty) + "</span>");
            }
            // The results template has no logo placeholders, so only the table and video tag are
            // substituted after the style and title.
            sOutHTML = sOutHTML.Replace("@resultsHtml", sROWs).Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width='800' height='450' autoplay loop muted><source id='mp4' src='" + sBackVid + "' type='video/mp4'></video>");

            using (StreamWriter outputFile = new StreamWriter(sHTMLv))
            {
                outputFile.Write(sOutHTML);
            }
            f_BoardHtml.LoadPage(cRun.GetFullPath(sHTML.Replace("xml", "html")));
        }


        /// <summary>
        /// Passes the URL straight to the HTML board form, with no local template step.
        /// </summary>
        public void LoadWebPage(string sURL)
        {
            f_BoardHtml.LoadWebPage(sURL);
        }

        /// <summary>
        /// Writes the path to the console and then loads its absolute form into the main board
        /// form.
        /// </summary>
        public void LoadPageSp(string sPath)
        {
            Console.WriteLine(sPath);
            f_Board.LoadPageSp(cRun.GetFullPath(sPath));
        }

        /// <summary>
        /// Loads the page into the top ad area of the ad form. The next method targets the bottom
        /// area.
        /// </summary>
        public void LoadPageAdBanner01(string sPath)
        {
            f_BoardAd.LoadPageTop(cRun.GetFullPath(sPath));
        }
        public void LoadPageAdBanner02(string sPath)
        {
            f_BoardAd.LoadPageBtm(cRun.GetFullPath(sPath));
        }

        /// <summary>
        /// Delegates sizing and placement to the ad form.
        /// </summary>
        public void AdAdjustFormSizeAndPosition()
        {
            f_BoardAd.AdjustFormSizeAndPosition();
        }

        /// <summary>
        /// Delegates the sponsor display to the info form.
        /// </summary>
        public void ShowSponsors()
        {
            f_CInfo.ShowSponsors();
        }

        /// <summary>
        /// Splits text such as "10 John Smith" or "John Smith-10" into a number and a name. The
        /// first alternative needs leading digits, and the second needs trailing digits. Text with
        /// neither, such as "John", is returned whole as the name with an empty number.
        /// </summary>
        private PlayerInfo ParsePlayerInfo(string input)
        {
            // Number then name, or name then number, separated by spaces or hyphens
            var regex = new Regex(@"^(?<number>\d+)[\s-]*(?<name>.+)|(?<name>.+?)[\s-]*(?<number>\d+)$");
            // input must be non-null, since Trim is called on it directly.
            var match = regex.Match(input.Trim());

            if (match.Success)
            {
                // Both alternatives define the same group names, so whichever alternative matched
                // fills them. The Success check guards the number group anyway.
                string number = match.Groups["number"].Success ? match.Groups["number"].Value : string.Empty;
                string name = match.Groups["name"].Value.Trim();

                return new PlayerInfo
                {
                    PlayerNumber = number,
                    PlayerName = name
                };
            }
            else
            {
                // If no match, return the cleaned input as being just a name with no number
                return new PlayerInfo
                {
                    PlayerNumber = string.Empty,
                    PlayerName = input.Trim()
                };
            }
        }

        /// <summary>
        /// Forwards the script to the HTML board form, which runs it in the currently loaded page.
        /// </summary>
        public void ExecuteJS_HTML(string sJS)
        {
            f_BoardHtml.ExecuteJS(sJS);
        }

        /// <summary>
        /// Sets the six menu button captions from common/xml/lang.xml for the language code in
        /// cG.sLang, truncating each to fit cG.iMaxWidth. It then lays the buttons out. When the
        /// file is missing, English captions marked with a leading "#" are used.
        /// </summary>
        internal void LoadLanguage()
        {
            // The document is loaded only when the file exists, and the branch below checks the
            // same condition before using xmlDoc.
            var xmlDoc = File.Exists(@"common/xml/lang.xml") ? XDocument.Load(@"common/xml/lang.xml") : null;

            if (File.Exists(@"common/xml/lang.xml"))
            {
                // Each caption is read from LANG/<key>/<language code>. A missing key or language
                // falls back to the English text after ??.
                btnMenu00.Text = cRun.GetTruncatedText(xmlDoc.Element("LANG")?.Element("Game")?.Element(cG.sLang)?.Value ?? "Game", btnMenu00, cG.iMaxWidth);
                btnMenu01.Text = cRun.GetTruncatedText(xmlDoc.Element("LANG")?.Element("MediaPlayer")?.Element(cG.sLang)?.Value ?? "Media Player", btnMenu01, cG.iMaxWidth);
                btnMenu02.Text = cRun.GetTruncatedText(xmlDoc.Element("LANG")?.Element("Info")?.Element(cG.sLang)?.Value ?? "Info", btnMenu02, cG.iMaxWidth);
                btnMenu03.Text = cRun.GetTruncatedText(xmlDoc.Element("LANG")?.Element("Stats")?.Element(cG.sLang)?.Value ?? "Stats", btnMenu03, cG.iMaxWidth);
                btnMenu04.Text = cRun.GetTruncatedText(xmlDoc.Element("LANG")?.Element("Ad")?.Element(cG.sLang)?.Value ?? "Ad", btnMenu04, cG.iMaxWidth);

                // The Settings caption is also kept in sSettingsText. This field is set only when
                // lang.xml exists.
                sSettingsText = xmlDoc.Element("LANG")?.Element("Settings")?.Element(cG.sLang)?.Value ?? "Settings";
                btnMenu05.Text = cRun.GetTruncatedText(sSettingsText, btnMenu05, cG.iMaxWidth);

            }
            else
            {
                btnMenu00.Text = cRun.GetTruncatedText("#Game", btnMenu00, cG.iMaxWidth);
                btnMenu01.Text = cRun.GetTruncatedText("#Media Player", btnMenu01, cG.iMaxWidth);
                btnMenu02.Text = cRun.GetTruncatedText("#Info", btnMenu02, cG.iMaxWidth);
                btnMenu03.Text = cRun.GetTruncatedText("#Stats", btnMenu03, cG.iMaxWidth);
                btnMenu04.Text = cRun.GetTruncatedText("#Ad", btnMenu04, cG.iMaxWidth);
                btnMenu05.Text = cRun.GetTruncatedText("#Settings", btnMenu05, cG.iMaxWidth);
            }

            // Buttons 01 to 04 are chained left to right from btnMenu00 with a 6-pixel gap, using
            // each button's current width. For that reason this runs after the captions are set.
            btnMenu01.Left = btnMenu00.Left + btnMenu00.Width + 6;
            btnMenu02.Left = btnMenu01.Left + btnMenu01.Width + 6;
            btnMenu03.Left = btnMenu02.Left + btnMenu02.Width + 6;
            btnMenu04.Left = btnMenu03.Left + btnMenu03.Width + 6;
            // btnMenu05 is right-aligned against btnLicense rather than chained after btnMenu04.
            btnMenu05.Left = btnLicense.Left - btnMenu05.Width;
        }

        /// <summary>
        /// Reorders the language children under every entry of lang.xml so that EN comes first, TR
        /// second, and the rest follow alphabetically by element name. The result is saved as
        /// sorted_languages.xml in the working directory, and lang.xml itself is left unchanged.
        /// </summary>
        private void SortLangXML()
        {
            var xmlDoc = XDocument.Load(@"common/xml/lang.xml");

            // Comments are stripped from the whole document, so none survive in the saved file.
            RemoveComments(xmlDoc);

            var root = xmlDoc.Root; // Kök elemanı al
            var children = root.Elements().ToList();

            foreach (var lang in children)
            {
                // The filter excludes EN and TR from the alphabetical part so they are not listed
                // twice once they are inserted at the front.
                var languages = lang.Elements().ToList();
                var sortedLanguages = languages
                                        .Where(lang => lang.Name != "EN" && lang.Name != "TR" && lang.Value != null)
                                        .OrderBy(lang => lang.Name.LocalName)
                                        .ToList();

                // "EN" ve "TR" sıralamalarını başa yerleştir
                sortedLanguages.Insert(0, languages.FirstOrDefault(lang => lang.Name == "EN"));
                // If an entry has no EN or TR, FirstOrDefault returns null, and XElement.Add
                // ignores null content, so no empty element is written. Only the first EN and the
                // first TR are kept when duplicates exist.
                sortedLanguages.Insert(1, languages.FirstOrDefault(lang => lang.Name == "TR"));

                // All existing child nodes are removed before the sorted list is added back, which
                // prevents each language element from appearing twice.
                lang.RemoveNodes();
                lang.Add(sortedLanguages);
            }

            // Sıralanmış XML'i kaydet
            xmlDoc.Save("sorted_languages.xml");

            Console.WriteLine("XML dosyası başarıyla sıralandı ve kaydedildi.");
        }
        /// <summary>
        /// Removes every comment node anywhere in the document, including comments outside the
        /// root.
        /// </summary>
        private void RemoveComments(XDocument xmlDoc)
        {
            // The comments are copied into a list first, so removing them does not change the
            // sequence being enumerated.
            var comments = xmlDoc.DescendantNodes().OfType<XComment>().ToList();
            foreach (var comment in comments)
            {
                comment.Remove();
            }
        }
    }
}

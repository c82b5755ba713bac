/*
 * Builds the HTML pages the board shows for a team line-up, a team slide show, the referees,
 * single and multiple substitutions and VAR messages, then loads each page into the HTML board.
 * Every method follows the same path. It stops the media and hides the media form, then
 * regenerates the CSS from that page's layout XML. It chooses the background video source and
 * reads a .txt template that sits next to the XML. It fills the template's placeholder tags by
 * literal string replacement with generated style and content, writes the result to an .html file
 * beside it, and loads that file into f_BoardHtml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using handBoard7.forms;

namespace handBoard7
{
    public partial class mdiMain : Form
    {
        #region HTML

        /// <summary>
        /// Renders the starting players and the substitutes of one team as two tables. sTeam
        /// selects both the data file and the colour pair: "Home" reads common/data/playersHome.xml
        /// and Color11/Color12 from start.xml, while any other value, such as "Away", reads
        /// playersAway.xml and Color21/Color22. sDOM, when given, outlines the matching element in
        /// dotted red, and sBackground chooses the video source.
        /// </summary>
        public void ReWriteHTML4TeamList(string sDOM = null, string sTeam = "Home", string sBackground = "#")
        {
            string sFile_CSS = string.Empty;
            string sLine_STYLE = string.Empty;
            string sLine_EVENT = string.Empty;
            string sTAG = string.Empty;
            string sFile_XML_Players = "common/data/players" + sTeam + ".xml";
            int iIndex = 0;
            string sRowColor;
            string sColorBack = "#FFFFFF";
            string sColorFont = "#000000";
            // The media board is stopped and hidden first, so only the HTML board is visible while
            // the new page is built and loaded.
            StopMedia();
            f_BoardMedia.Hide();
            // The path text holds no @BOARD token, so only @HTML changes it, giving
            // common/vizrt/current/TeamList.xml. The .css, .txt and .html names below are all
            // derived from it by swapping the xml part.
            sFile_CSS = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "TeamList");
            // The stylesheet is regenerated from the layout XML on each call, so edits to that XML
            // show up on the next render.
            cRun.CreateCssFromXml(sFile_CSS, sFile_CSS.Replace("xml", "css"));
            // "SelectedFile" takes ListPath from config.xml as stored. "Color.Black" leaves the
            // source empty, so only the black body background shows. Any other value, including
            // the default "#", uses BackVideoFile from start.xml converted with File2Uri.
            switch (sBackground)
            {
                case "SelectedFile":
                    sTAG = cRun.ReadXML("config.xml", "CONFIG", "BACK", "ListPath");
                    break;
                case "Color.Black":
                    sTAG = string.Empty;
                    break;
                default:
                    sTAG = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));
                    break;
            }
            // Both colours are read as plain strings and pasted straight into CSS, so start.xml
            // must hold values CSS accepts, such as #FFFFFF. The initial defaults above are always
            // overwritten here.
            sColorBack = sTeam == "Home" ? cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color11") : cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color21");
            sColorFont = sTeam == "Home" ? cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color12") : cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color22");
            string sFile_HTML_SRC = sFile_CSS.Replace("xml", "txt");
            string sFile_HTML_DST = sFile_CSS.Replace("xml", "html");
            // The .txt template must exist beside the XML; File.ReadAllText throws if it does not,
            // and this happens before anything is written.
            string sHTML_Content = File.ReadAllText(sFile_HTML_SRC);
            sLine_STYLE += "<style>";
            sLine_STYLE += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sLine_STYLE += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden;}";
            // Opacity is stored in tenths: a setting of 7 becomes 0.7 and 10 becomes 1. The comma
            // replacement keeps the CSS valid when the current culture formats 0.7 as "0,7".
            sLine_STYLE += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (cG.iBackVideoOpacity / 10.0).ToString("0.#").Replace(",", ".") + "}";
            sLine_STYLE += "#pos_nameTrainer{" + "background-color:" + sColorBack + ";" + "color:" + sColorFont + ";" + "}";
            sLine_STYLE += ".tableTitle{" + "background-color:" + sColorBack + ";" + "color:" + sColorFont + ";border:2px solid " + sColorBack + ";" + "}";
            sLine_STYLE += ".numberPlayer{" + "background-color:" + sColorBack + ";" + "color:" + sColorFont + ";" + "}";
            sLine_STYLE += ".hidden{display: none;}";
            // For layout editing, the sDOM name is added as an id, a class and an element selector
            // alike. Whichever kind of selector it names gets the red dotted outline, and
            // !important lets it override the generated stylesheet.
            if (sDOM != null)
            {
                sLine_STYLE += "#" + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += "." + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += sDOM + "{border:1px dotted red !important;}";
            }
            sLine_STYLE += "</style>";
            // The title row and every data row carry the hidden class, which the style block above
            // sets to display:none, so the tables are emitted invisible.
            sLine_EVENT += "<table class='tableStarting'>";
            sLine_EVENT += @"<tr class='hidden'><th class='tableTitle' colspan='2'>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "StartingXI", string.Empty) + @"</th></tr>";
            // GetPlayerList is called with "P" for the starting players here, with "S" for the
            // substitutes and with "T" for the trainer below. Each row needs Number and Name keys,
            // or the dictionary lookup throws.
            List<Dictionary<string, string>> lResult = cRun.GetPlayerList(sFile_XML_Players, "P");
            foreach (Dictionary<string, string> item in lResult)
            {
                // iIndex is not reset between the two tables, so the odd/even striping continues
                // across them. With 11 starters indexed 0 to 10, the first substitute gets index
                // 11 and the class rowEven.
                sRowColor = iIndex % 2 == 0 ? "rowOdd" : "rowEven";
                sLine_EVENT += "<tr class='" + sRowColor + " hidden" + @"'><td class='numberPlayer rowTable'>" + item["Number"] + @"</td><td class='namePlayer rowTable'>" + item["Name"] + @"</td></tr>";
                iIndex++;
            }
            sLine_EVENT += @"</table>";
            sLine_EVENT += @"<table class='tableSubstitution'>";
            sLine_EVENT += @"<tr class='hidden'><th class='tableTitle' colspan='2'>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "Substitutes", string.Empty) + @"</th></tr>";
            lResult = cRun.GetPlayerList(sFile_XML_Players, "S");
            foreach (Dictionary<string, string> item in lResult)
            {
                sRowColor = iIndex % 2 == 0 ? "rowOdd" : "rowEven";
                sLine_EVENT += "<tr class='" + sRowColor + " hidden" + @"'><td class='numberPlayer rowTable'>" + item["Number"] + @"</td><td class='namePlayer rowTable'>" + item["Name"] + @"</td></tr>";
                iIndex++;
            }
            sLine_EVENT += @"</table>";
            // Only the first "T" entry's Name is shown as trainer. An empty list or a missing Name
            // key leaves the span empty instead of throwing.
            lResult = cRun.GetPlayerList(sFile_XML_Players, "T");
            // Replace matches the template text exactly, so a placeholder written differently in
            // the .txt file stays untouched and its content is silently left out. The @html token
            // receives both tables.
            sHTML_Content = sHTML_Content.Replace("<style></style>", sLine_STYLE)
                .Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + GetTeamName(sTeam) + "</span>")
                .Replace("<span id='txt_nameTrainer'></span>", "<span id='txt_nameTrainer'>" + (lResult.Count > 0 && lResult[0].ContainsKey("Name") ? lResult[0]["Name"] : "") + "</span>")
                .Replace("<img id='img_logoTeamGhost'></img>", "<img id='img_logoTeamGhost' src='" + cRun.File2Uri(GetTeamLogo(sTeam)) + "'></img>")
                .Replace("@html", sLine_EVENT)
                .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width='800' height='450' autoplay loop muted><source id='mp4' src='" + sTAG + "' type='video/mp4'></video>");
            // StreamWriter overwrites the previous page, and the using block closes the file
            // before LoadPage reads it.
            using (var file = new System.IO.StreamWriter(sFile_HTML_DST))
            {
                file.Write(sHTML_Content);
            }
            // The page is loaded by full path from the same html name written above.
            f_BoardHtml.LoadPage(cRun.GetFullPath(sFile_CSS.Replace("xml", "html")));
        }

        /// <summary>
        /// Builds the slide-show page for one team: a caption slide opens each group, followed by
        /// one slide per person. With sDOM set, it instead emits a single fixed sample slide with a
        /// fixed title and logo, so the outlined element can be checked without team data.
        /// </summary>
        public void ReWriteHTML4TeamSlide(string sDOM = null, string sTeam = "Home", string sBackground = "#")
        {
            string sFile_CSS = string.Empty;
            string sLine_STYLE = string.Empty;
            string sLine_EVENT = string.Empty;
            string sTAG = string.Empty;
            string sFile_XML_Players = "common/data/players" + sTeam + ".xml";
            StopMedia();
            f_BoardMedia.Hide();
            // Resolves to common/vizrt/current/TeamSlide.xml; the css, txt and html names follow
            // from it.
            sFile_CSS = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "TeamSlide");
            cRun.CreateCssFromXml(sFile_CSS, sFile_CSS.Replace("xml", "css"));
            switch (sBackground)
            {
                case "SelectedFile":
                    sTAG = cRun.ReadXML("config.xml", "CONFIG", "BACK", "ListPath");
                    break;
                case "Color.Black":
                    sTAG = string.Empty;
                    break;
                default:
                    sTAG = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));
                    break;
            }
            string sFile_HTML_SRC = sFile_CSS.Replace("xml", "txt");
            string sFile_HTML_DST = sFile_CSS.Replace("xml", "html");
            string sHTML_Content = File.ReadAllText(sFile_HTML_SRC);
            sLine_STYLE += "<style>";
            sLine_STYLE += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sLine_STYLE += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden;}";
            sLine_STYLE += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (cG.iBackVideoOpacity / 10.0).ToString("0.#").Replace(",", ".") + "}";
            if (sDOM != null)
            {
                sLine_STYLE += "#" + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += "." + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += sDOM + "{border:1px dotted red !important;}";
            }
            sLine_STYLE += "</style>";
            // The outer da-slider div opened here is closed at the end of whichever branch below
            // runs.
            sLine_EVENT += @"<div id='da-slider' class='da-slider' style='background-position: 0% 0%;'>";
            // Slides run in this order: the starters caption, each starter, the substitutes
            // caption, each substitute, the trainer caption, each trainer. Caption slides have an
            // empty heading and an empty image holder. Person slides show the number as heading,
            // the name, and the image from PathForEvents.
            if (sDOM == null)
            {
                sLine_EVENT += @"<div class='da-slide'>";
                sLine_EVENT += @"<h2></h2>";
                sLine_EVENT += @"<p>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "StartingXI", string.Empty) + @"</p>";
                sLine_EVENT += @"<div class='da-img'></div>";
                sLine_EVENT += @"</div>";
                // Each entry must provide Number, Name and PathForEvents keys, since all three are
                // read without a check.
                List<Dictionary<string, string>> lResult = cRun.GetPlayerList(sFile_XML_Players, "P");
                foreach (Dictionary<string, string> item in lResult)
                {
                    sLine_EVENT += @"<div class='da-slide'>";
                    sLine_EVENT += @"<h2>" + item["Number"] + @"</h2>";
                    sLine_EVENT += @"<p>" + item["Name"] + @"</p>";
                    sLine_EVENT += @"<div class='da-img'><img src = '" + cRun.File2Uri(item["PathForEvents"]) + @"'/></div>";
                    sLine_EVENT += @"</div>";
                }
                sLine_EVENT += @"<div class='da-slide'>";
                sLine_EVENT += @"<h2></h2>";
                sLine_EVENT += @"<p>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "Substitutes", string.Empty) + @"</p>";
                sLine_EVENT += @"<div class='da-img'></div>";
                sLine_EVENT += @"</div>";
                lResult = cRun.GetPlayerList(sFile_XML_Players, "S");
                foreach (Dictionary<string, string> item in lResult)
                {
                    sLine_EVENT += @"<div class='da-slide'>";
                    sLine_EVENT += @"<h2>" + item["Number"] + @"</h2>";
                    sLine_EVENT += @"<p>" + item["Name"] + @"</p>";
                    sLine_EVENT += @"<div class='da-img'><img src = '" + cRun.File2Uri(item["PathForEvents"]) + @"'/></div>";
                    sLine_EVENT += @"</div>";
                }
                sLine_EVENT += @"<div class='da-slide'>";
                sLine_EVENT += @"<h2></h2>";
                sLine_EVENT += @"<p>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "Trainer", string.Empty) + @"</p>";
                sLine_EVENT += @"<div class='da-img'></div>";
                sLine_EVENT += @"</div>";
                // Every trainer entry gets its own slide here, unlike the team list, which shows
                // only the first trainer.
                lResult = cRun.GetPlayerList(sFile_XML_Players, "T");
                foreach (Dictionary<string, string> item in lResult)
                {
                    sLine_EVENT += @"<div class='da-slide'>";
                    sLine_EVENT += @"<h2>" + item["Number"] + @"</h2>";
                    sLine_EVENT += @"<p>" + item["Name"] + @"</p>";
                    sLine_EVENT += @"<div class='da-img'><img src = '" + cRun.File2Uri(item["PathForEvents"]) + @"'/></div>";
                    sLine_EVENT += @"</div>";
                }
                // Closes da-slider.
                sLine_EVENT += @"</div>";
            }
            else
            {
                // Preview content: a fixed number, a fixed name and an image from common/images
                // under the application base directory. The second closing div ends da-slider.
                sLine_EVENT += @"<div class='da-slide'>";
                sLine_EVENT += @"<h2>10</h2>";
                sLine_EVENT += @"<p>Alex De Souza</p>";
                sLine_EVENT += @"<div class='da-img'><img src = '" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"common/images/alex_de_souza.png")) + @"'/></div>";
                sLine_EVENT += @"</div>";
                sLine_EVENT += @"</div>";
            }
            // The two replacement chains differ only in the title text and the logo: team data
            // normally, fixed preview values when sDOM is set.
            if (sDOM == null)
            {
                sHTML_Content = sHTML_Content.Replace("<style></style>", sLine_STYLE)
                    .Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + GetTeamName(sTeam) + "</span>")
                    .Replace("<img id='img_logoTeamGhost'></img>", "<img id='img_logoTeamGhost' src='" + cRun.File2Uri(GetTeamLogo(sTeam)) + "'></img>")
                    .Replace("@html", sLine_EVENT)
                    .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sTAG + "' type='video/mp4'></video>");
            }
            else
            {
                sHTML_Content = sHTML_Content.Replace("<style></style>", sLine_STYLE)
                    .Replace("<span id='txt_title'></span>", "<span id='txt_title'>LORLEBEX</span>")
                    .Replace("<img id='img_logoTeamGhost'></img>", "<img id='img_logoTeamGhost' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"common/images/Belsatra.png")) + "'></img>")
                    .Replace("@html", sLine_EVENT)
                    .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sTAG + "' type='video/mp4'></video>");
            }
            // The page is written before it is loaded, as in the other methods.
            using (var file = new System.IO.StreamWriter(sFile_HTML_DST))
            {
                file.Write(sHTML_Content);
            }
            f_BoardHtml.LoadPage(cRun.GetFullPath(sFile_CSS.Replace("xml", "html")));
        }

        /// <summary>
        /// Builds the referees page from common/data/referees.xml. The first named referee is
        /// styled as the main referee and every later one as an assistant. There is no team
        /// parameter, and sBackground works as in the team pages.
        /// </summary>
        public void ReWriteHTML4Referee(string sDOM = null, string sBackground = "#")
        {
            string sFile_CSS = string.Empty;
            string sLine_STYLE = string.Empty;
            string sLine_EVENT = string.Empty;
            string sTAG = string.Empty;
            string sFile_XML_Referee = "common/data/referees.xml";
            int iIndex = 0;
            StopMedia();
            f_BoardMedia.Hide();
            sFile_CSS = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Referee");
            cRun.CreateCssFromXml(sFile_CSS, sFile_CSS.Replace("xml", "css"));
            switch (sBackground)
            {
                case "SelectedFile":
                    sTAG = cRun.ReadXML("config.xml", "CONFIG", "BACK", "ListPath");
                    break;
                case "Color.Black":
                    sTAG = string.Empty;
                    break;
                default:
                    sTAG = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));
                    break;
            }
            string sFile_HTML_SRC = sFile_CSS.Replace("xml", "txt");
            string sFile_HTML_DST = sFile_CSS.Replace("xml", "html");
            string sHTML_Content = File.ReadAllText(sFile_HTML_SRC);
            sLine_STYLE += "<style>";
            sLine_STYLE += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sLine_STYLE += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden;}";
            sLine_STYLE += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (cG.iBackVideoOpacity / 10.0).ToString("0.#").Replace(",", ".") + "}";
            if (sDOM != null)
            {
                sLine_STYLE += "#" + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += "." + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += sDOM + "{border:1px dotted red !important;}";
            }
            sLine_STYLE += "</style>";
            // XDocument.Load throws if referees.xml is missing or not well-formed, before the
            // output file is touched.
            XDocument xdoc = XDocument.Load(sFile_XML_Referee);
            // Every Referee element at any depth is taken in document order. Elements with no Name
            // attribute or an empty one are skipped, so they neither appear nor take the
            // main-referee slot.
            var refereeNames = xdoc.Descendants("Referee")
                                .Select(r => r.Attribute("Name")?.Value)
                                .Where(name => !string.IsNullOrEmpty(name))
                                .ToList();
            foreach (var refereeSource in refereeNames)
            {
                // Example: the names A, B and C give one Referee div for A and Assistant divs for
                // B and C. An empty list leaves @html empty.
                if (iIndex == 0)
                {
                    sLine_EVENT += "<div class='Referee'>" + refereeSource + "</div>";
                }
                else
                {
                    sLine_EVENT += "<div class='Assistant'>" + refereeSource + "</div>";
                }
                iIndex++;
            }
            // The title comes from the Referees entry in title.xml, and the image from
            // common/images/Referees.png under the application base directory.
            sHTML_Content = sHTML_Content.Replace("<style></style>", sLine_STYLE)
                .Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + cRun.ReadXML("common/xml/title.xml", "TITLE", "Referees", string.Empty) + "</span>")
                .Replace("<img id='img_Referee'></img>", "<img id='img_Referee' src='" + cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"common/images/Referees.png")) + "'></img>")
                .Replace("@html", sLine_EVENT)
                .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sTAG + "' type='video/mp4'></video>");
            using (var file = new System.IO.StreamWriter(sFile_HTML_DST))
            {
                file.Write(sHTML_Content);
            }
            f_BoardHtml.LoadPage(cRun.GetFullPath(sFile_CSS.Replace("xml", "html")));
        }

        /// <summary>
        /// Builds a single-substitution page entirely from sParameters, which must have at least 15
        /// entries because index 14 is read. The slots used are: 1 title, 2 team name, 3 background
        /// mode, 4 and 5 number and name of the player coming in, 6 and 7 those of the player going
        /// out, 9 and 11 their images, 10 the in-row animation, 13 the sponsor logo and 14 the team
        /// logo. The out-row animation index is HTTOP.
        /// </summary>
        public void ReWriteHTML4Substitution(string sDOM = null, string[] sParameters = null)
        {
            string sFile_CSS = string.Empty;
            string sLine_STYLE = string.Empty;
            string sTAG = string.Empty;
            StopMedia();
            f_BoardMedia.Hide();
            sFile_CSS = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Substitution");
            cRun.CreateCssFromXml(sFile_CSS, sFile_CSS.Replace("xml", "css"));
            // The same background choice as the team pages, except that "SelectedFile" reads
            // SubstitutionPath from config.xml.
            switch (sParameters[3])
            {
                case "SelectedFile":
                    sTAG = cRun.ReadXML("config.xml", "CONFIG", "BACK", "SubstitutionPath");
                    break;
                case "Color.Black":
                    sTAG = string.Empty;
                    break;
                default:
                    sTAG = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));
                    break;
            }
            string sFile_HTML_SRC = sFile_CSS.Replace("xml", "txt");
            string sFile_HTML_DST = sFile_CSS.Replace("xml", "html");
            string sHTML_Content = File.ReadAllText(sFile_HTML_SRC);
            sLine_STYLE += "<style>";
            sLine_STYLE += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sLine_STYLE += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            sLine_STYLE += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (cG.iBackVideoOpacity / 10.0).ToString("0.#").Replace(",", ".") + "}";
            // The middle layer and its image are absolutely positioned and stretched to at least
            // the full page, on top of the back_fill layer at z-index -1.
            sLine_STYLE += "#middle_fill {position: absolute;left: 0;left: 0;min-height: 100%;min-width: 100%;}";
            sLine_STYLE += "#middle_layer_image {width: 100%;height:100%;position: absolute;}";
            if (sDOM != null)
            {
                sLine_STYLE += "#" + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += "." + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += sDOM + "{border:1px dotted red !important;}";
            }
            sLine_STYLE += "</style>";
            // Image paths go through File2Uri before insertion. Text values are inserted as given,
            // so any markup characters in names reach the page unchanged.
            sHTML_Content = sHTML_Content.Replace("<style></style>", sLine_STYLE)
                .Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + sParameters[1] + "</span>")
                .Replace("<span id='txt_nameTeam'></span>", "<span id='txt_nameTeam'>" + sParameters[2] + "</span>")
                .Replace("<span id='txt_numberInPlayer'></span>", "<span id='txt_numberInPlayer'>" + sParameters[4] + "</span>")
                .Replace("<span id='txt_nameInPlayer'></span>", "<span id='txt_nameInPlayer'>" + sParameters[5] + "</span>")
                .Replace("<img id='img_animationInRow'></img>", "<img id='img_animationInRow' src='" + cRun.File2Uri(sParameters[10]) + "'></img>")
                .Replace("<span id='txt_numberOutPlayer'></span>", "<span id='txt_numberOutPlayer'>" + sParameters[6] + "</span>")
                .Replace("<span id='txt_nameOutPlayer'></span>", "<span id='txt_nameOutPlayer'>" + sParameters[7] + "</span>")
                .Replace("<img id='img_animationOutRow'></img>", "<img id='img_animationOutRow' src='" + cRun.File2Uri(sParameters[HTTOP]) + "'></img>")
                .Replace("<img id='img_logoTeam'></img>", "<img id='img_logoTeam' src='" + cRun.File2Uri(sParameters[14]) + "'></img>")
                .Replace("<img id='img_logoSponsor'></img>", "<img id='img_logoSponsor' src='" + cRun.File2Uri(sParameters[13]) + "'></img>")
                .Replace("<img id='img_imageInPlayer'></img>", "<img id='img_imageInPlayer' src='" + cRun.File2Uri(sParameters[9]) + "'></img>")
                .Replace("<img id='img_imageOutPlayer'></img>", "<img id='img_imageOutPlayer' src='" + cRun.File2Uri(sParameters[11]) + "'></img>")
                .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sTAG + "' type='video/mp4'></video>");
            using (var file = new System.IO.StreamWriter(sFile_HTML_DST))
            {
                file.Write(sHTML_Content);
            }
            f_BoardHtml.LoadPage(cRun.GetFullPath(sFile_CSS.Replace("xml", "html")));
        }

        /// <summary>
        /// Builds the page for several substitutions at once. sParameters[4] and [5] hold the
        /// incoming and outgoing players as ;-separated entries, each split into number and name by
        /// ParsePlayerInfo. [1] is the title, [2] the team name, [3] the background mode, [7] the
        /// sponsor logo and [8] the team logo, so at least 9 entries are needed.
        /// </summary>
        public void ReWriteHTML4SubstitutionMulti(string sDOM = null, string[] sParameters = null)
        {
            string sFile_CSS = string.Empty;
            string sLine_STYLE = string.Empty;
            string sTAG = string.Empty;
            StopMedia();
            f_BoardMedia.Hide();
            sFile_CSS = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "SubstitutionMulti");
            cRun.CreateCssFromXml(sFile_CSS, sFile_CSS.Replace("xml", "css"));
            // Here "SelectedFile" reads MultiPath from config.xml.
            switch (sParameters[3])
            {
                case "SelectedFile":
                    sTAG = cRun.ReadXML("config.xml", "CONFIG", "BACK", "MultiPath");
                    break;
                case "Color.Black":
                    sTAG = string.Empty;
                    break;
                default:
                    sTAG = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));
                    break;
            }
            string sFile_HTML_SRC = sFile_CSS.Replace("xml", "txt");
            string sFile_HTML_DST = sFile_CSS.Replace("xml", "html");
            string sHTML_Content = File.ReadAllText(sFile_HTML_SRC);
            sLine_STYLE += "<style>";
            sLine_STYLE += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            // Flex centring on body places the page content in the middle of the screen both ways.
            sLine_STYLE += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; display: flex; justify-content: center;align-items: center;}";
            sLine_STYLE += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (cG.iBackVideoOpacity / 10.0).ToString("0.#").Replace(",", ".") + "}";
            if (sDOM != null)
            {
                sLine_STYLE += "#" + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += "." + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += sDOM + "{border:1px dotted red !important;}";
            }
            sLine_STYLE += "</style>";
            string playersInItems = string.Empty;
            string playersOutItems = string.Empty;
            
            // Blank or whitespace-only pieces are skipped, so a trailing separator does no harm:
            // "a;b;" splits into three pieces but produces two items.
            string[] playersIn = sParameters[4].Split(';');
            foreach (var player in playersIn)
            {
                if (!string.IsNullOrWhiteSpace(player))
                {
                    var parts = ParsePlayerInfo(player);
                    // Each incoming entry becomes a player-item div with the class in; outgoing
                    // ones below use out, which lets the stylesheet tell them apart.
                    playersInItems += "<div class='player-item in'>";
                    playersInItems += "<div class='player-number'>" + parts.PlayerNumber + "</div>";
                    playersInItems += "<div class='player-name'>" + parts.PlayerName + "</div>";
                    playersInItems += "</div>";
                }
            }
            string[] playersOut = sParameters[5].Split(';');
            foreach (var player in playersOut)
            {
                if (!string.IsNullOrWhiteSpace(player))
                {
                    var parts = ParsePlayerInfo(player);
                    playersOutItems += "<div class='player-item out'>";
                    playersOutItems += "<div class='player-number'>" + parts.PlayerNumber + "</div>";
                    playersOutItems += "<div class='player-name'>" + parts.PlayerName + "</div>";
                    playersOutItems += "</div>";
                }
            }
            // The <span>PlayersIn</span> and <span>PlayersOut</span> placeholders are replaced
            // whole by the generated divs. The team logo in [8] fills both the visible logo and
            // the ghost logo.
            sHTML_Content = sHTML_Content.Replace("<style></style>", sLine_STYLE)
                .Replace("<span>PlayersIn</span>", playersInItems)
                .Replace("<span>PlayersOut</span>", playersOutItems)
                .Replace("<span id='txt_title'></span>", "<span id='txt_title'>" + sParameters[1] + "</span>")
                .Replace("<span id='txt_nameTeam'></span>", "<span id='txt_nameTeam'>" + sParameters[2] + "</span>")
                .Replace("<img id='img_logoTeam'></img>", "<img id='img_logoTeam' src='" + cRun.File2Uri(sParameters[8]) + "'></img>")
                .Replace("<img id='img_logoTeamGhost'></img>", "<img id='img_logoTeamGhost' src='" + cRun.File2Uri(sParameters[8]) + "'></img>")
                .Replace("<img id='img_logoSponsor'></img>", "<img id='img_logoSponsor' src='" + cRun.File2Uri(sParameters[7]) + "'></img>")
                .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sTAG + "' type='video/mp4'></video>");
            using (var file = new System.IO.StreamWriter(sFile_HTML_DST))
            {
                file.Write(sHTML_Content);
            }
            f_BoardHtml.LoadPage(cRun.GetFullPath(sFile_CSS.Replace("xml", "html")));
        }

        /// <summary>
        /// Builds the VAR message page. When sParameters[1] equals "Check", it builds a two-by-two
        /// grid from slots 4 to 7. Any other value gives a single column: a header from slot 8,
        /// styled with the extra class in slot 2, and info text from slot 9. Slot 3 selects the
        /// background.
        /// </summary>
        public void ReWriteHTML4VAR(string sDOM = null, string[] sParameters = null)
        {
            string sFile_CSS = string.Empty;
            string sLine_STYLE = string.Empty;
            string sLine_EVENT = string.Empty;
            string sTAG = string.Empty;
            // The grid width in vw, used when the layout gives no usable cell width.
            string gridWidth = "80";
            StopMedia();
            f_BoardMedia.Hide();
            sFile_CSS = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "VAR");
            cRun.CreateCssFromXml(sFile_CSS, sFile_CSS.Replace("xml", "css"));
            // The same layout XML that feeds the stylesheet is read here to size the grid from the
            // .cell width.
            XDocument xdocHTML = XDocument.Load(sFile_CSS);
            // Looks for a width element under any dom element whose id attribute is ".cell", and
            // takes the first one found.
            var cellWidth = xdocHTML.Descendants("dom")
                        .Where(dom => (string)dom.Attribute("id") == ".cell")
                        .Descendants("width")
                        .FirstOrDefault();
            if (cellWidth != null)
            {
                // The grid is two cells wide, so the width is doubled: a cell width of 40 gives
                // 80vw, and 30 gives 60vw. A value with a unit, such as "40px", or a decimal fails
                // int.TryParse and falls back to 80.
                if (int.TryParse(cellWidth.Value, out int width))
                {
                    gridWidth = (width * 2).ToString();
                }
                else
                {
                    gridWidth = "80";
                }
            }
            else
            {
                gridWidth = "80";
            }
            // Here "SelectedFile" reads VARPath from config.xml.
            switch (sParameters[3])
            {
                case "SelectedFile":
                    sTAG = cRun.ReadXML("config.xml", "CONFIG", "BACK", "VARPath");
                    break;
                case "Color.Black":
                    sTAG = string.Empty;
                    break;
                default:
                    sTAG = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));
                    break;
            }
            string sFile_HTML_SRC = sFile_CSS.Replace("xml", "txt");
            string sFile_HTML_DST = sFile_CSS.Replace("xml", "html");
            string sHTML_Content = File.ReadAllText(sFile_HTML_SRC);
            sLine_STYLE += "<style>";
            sLine_STYLE += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sLine_STYLE += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden;}";
            sLine_STYLE += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (cG.iBackVideoOpacity / 10.0).ToString("0.#").Replace(",", ".") + "}";
            // The check layout uses two equal columns and the other layout one column; in both,
            // rows size to their content.
            if (sParameters[1] == "Check")
            {
                sLine_STYLE += ".grid {";
                sLine_STYLE += "display: grid;";
                sLine_STYLE += "grid-template-columns: 1fr 1fr;";
                sLine_STYLE += "grid-auto-rows: minmax(auto, max-content);";
                sLine_STYLE += "width: " + gridWidth + "vw;}";
            }
            else
            {
                sLine_STYLE += ".grid {";
                sLine_STYLE += "display: grid;";
                sLine_STYLE += "grid-template-columns: 1fr;";
                sLine_STYLE += "grid-auto-rows: minmax(auto, max-content);";
                sLine_STYLE += "width: " + gridWidth + "vw;}";
            }
            // These borders draw the dividing cross of the two-by-two grid: r1c1 gets right and
            // bottom borders, r1c2 a bottom border, r2c1 a right border and r2c2 none.
            sLine_STYLE += ".r1c1 {";
            sLine_STYLE += "border-right-style: solid;";
            sLine_STYLE += "border-bottom-style: solid;}";
            sLine_STYLE += ".r1c2 {border-bottom-style: solid;}";
            sLine_STYLE += ".r2c1 {border-right-style: solid;}";
            if (sDOM != null)
            {
                sLine_STYLE += "#" + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += "." + sDOM + "{border:1px dotted red !important;}";
                sLine_STYLE += sDOM + "{border:1px dotted red !important;}";
            }
            sLine_STYLE += "</style>";
            // In the check layout, the headers from slots 4 and 6 form the top row, and the info
            // texts from slots 5 and 7 sit under them.
            if (sParameters[1] == "Check")
            {
                sLine_EVENT += "<div class='grid'>";
                // Only Environment.NewLine is turned into <br>. On Windows that is \r\n, so a lone
                // \n in the text stays a plain line break, which HTML collapses into a space.
                sLine_EVENT += "<div class='cell border r1c1'><span id='R1C1' class='headerText'>" + sParameters[4].Replace(Environment.NewLine, "<br>") + "</span></div>";
                sLine_EVENT += "<div class='cell border r1c2'><span id='R1C2' class='headerText'>" + sParameters[6].Replace(Environment.NewLine, "<br>") + "</span></div>";
                sLine_EVENT += "<div class='cell border r2c1'><span id='R2C1' class='infoText'>" + sParameters[5].Replace(Environment.NewLine, "<br>") + "</span></div>";
                sLine_EVENT += "<div class='cell border r2c2'><span id='R2C2' class='infoText'>" + sParameters[7].Replace(Environment.NewLine, "<br>") + "</span></div>";
                sLine_EVENT += "</div>";
            }
            else
            {
                // The single column reuses r1c2 and r2c2, so the header has only a bottom border
                // and the info text has none.
                sLine_EVENT += "<div class='grid'>";
                sLine_EVENT += "<div class='border r1c2'><span id='R1C1' class='headerText " + sParameters[2] + "'>" + sParameters[8].Replace(Environment.NewLine, "<br>") + "</span></div>";
                sLine_EVENT += "<div class='border r2c2'><span id='R2C1' class='infoText'>" + sParameters[9].Replace(Environment.NewLine, "<br>") + "</span></div>";
                sLine_EVENT += "</div>";
            }
            // Both logos come from start.xml (LogoVAR and LogoSponsor) rather than from
            // sParameters.
            sHTML_Content = sHTML_Content.Replace("<style></style>", sLine_STYLE)
                .Replace("<img id='img_logoVAR'></img>", "<img id='img_logoVAR' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoVAR")) + "'></img>")
                .Replace("<img id='img_logoSponsor'></img>", "<img id='img_logoSponsor' src='" + cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoSponsor")) + "'></img>")
                .Replace("@html", sLine_EVENT)
                .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sTAG + "' type='video/mp4'></video>");
            using (var file = new System.IO.StreamWriter(sFile_HTML_DST))
            {
                file.Write(sHTML_Content);
            }
            f_BoardHtml.LoadPage(cRun.GetFullPath(sFile_CSS.Replace("xml", "html")));
        }
        #endregion
    }
}

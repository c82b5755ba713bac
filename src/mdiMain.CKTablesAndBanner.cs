/*
 * Builds three HTML pages for the board display by filling text templates: an event history page
 * and a penalty page, both topped by a team and score header, and a banner page with static text,
 * a system clock or a countdown. Each method stops media and hides the media form, calls
 * CreateCssFromXml for the page's XML, reads the .txt template beside it, swaps literal
 * placeholders for generated markup, and overwrites the matching .html file. Only after that file
 * is written does each method tell a display to load it. The CK pages do this through a JavaScript
 * call, and the banner does it through the HTML board form. All three derive their .xml, .css,
 * .txt and .html paths from one base name in the same folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic.FileIO;
using System.Data.OleDb;
using System.Dynamic;
using System.Collections.Generic;
using System.Management;
using System.Xml.XPath;
using LibVLCSharp.Shared;
using System.Net.Sockets;
using handBoard7.forms;
using System.Runtime.Remoting.Contexts;
using System.Web.UI.WebControls;
using System.Security.Policy;
using System.Net.NetworkInformation;
using static handBoard7.cRun;
using static System.Net.Mime.MediaTypeNames;

namespace handBoard7
{
    public partial class mdiMain : Form
    {
        #region C.K. 

        /// <summary>
        /// Renders the event history page, with home rows in a left column and guest rows in a
        /// right column. Both row lists are enumerated directly, so they must be non-null, and an
        /// empty list yields an empty column div. When sDOM is given, matching elements get a
        /// dotted red border.
        /// </summary>
        public void CK_ReWriteHTML4TableHistory(string sDOM = null, List<Dictionary<string, object>> rowHomeDataList = null, List<Dictionary<string, object>> rowGuestDataList = null)
        {
            string wVizStartFile = string.Empty;
            string sWriteValidVizStyle = string.Empty;
            string wVHTMLContent = string.Empty;
            string sFTMarkup = string.Empty;
            string sGuestLogo = string.Empty;
            string sHomeLogo = string.Empty;
            string sOneItem = string.Empty;
            string[] sTexts;

            StopMedia();
            f_BoardMedia.Hide();

            // Resolves to common/vizrt/current/CK_History.xml. The other paths below swap its
            // extension: .css for CreateCssFromXml, .txt for the template and .html for the
            // output. Replace("xml", ...) changes every "xml" in the path, and this base path
            // holds only one.
            wVizStartFile = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "CK_History");

            CreateCssFromXml(wVizStartFile, wVizStartFile.Replace("xml", "css"));

            string sWriteFileTemplate = wVizStartFile.Replace("xml", "txt");
            string sWriteFileFinal = wVizStartFile.Replace("xml", "html");

            // A configured logo path is used only if that file exists. Otherwise a blank image
            // from the application folder keeps the img element in place, with forward slashes
            // turned into the platform separator.
            if (File.Exists(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")))
            {
                sHomeLogo = "<img class='imgftLogo' src='" + File2Uri(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")) + "'></img>";
            }
            else
            {
                sHomeLogo = "<img class='imgftLogo' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', System.IO.Path.DirectorySeparatorChar)) + "'></img>";
            }

            // Same existence check and blank fallback for the guest logo.
            if (File.Exists(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")))
            {
                sGuestLogo = "<img class='imgftLogo' src='" + File2Uri(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")) + "'></img>";
            }
            else
            {
                sGuestLogo = "<img class='imgftLogo' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', System.IO.Path.DirectorySeparatorChar)) + "'></img>";
            }

            // The template must exist. It is only read here and the result goes to a separate
            // .html file, so the template keeps its placeholders for the next call.
            string sTempContent = File.ReadAllText(sWriteFileTemplate);
            string sWriteValidContent = "";

            sFTMarkup = "";
            sWriteValidVizStyle = "";

            // This block replaces the template's empty <style></style> pair. It makes html and
            // body fill the view with a transparent background and no scrollbars.
            sWriteValidVizStyle += "<style>";
            sWriteValidVizStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sWriteValidVizStyle += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";

            // sDOM is added as an id, a class and an element selector, so whichever kind the name
            // is gets the outline. For example, 'ftScore' yields #ftScore, .ftScore and ftScore.
            if (sDOM != null)
            {
                sWriteValidVizStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                sWriteValidVizStyle += "." + sDOM + "{border:1px dotted red !important;}";
                sWriteValidVizStyle += sDOM + "{border:1px dotted red !important;}";
            }

            sWriteValidVizStyle += "</style>";

            // The header row has five cells: home logo, home name, score as 'home - guest' (for
            // example 2 - 1), guest name and guest logo.
            sFTMarkup += "<table id='tableFT' class='table' style='width:100%;border-collapse: collapse;'><tr>";
            sFTMarkup += "<td class='pos_ftLogo'>" + sHomeLogo + "</td>";
            sFTMarkup += "<td class='pos_ftTeam'><span class='ftTeam'>" + GetTeamName("Home") + "</span></td>";
            sFTMarkup += "<td class='pos_ftScore'><span class='ftScore'>" + GetTeamScore("Home") + " - " + GetTeamScore("Guest") + "</span></td>";
            sFTMarkup += "<td class='pos_ftTeam'><span class='ftTeam'>" + GetTeamName("Guest") + "</span></td>";
            sFTMarkup += "<td class='pos_ftLogo'>" + sGuestLogo + "</td>";
            sFTMarkup += "</tr></table>";


            // The left column holds only home events and the right column only guest events.
            wVHTMLContent += "<div class='events-left'>";
            // Each dictionary becomes one rowEvent div. Its child divs appear in the order the
            // dictionary enumerates its entries, and keys other than colInfo01, colMin01 and C6
            // add nothing.
            foreach (Dictionary<string, object> rowHomeData in rowHomeDataList)
            {
                wVHTMLContent += "<div class='rowEvent left'>";
                foreach (var item in rowHomeData)
                {
                    switch (item.Key)
                    {
                        // A two-line cell splits into an 'in' span and an 'out' span, so 'A' +
                        // NewLine + 'B' gives in A, out B. Any other line count, one or three,
                        // puts the whole trimmed text in the 'in' span.
                        case "colInfo01":
                            sOneItem = item.Value.ToString();
                            sTexts = sOneItem.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                            if (sTexts.Length == 2)
                            { wVHTMLContent += "<div class='playerEvent'><span class='in'>" + sTexts[0].Trim() + "</span><span class='out'>" + sTexts[1].Trim() + "</span></div>"; }
                            else
                            { wVHTMLContent += "<div class='playerEvent'><span class='in'>" + sOneItem.Trim() + "</span></div>"; }

                            break;

                        case "colMin01":
                            wVHTMLContent += "<div class='timeEvent'>" + item.Value.ToString() + "</div>";
                            break;

                        case "C6":
                            // picE05 is mapped here to the in/out image. Every other code goes
                            // through ConvertpicE0X2Img, and its result is combined with the
                            // application base directory.
                            if (item.Value.ToString() == "picE05")
                            {
                                wVHTMLContent += "<div class='imgEvent'><img class='imgEvent' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Events_InOut_64.png")) + "'></img></div>";
                            }
                            else
                            {
                                wVHTMLContent += "<div class='imgEvent'><img class='imgEvent' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConvertpicE0X2Img(item.Value.ToString()))) + "'></img></div>";
                            }
                            break;

                        default:
                            break;
                    }

                }
                wVHTMLContent += "</div>";
            }
            wVHTMLContent += "</div>";

            wVHTMLContent += "<div class='events-right'>";
            // Mirrors the home loop, but the guest keys end in 02 while C6 is shared by both
            // sides.
            foreach (Dictionary<string, object> rowGuestData in rowGuestDataList)
            {
                wVHTMLContent += "<div class='rowEvent right'>";
                foreach (var item in rowGuestData)
                {
                    switch (item.Key)
                    {
                        case "colInfo02":
                            sOneItem = item.Value.ToString();
                            sTexts = sOneItem.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                            if (sTexts.Length == 2)
                            { wVHTMLContent += "<div class='playerEvent'><span class='in'>" + sTexts[0].Trim() + "</span><span class='out'>" + sTexts[1].Trim() + "</span></div>"; }
                            else
                            { wVHTMLContent += "<div class='playerEvent'><span class='in'>" + sOneItem.Trim() + "</span></div>"; }

                            break;

                        case "colMin02":
                            wVHTMLContent += "<div class='timeEvent'>" + item.Value.ToString() + "</div>";
                            break;

                        case "C6":
                            if (item.Value.ToString() == "picE05")
                            {
                                wVHTMLContent += "<div class='imgEvent'><img class='imgEvent' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Events_InOut_64.png")) + "'></img></div>";
                            }
                            else
                            {
                                wVHTMLContent += "<div class='imgEvent'><img class='imgEvent' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConvertpicE0X2Img(item.Value.ToString()))) + "'></img></div>";
                            }
                           
                            break;

                        default:
                            break;
                    }
                }
                wVHTMLContent += "</div>";
            }
            wVHTMLContent += "</div>";

            // Each Replace swaps every occurrence of its placeholder, so a template may repeat
            // @ftHtml or @historyHtml.
            sWriteValidContent = sTempContent.Replace("<style></style>", sWriteValidVizStyle).Replace("@ftHtml", sFTMarkup).Replace("@historyHtml", wVHTMLContent);

            // StreamWriter overwrites any earlier output, and the using block closes the file
            // before the display is told to load it.
            using (StreamWriter outputFile = new StreamWriter(sWriteFileFinal))
            {
                outputFile.Write(sWriteValidContent);
            }

            // The loadHTML script points the CK_History display at the file written above, so it
            // must run after the write has finished.
            cG.f_MAIN.ExecuteJS_CK("CK_History", "loadHTML('dynamicHTML01','http://sb7localhost/CK_History.html');", null);

        }


        /// <summary>
        /// Renders the penalty page with the same header as the history page. The body is the text
        /// of the home and guest foul boxes on the control panel, each turned into markup by
        /// ReplacePenaltyImages and placed in its own column.
        /// </summary>
        public void CK_ReWriteHTML4Penalty(string sDOM = null)
        {
            string wVizStartFile = string.Empty;
            string sWriteValidVizStyle = string.Empty;
            string wVHTMLContent = string.Empty;
            string sFTMarkup = string.Empty;
            string sGuestLogo = string.Empty;
            string sHomeLogo = string.Empty;
            string sOneItem = string.Empty;
            string[] sTexts;

            StopMedia();
            f_BoardMedia.Hide();

            // Resolves to common/vizrt/current/CK_Penalty.xml. The .css, .txt and .html files
            // share this base name.
            wVizStartFile = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "CK_Penalty");

            CreateCssFromXml(wVizStartFile, wVizStartFile.Replace("xml", "css"));

            string sWriteFileTemplate = wVizStartFile.Replace("xml", "txt");
            string sWriteFileFinal = wVizStartFile.Replace("xml", "html");

            // Logo handling matches the history page, with the same blank image as fallback.
            if (File.Exists(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")))
            {
                sHomeLogo = "<img class='imgftLogo' src='" + File2Uri(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")) + "'></img>";
            }
            else
            {
                sHomeLogo = "<img class='imgftLogo' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', System.IO.Path.DirectorySeparatorChar)) + "'></img>";
            }

            if (File.Exists(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")))
            {
                sGuestLogo = "<img class='imgftLogo' src='" + File2Uri(ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")) + "'></img>";
            }
            else
            {
                sGuestLogo = "<img class='imgftLogo' src='" + File2Uri(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png").Replace('/', System.IO.Path.DirectorySeparatorChar)) + "'></img>";
            }

            string sTempContent = File.ReadAllText(sWriteFileTemplate);
            string sWriteValidContent = "";

            sFTMarkup = "";
            sWriteValidVizStyle = "";

            sWriteValidVizStyle += "<style>";
            sWriteValidVizStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            sWriteValidVizStyle += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";

            if (sDOM != null)
            {
                sWriteValidVizStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                sWriteValidVizStyle += "." + sDOM + "{border:1px dotted red !important;}";
                sWriteValidVizStyle += sDOM + "{border:1px dotted red !important;}";
            }

            sWriteValidVizStyle += "</style>";

            sFTMarkup += "<table id='tableFT' class='table' style='width:100%;border-collapse: collapse;'><tr>";
            sFTMarkup += "<td class='pos_ftLogo'>" + sHomeLogo + "</td>";
            sFTMarkup += "<td class='pos_ftTeam'><span class='ftTeam'>" + GetTeamName("Home") + "</span></td>";
            sFTMarkup += "<td class='pos_ftScore'><span class='ftScore'>" + GetTeamScore("Home") + " - " + GetTeamScore("Guest") + "</span></td>";
            sFTMarkup += "<td class='pos_ftTeam'><span class='ftTeam'>" + GetTeamName("Guest") + "</span></td>";
            sFTMarkup += "<td class='pos_ftLogo'>" + sGuestLogo + "</td>";
            sFTMarkup += "</tr></table>";


            // Each side gets a single wrapper row, so a team's whole foul text sits in one
            // rowPenalty div.
            wVHTMLContent += "<div class='penaltys-left'>";
            wVHTMLContent += "<div class='rowPenalty left'>";
            // This reads the control panel's current text, so the page shows the foul boxes as
            // they are at the moment of the call.
            wVHTMLContent += ReplacePenaltyImages(f_CPanel.tbfaulHome.Text);
            wVHTMLContent += "</div>";
            wVHTMLContent += "</div>";

            wVHTMLContent += "<div class='penaltys-right'>";
            wVHTMLContent += "<div class='rowPenalty right'>";
            wVHTMLContent += ReplacePenaltyImages(f_CPanel.tbfaulGuest.Text);
            wVHTMLContent += "</div>";
            wVHTMLContent += "</div>";

            // Only the body placeholder differs from the history page: @penaltyHtml instead of
            // @historyHtml.
            sWriteValidContent = sTempContent.Replace("<style></style>", sWriteValidVizStyle).Replace("@ftHtml", sFTMarkup).Replace("@penaltyHtml", wVHTMLContent);

            using (StreamWriter outputFile = new StreamWriter(sWriteFileFinal))
            {
                outputFile.Write(sWriteValidContent);
            }

            // Loads the freshly written CK_Penalty.html into its display, after the file has been
            // closed.
            cG.f_MAIN.ExecuteJS_CK("CK_Penalty", "loadHTML('dynamicHTML01','http://sb7localhost/CK_Penalty.html');", null);

        }


        /// <summary>
        /// Renders the banner page from positional parameters. [1] and [2] are info texts, [3] is
        /// the background choice, [4] is static text or a timer value, [5] is a flag for the clock
        /// or countdown, [6] set to 'true' selects static text, and [7] is the sponsor logo file.
        /// Index 0 is not read here, and the array must hold at least eight entries.
        /// </summary>
        public void ReWriteHTML4Banner(string sDOM = null, string[] sParameters = null)
        {
            string wVizStartFile = string.Empty;
            string sWriteValidVizStyle = string.Empty;
            string sBackVideo = string.Empty;
            string sScript = string.Empty;
            string sStyle = string.Empty;
            string sTimerHTML = string.Empty;
            string sStartScript = string.Empty;

            StopMedia();
            f_BoardMedia.Hide();

            wVizStartFile = @"common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", "Banner");

            CreateCssFromXml(wVizStartFile, wVizStartFile.Replace("xml", "css"));

            // 'SelectedFile' uses the config.xml banner path as given, without File2Uri.
            // 'Color.Black' leaves the video source empty. Any other value uses the start.xml
            // background video, converted by File2Uri.
            switch (sParameters[3])
            {
                case "SelectedFile":
                    sBackVideo = ReadXML("config.xml", "CONFIG", "BACK", "BannerPath");
                    break;
                case "Color.Black":
                    sBackVideo = string.Empty;
                    break;
                default:
                    sBackVideo = File2Uri(ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"));
                    break;
            }

            string sWriteFileTemplate = wVizStartFile.Replace("xml", "txt");
            string sWriteFileFinal = wVizStartFile.Replace("xml", "html");

            string sTempContent = File.ReadAllText(sWriteFileTemplate);

            sWriteValidVizStyle = "";
            sWriteValidVizStyle += "<style>";
            sWriteValidVizStyle += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            // The body background is black here, unlike the transparent CK pages, so an empty
            // video source leaves black behind the content.
            sWriteValidVizStyle += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            // Opacity is stored in tenths: 7 gives 0.7, 10 gives 1 and 0 gives 0. The comma swap
            // keeps the CSS number valid when the current culture uses a decimal comma.
            sWriteValidVizStyle += "#back_fill {position: absolute;top: 0;overflow: hidden;z-index: -1; opacity: " + (((double)cG.iBackVideoOpacity) / 10).ToString("0.#").Replace(",", ".") + "}";
            sWriteValidVizStyle += "#middle_fill {position: absolute;left: 0;left: 0;min-height: 100%;min-width: 100%;}";
            sWriteValidVizStyle += "#middle_layer_image {width: 100%;height:100%;position: absolute;}";

            if (sDOM != null)
            {
                sWriteValidVizStyle += "#" + sDOM + "{border:1px dotted red !important;}";
                sWriteValidVizStyle += "." + sDOM + "{border:1px dotted red !important;}";
                sWriteValidVizStyle += sDOM + "{border:1px dotted red !important;}";
            }

            sWriteValidVizStyle += "</style>";

            // 'true' in any letter case selects static text. [4] becomes the banner text with
            // newlines turned into <br>, and no timer style, markup or script is added, so those
            // placeholders become empty.
            if (string.Equals(sParameters[6], "true", StringComparison.OrdinalIgnoreCase))
            {
                sScript = string.Empty;
                sTimerHTML = "<span id='txt_infoTextMaster'>" + sParameters[4].Replace(Environment.NewLine, "<br>") + "</span>";
                sStyle = string.Empty;
                sStartScript = string.Empty;
            }
            else
            {
                // In timer mode the page links Timer.css and inserts the Timer.txt markup. The
                // script chosen below decides whether that markup shows the clock or a countdown.
                sStyle = "<link href='Banner/Timer.css' rel='stylesheet' />";
                // Timer.txt is read from a Banner folder beside the template. GetDirectoryName
                // gives the template folder.
                sTimerHTML = System.IO.File.ReadAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sWriteFileTemplate), "Banner", "Timer.txt"));

                // A zero value, 00:00 or 00:00:00, selects the system clock script. Any other
                // value is handed to the countdown script, for example initTimer('05:00', true).
                if (sParameters[4] == "00:00" || sParameters[4] == "00:00:00")
                {
                    sScript = "<script src='Banner/SystemClock.js' charset='UTF-8'></script>";

                    // Only 'true' in any letter case passes true. Any other value, including an
                    // empty string, passes false.
                    if (string.Equals(sParameters[5], "true", StringComparison.OrdinalIgnoreCase))
                    {
                        sStartScript = "runSystemClock(true);";
                    }
                    else
                    {
                        sStartScript = "runSystemClock(false);";
                    }
                }
                else
                {
                    sScript = "<script src='Banner/CountDown.js' charset='UTF-8'></script>";

                    if (string.Equals(sParameters[5], "true", StringComparison.OrdinalIgnoreCase))
                    {
                        sStartScript = "initTimer('" + sParameters[4] + "', true);";
                    }
                    else
                    {
                        sStartScript = "initTimer('" + sParameters[4] + "', false);";
                    }
                }
            }

            // Each Replace targets an exact empty element or @ placeholder in the template, and if
            // the template text differs even slightly, that slot stays unfilled. @html is replaced
            // before @startscript, so a @startscript inside Timer.txt is filled as well. The ghost
            // images reuse the home and guest logos.
            string sWriteValidContent = sTempContent.Replace("<style></style>", sWriteValidVizStyle)
                                                   .Replace("<span id='txt_infoText01'></span>", "<span id='txt_infoText01'>" + sParameters[1].Replace(Environment.NewLine, "<br>") + "</span>")
                                                   .Replace("<span id='txt_infoText02'></span>", "<span id='txt_infoText02'>" + sParameters[2].Replace(Environment.NewLine, "<br>") + "</span>")
                                                   .Replace("<img id='img_logoSponsor'></img>", "<img id='img_logoSponsor' src='" + File2Uri(sParameters[7]) + "'></img>")
                                                   .Replace("<img id='img_logoHome'></img>", "<img id='img_logoHome' src='" + File2Uri(GetTeamLogo("Home")) + "'></img>")
                                                   .Replace("<img id='img_logoGuest'></img>", "<img id='img_logoGuest' src='" + File2Uri(GetTeamLogo("Guest")) + "'></img>")
                                                   .Replace("<img id='img_logoHomeGhost'></img>", "<img id='img_logoHomeGhost' src='" + File2Uri(GetTeamLogo("Home")) + "'></img>")
                                                   .Replace("<img id='img_logoGuestGhost'></img>", "<img id='img_logoGuestGhost' src='" + File2Uri(GetTeamLogo("Guest")) + "'></img>")

                                                   .Replace("@style", sStyle)
                                                   .Replace("@script", sScript)
                                                   .Replace("@html", sTimerHTML)
                                                   .Replace("@startscript", sStartScript)
                                                   .Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sBackVideo + "' type='video/mp4'></video>");

            // The file is written and closed before LoadPage reads it.
            using (StreamWriter outputFile = new StreamWriter(sWriteFileFinal))
            {
                outputFile.Write(sWriteValidContent);
            }

            // Unlike the CK pages, the banner is shown by loading the file's full path in the HTML
            // board form rather than by a script call to a display.
            f_BoardHtml.LoadPage(cRun.GetFullPath(wVizStartFile.Replace("xml", "html")));
        }

        #endregion
    }

}

/*
 * Assembles the HTML pages shown on the scoreboard. Each method reads a .txt page template, builds
 * a style block, swaps fixed placeholder tags for logo, icon and text markup, and writes the
 * result as a .html file beside the template. ReWriteHTML is the main entry: it sets the shared
 * cG.xml_Current path, writes the game page and hands it to the board form chosen by
 * cG.sDisplayType, using CK_CreateHTML for the "CK" type. The four CK_ReWriteHTML4* methods each
 * fill one event template from a positional string array and ask ExecuteJS_CK to load it into the
 * CK page. IsFileLocked guards the two game-page writes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using handBoard7.forms;
using System.Net.Sockets;

using System.Management;

using System.IO;

using System.Runtime.CompilerServices;
using System.Windows.Forms.PropertyGridInternal;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Http;

using Microsoft.Web.WebView2.Core;


using System.Drawing.Text;

namespace handBoard7
{
    public partial class mdiMain : Form
    {
        //ФУНКЦИИ----------------------------------------------------------------------

        //Формирование стилей для html-страницы игрового табло по xml-файлу стилей
        public void ReWriteHTML(string sDOM = null, string CK_Board = null)
        {
            // Each of these strings either holds finished img markup or stays empty; an empty
            // value makes the matching placeholder disappear from the page when it is substituted
            // below.
            String Timeouts_Home = string.Empty;
            String Timeouts_Guest = string.Empty;
            String Logo_Home = string.Empty;
            String Logo_Guest = string.Empty;
            String Logo_Board = string.Empty;
            String Cards_Home = string.Empty;
            String Cards_Guest = string.Empty;
            String LogoGhost_Home = string.Empty;
            String LogoGhost_Guest = string.Empty;

            string strCSS = string.Empty;

            //Картинка со значком "время вышло"
            for (int i = 1; i <= cG.iTOH; i++) Timeouts_Home = Timeouts_Home + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/TimeOut_256.png"))) + "'></img>";
            // One icon tag is appended per counted item, so cG.iTOG = 3 yields three identical
            // timeout images in a row, while zero or a negative count leaves the string empty and
            // the placeholder is removed; the home loop above uses cG.iTOH the same way.
            for (int i = 1; i <= cG.iTOG; i++) Timeouts_Guest = Timeouts_Guest + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/TimeOut_256.png"))) + "'></img>";

            //Картинка с красной карточкой
            for (int i = 1; i <= cG.iRedHome; i++) Cards_Home = Cards_Home + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/CardRed_256.png"))) + "'></img>";
            // Red cards follow the same counting rule with cG.iRedHome and cG.iRedGuest, each tag
            // pointing at the same file under the application base directory rather than the
            // working directory.
            for (int i = 1; i <= cG.iRedGuest; i++) Cards_Guest = Cards_Guest + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/CardRed_256.png"))) + "'></img>";

            //Создание CSS стилей
            cG.xml_Current = ("common/vizrt/current/@HTML.xml").Replace("@BOARD", cG.sDisplayType)
                                                                .Replace("@HTML", "Game");
            // The CK_Game template is chosen only when a highlight target is given on a CK board;
            // otherwise the path stays on Game, e.g. "common/vizrt/current/Game.xml". The chosen
            // path is stored in cG.xml_Current, which CK_CreateHTML overwrites later in the CK
            // branch of this method.
            if ((sDOM != null) && (cG.sDisplayType == "CK"))
            {
                cG.xml_Current = ("common/vizrt/current/@HTML.xml").Replace("@BOARD", cG.sDisplayType)
                                                                .Replace("@HTML", "CK_Game");
            }

            strCSS = string.Empty;

            // Every sibling file name comes from replacing "xml" in this path, so Game.xml gives
            // Game.css, Game.txt (the template read below) and Game.html (the page written below);
            // Replace hits every occurrence, so a folder name containing "xml" would change too.
            cRun.CreateCssFromXml(cG.xml_Current, cG.xml_Current.Replace("xml", "css"));

            //Пути к файлам фонового видео и изображения среднего слоя
            string sBackVideoFile = (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile")));
            // Both URIs are computed even when the configured files are missing; the existence
            // checks further down decide whether they are placed into the page at all.
            string sMiddleImageFile = (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "MiddleImageFile")));

            //Создание преобразованного под формат html файла стилей
            string fileToBeConverted = cG.xml_Current.Replace("xml", "txt");
            String convertedFile = cG.xml_Current.Replace("xml", "html");

            //Формирование содержимого html-страницы
            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")))
            {
                // The same configured image fills both the visible logo and its ghost copy.
                // File.Exists resolves a relative path taken from start.xml against the process
                // working directory.
                Logo_Home = "<img id='img_logoHome' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome"))) + "'></img>";
                LogoGhost_Home = "<img id='img_logoHomeGhost' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome"))) + "'></img>";
            }
            else 
            {
                // A missing or unset logo path falls back to Blank.png from the application
                // folder, so the img element stays in the layout; forward slashes in the relative
                // part are turned into the platform separator before conversion to a URI.
                Logo_Home = "<img id='img_logoHome' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";
                LogoGhost_Home = "<img id='img_logoHomeGhost' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";
            }

            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")))
            { 
                Logo_Guest = "<img id='img_logoGuest' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest"))) + "'></img>";
                LogoGhost_Guest = "<img id='img_logoGuestGhost' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest"))) + "'></img>";
            }
            else 
            {
                Logo_Guest = "<img id='img_logoGuest' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";
                LogoGhost_Guest = "<img id='img_logoGuestGhost' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";
            }

            // The board logo has no ghost copy but follows the same configured-or-blank rule.
            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"))) Logo_Board = "<img id='img_logoBoard' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"))) + "'></img>";
            else Logo_Board = "<img id='img_logoBoard' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";

            //Чтение файла-формы и создание визуального содержимого табло
            string sHTML = File.ReadAllText(fileToBeConverted);

            // The style block is built as one string and later replaces the empty style
            // placeholder in the template; if the template lacks that exact text, none of these
            // rules reach the page.
            strCSS += "<style>";

            strCSS += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";

            // A CK board gets a transparent body so whatever lies beneath the page shows through;
            // every other display type gets a black background.
            if (cG.sDisplayType == "CK") strCSS += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            else strCSS += "body{background-color:#000;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";

            // Opacity is cG.iBackVideoOpacity divided by ten, formatted with at most one decimal:
            // 7 gives "0.7", 10 gives "1". The comma replacement keeps the number valid CSS when
            // the current culture writes decimals with a comma; values above 1 are clamped by CSS.
            strCSS += "#back_fill " +
                                    "{position: absolute;" +
                                      "top: 0;" +
                                      "overflow: hidden;" +
                                      "z-index: -1; " +
                                      "opacity: " + (cG.iBackVideoOpacity / 10.0).ToString("0.#").Replace(",",".") +
                                    "}";

            // The middle layer is sized to at least the full viewport and its image is stretched
            // to 100% in both directions, so the image's aspect ratio is not preserved.
            strCSS += "#middle_fill {position: absolute;left: 0;left: 0;min-height: 100%;min-width: 100%;}";
            strCSS += "#middle_layer_image {width: 100%;height:100%;position: absolute;}";

            // The flag is reset on every call and set true only when a highlight rule is added, so
            // it describes the most recently rendered page.
            bRemoveObjectRedBorder = false;
            if (sDOM != null)
            {
                // The highlight name is emitted as an id, a class and an element selector, so the
                // dotted red border appears whichever of the three the name refers to; the name is
                // inserted unmodified and must form a valid selector.
                strCSS += "#" + sDOM + "{border:1px dotted red !important;}";
                strCSS += "." + sDOM + "{border:1px dotted red !important;}";
                strCSS += sDOM + "{border:1px dotted red !important;}";

                bRemoveObjectRedBorder = true;
            }

            strCSS += "</style>";

            // Placeholders are matched as exact strings, including quote style and the closing img
            // tag, so a template that spells one differently keeps it unchanged. The board logo is
            // matched by its opening tag alone.
            sHTML = sHTML.Replace("<style></style>", strCSS).Replace("<img id='img_logoHome'></img>", Logo_Home).Replace("<img id='img_logoHomeGhost'></img>", LogoGhost_Home).Replace("<img id='img_logoGuest'></img>", Logo_Guest).Replace("<img id='img_logoGuestGhost'></img>", LogoGhost_Guest).Replace("<img id='img_logoBoard'>", Logo_Board).Replace("<img id='img_timeoutHome'></img>", Timeouts_Home).Replace("<img id='img_timeoutGuest'></img>", Timeouts_Guest).Replace("<img id='img_cardsHome'></img>", Cards_Home).Replace("<img id='img_cardsGuest'></img>", Cards_Guest);

            // When the configured video file exists, the empty video tag becomes an autoplaying,
            // looping, muted player; otherwise the tag is removed so no empty video element
            // remains. The middle image below follows the same rule.
            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "BackVideoFile"))) sHTML = sHTML.Replace("<video id='back_layer_video'></video>", "<video id='back_layer_video' preload width = '800' height='450' autoplay loop muted><source id='mp4' src='" + sBackVideoFile + "' type='video/mp4'></video>");
            else sHTML = sHTML.Replace("<video id='back_layer_video'></video>", "");

            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "MiddleImageFile"))) sHTML = sHTML.Replace("<img id='middle_layer_image'></img>", "<img id='middle_layer_image' src='" + sMiddleImageFile + "'></img>");
            else sHTML = sHTML.Replace("<img id='middle_layer_image'></img>", "");

            // The page is written when it does not exist yet or can be opened exclusively; if
            // another process holds it, writing is skipped and the earlier page content is what
            // gets loaded next.
            if (!File.Exists(convertedFile) || !IsFileLocked(convertedFile))
            {
                // This StreamWriter constructor truncates an existing file, so the whole page is
                // replaced rather than appended to.
                using (StreamWriter outputFile = new StreamWriter(convertedFile))
                {
                    outputFile.Write(sHTML);
                }
            }

            // Only the four listed types load a page; any other value skips loading but still
            // reaches MainDisplayShow.
            switch (cG.sDisplayType)
            {
                case "St":
                case "Sp":
                     // St and Sp share f_Board; the relative html path is passed through
                     // cRun.GetFullPath before loading.
                     f_Board.LoadPage(cRun.GetFullPath(cG.xml_Current.Replace("xml", "html")));
                break;

                case "Ad":
                    f_BoardAd.LoadPage(cRun.GetFullPath(cG.xml_Current.Replace("xml", "html")));
                break;

                // CK_CreateHTML("Game") resets cG.xml_Current to the Game path and writes
                // Game.html, so the master page loaded next is that CK-built page even when
                // CK_Game was chosen above. The script then asks for the CK_Game page to be pulled
                // into the dynamicHTML00 container, with sDOM passed along.
                case "CK":
                    //Генерируем страницу (заготовку) с xml-шаблоном (Clear Key board)
                    CK_CreateHTML("Game", null);
                    //Загружаем сгенерированный sHTML-контент в страницу шаблона
                    f_BoardCK.LoadMasterPage(cRun.GetFullPath(cG.xml_Current.Replace("xml", "html")));
                    //Выполняем в браузере компонента соответствующий sHTML js-скрипт
                    ExecuteJS_CK("CK_Game", "loadHTML('dynamicHTML00','http://sb7localhost/CK_Game.html');", sDOM);
                break;
            }

            MainDisplayShow();
        }

        /// <summary>
        /// Returns true when the file cannot be opened for read-write with no sharing, meaning
        /// another handle already has it open. Callers check File.Exists first because a missing
        /// file raises FileNotFoundException, which derives from IOException and would read as
        /// locked. Other exceptions such as UnauthorizedAccessException are not caught. The probe
        /// handle closes at once, leaving a short gap before the real write.
        /// </summary>
        private bool IsFileLocked(string filePath)
        {
            try
            {
                using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException) { return true; }
        }

        //Формирование стилей для html-страницы clearkey-элемента по xml-файлу стилей
        public void CK_CreateHTML(string sPage, string sDOM = null)
        {
            // Builds the CK variant of a page without loading it, so the caller must show the
            // result. Unlike ReWriteHTML, it handles no ghost logos, no video or middle layer, and
            // does not call MainDisplayShow.
            String Timeouts_Home = string.Empty;
            String Timeouts_Guest = string.Empty;
            String Logo_Home = string.Empty;
            String Logo_Guest = string.Empty;
            String Logo_Board = string.Empty;
            String Cards_Home = string.Empty;
            String Cards_Guest = string.Empty;



            // These defaults are overwritten unconditionally by the ReadXML results below, so
            // whatever ReadXML returns for Color11 through Color22, even an empty value, ends up
            // in the CSS.
            var colorHome01 = "#FFFFFF";
            var colorHome02 = "#000000";
            var colorGuest01 = "#FFFFFF";
            var colorGuest02 = "#000000";

            // Получение цветов
            colorHome01 = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color11");
            colorHome02 = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color12");
            colorGuest01 = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color21");
            colorGuest02 = cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Color22");

            string strCSS = string.Empty;

            //Картинка со значком "время вышло"
            for (int i = 1; i <= cG.iTOH; i++) Timeouts_Home = Timeouts_Home + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/TimeOut_256.png"))) + "'></img>";
            for (int i = 1; i <= cG.iTOG; i++) Timeouts_Guest = Timeouts_Guest + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/TimeOut_256.png"))) + "'></img>";

            //Картинка с красной карточкой
            for (int i = 1; i <= cG.iRedHome; i++) Cards_Home = Cards_Home + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/CardRed_256.png"))) + "'></img>";
            // Icon strings are built exactly as in ReWriteHTML; they only show up if the sPage
            // template contains the matching placeholders.
            for (int i = 1; i <= cG.iRedGuest; i++) Cards_Guest = Cards_Guest + "<img class='imgCards' src='" + (cRun.File2Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/CardRed_256.png"))) + "'></img>";

            //Создание CSS стилей
            cG.xml_Current = ("common/vizrt/current/@HTML.xml").Replace("@BOARD", cG.sDisplayType)
                                                                .Replace("@HTML", sPage);

            // sPage selects the template, e.g. "Game" gives common/vizrt/current/Game.xml.
            // Overwriting cG.xml_Current here is what ReWriteHTML relies on when it loads the CK
            // master page afterwards.
            strCSS = string.Empty;

            cRun.CreateCssFromXml(cG.xml_Current, cG.xml_Current.Replace("xml", "css"));


            //Создание преобразованного под формат html файла стилей
            string fileToBeConverted = cG.xml_Current.Replace("xml", "txt");
            String convertedFile = cG.xml_Current.Replace("xml", "html");

            //Формирование содержимого html-страницы
            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome")))
            {
                Logo_Home = "<img id='img_logoHome' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoHome"))) + "'></img>";
            }
            else
            {
                Logo_Home = "<img id='img_logoHome' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";
            }

            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest")))
            {
                Logo_Guest = "<img id='img_logoGuest' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoGuest"))) + "'></img>";
            }
            else
            {
                Logo_Guest = "<img id='img_logoGuest' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";  
            }

            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"))) Logo_Board = "<img id='img_logoBoard' src='" + (cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"))) + "'></img>";
            else Logo_Board = "<img id='img_logoBoard' src='" + (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar))) + "'></img>";

            //Чтение файла-формы и создание визуального содержимого затабло
            string sHTML = File.ReadAllText(fileToBeConverted);

            strCSS += "<style>";

            strCSS += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            // The body is transparent whatever the display type.
            strCSS += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";
            strCSS += ".colorRow {width: 100%;}";
            // Each team gets two colour rules keyed by element id, and the value is inserted
            // as-is: a setting of #FF0000 becomes background-color: #FF0000.
            strCSS += "#colorHome01 {background-color: " + colorHome01 + ";}";
            strCSS += "#colorHome02 {background-color: " + colorHome02 + ";}";
            strCSS += "#colorGuest01 {background-color: " + colorGuest01 + ";}";
            strCSS += "#colorGuest02 {background-color: " + colorGuest02 + ";}";

            // This is the same three-selector highlight as in ReWriteHTML, but no flag is recorded
            // here.
            if (sDOM != null)
            {
                strCSS += "#" + sDOM + "{border:1px dotted red !important;}";
                strCSS += "." + sDOM + "{border:1px dotted red !important;}";
                strCSS += sDOM + "{border:1px dotted red !important;}";
            }

            strCSS += "</style>";

            // No ghost-logo, video or middle-image placeholders are handled here, so any that a CK
            // template contains stay as they are.
            sHTML = sHTML.Replace("<style></style>", strCSS).Replace("<img id='img_logoHome'></img>", Logo_Home).Replace("<img id='img_logoGuest'></img>", Logo_Guest).Replace("<img id='img_logoBoard'>", Logo_Board).Replace("<img id='img_timeoutHome'></img>", Timeouts_Home).Replace("<img id='img_timeoutGuest'></img>", Timeouts_Guest).Replace("<img id='img_cardsHome'></img>", Cards_Home).Replace("<img id='img_cardsGuest'></img>", Cards_Guest);

            // The same write-unless-locked rule as in ReWriteHTML applies.
            if (!File.Exists(convertedFile) || !IsFileLocked(convertedFile))
            {
                using (StreamWriter outputFile = new StreamWriter(convertedFile))
                {
                    outputFile.Write(sHTML);
                }
            }    
        }

        //handBoard7, 28.02.2024: Метод для перезагрузки страницы с шаблоном чемпионатного матча
        //Используется для обработки события гола
        public void CK_ReWriteHTML4Goal(string sDOM = null, string[] sParameters = null)
        {
            // Builds the goal overlay from positional parameters and shows it in the CK page.
            // sParameters must be non-null with at least 11 entries, because indexes 1, 2, 4, 5,
            // 6, 7 and 10 are read; a null or shorter array throws.
            string xml_View = string.Empty;

            string strCSS = string.Empty;

            string Logo_Board = string.Empty;

            // StopMedia and hiding f_BoardMedia run before any file work, so they take effect even
            // if building the page later throws.
            StopMedia();
            f_BoardMedia.Hide();

            //Шаблон CK_Goal
            xml_View = ("common/vizrt/current/@HTML.xml").Replace("@BOARD", cG.sDisplayType)
                                                                .Replace("@HTML", "CK_Goal");
            // The path is kept in the local xml_View, so cG.xml_Current, and with it the game page
            // path, is left untouched.
            cRun.CreateCssFromXml(xml_View, xml_View.Replace("xml", "css"));

            //Создание преобразованного под формат html файла стилей
            string fileToBeConverted = xml_View.Replace("xml", "txt");  //"txt"
            // Template and output share the CK_Goal base name: CK_Goal.txt is read and
            // CK_Goal.html is written.
            String convertedFile = xml_View.Replace("xml", "html");    //"html"

            //Содержимое файла с шаблоном страницы (<style></style> <img id='img_CK_logoBoard'></img> <span id='txt_CK_info'></span> ...
            string sHTML = File.ReadAllText(fileToBeConverted);

            //Формирование пути к файлу логотипа табло
            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"))) Logo_Board = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"));
            else Logo_Board = (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar)));

            strCSS += "<style>";

            //Включая <style></style> и html-body
            strCSS += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            strCSS += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";

            //Если нет логотипа
            if (Logo_Board.Contains("Blank.png")) strCSS += ("#pos_CK_logoBoard{display:none !important;}");

            // Logo_Board holds a bare URI here, so the Blank.png fallback can be detected by name
            // and its container hidden. An empty string at index 6 hides the time block; a null
            // entry does not equal "" and leaves it visible.
            if (sParameters[6] == "")  strCSS += ("#pos_CK_time{display:none !important;}");

            //Если нет логотипа команды
            if (sParameters[10].Contains("Blank.png")) { strCSS += ("#pos_CK_logoTeam{display:none !important;}"); }

            //Если элемент для выделения
            if (sDOM != null)
            {
                strCSS += "#" + sDOM + "{border:1px dotted red !important;}";
                strCSS += "." + sDOM + "{border:1px dotted red !important;}";
                strCSS += sDOM + "{border:1px dotted red !important;}";
            }

            strCSS += "</style>";

            //Замещаем в подготовленном html-шаблоне соответствующие элементы
            sHTML = sHTML.Replace("<style></style>", strCSS).
                          Replace("<img id='img_CK_logoBoard'></img>", "<img id='img_CK_logoBoard' src='" + Logo_Board + "'></img>").
                          Replace("<span id='txt_CK_info'></span>", "<span id='txt_CK_info'>" + sParameters[1] + "</span>").
                          Replace("<span id='txt_CK_nameTeam'></span>", "<span id='txt_CK_nameTeam'>" + sParameters[2] + "</span>").
                          Replace("<span id='txt_CK_time'></span>", "<span id='txt_CK_time'>" + sParameters[6] + "</span>").
                          Replace("<span id='txt_CK_numberPlayer'></span>", "<span id='txt_CK_numberPlayer'>" + sParameters[4] + "</span>").
                          Replace("<span id='txt_CK_namePlayer'></span>", "<span id='txt_CK_namePlayer'>" + sParameters[5] + "</span>").
                          Replace("<img id='img_CK_logoEvent'></img>", "<img id='img_CK_logoEvent' src='" + cRun.File2Uri(sParameters[7]) + "'></img>").
                          Replace("<img id='img_CK_logoEventPlayer'></img>", "<img id='img_CK_logoEventPlayer' src='" + cRun.File2Uri(sParameters[7]) + "'></img>").
                          Replace("<img id='img_CK_logoTeam'></img>", "<img id='img_CK_logoTeam' src='" + cRun.File2Uri(sParameters[10]) + "'></img>");

            // This write has no lock check, unlike the game page; if the file is open elsewhere,
            // the StreamWriter constructor throws IOException to the caller.
            using (StreamWriter outputFile = new StreamWriter(convertedFile))
            {
                outputFile.Write(sHTML);
            }

            // The event page goes into the dynamicHTML01 container, separate from dynamicHTML00
            // used for the game page, and no highlight name is passed on.
            cG.f_MAIN.ExecuteJS_CK("CK_Goal", "loadHTML('dynamicHTML01','http://sb7localhost/CK_Goal.html');",null);
        }

        //handBoard7, 28.02.2024: Метод для перезагрузки страницы с шаблоном чемпионатного матча
        //Используется для обработки события Карточка (жёлтая)
        public void CK_ReWriteHTML4Card(string sDOM = null, string[] sParameters = null)
        {
            // Follows the same flow as the goal overlay, but with the CK_Card template and the
            // same parameter layout: 1 info, 2 team name, 4 and 5 player number and name, 6 time,
            // 7 event icon path used for two images, and 10 team logo path.
            string xml_View = string.Empty;

            string strCSS = string.Empty;

            string Logo_Board = string.Empty;

            StopMedia();
            f_BoardMedia.Hide();

            //Шаблон CK_Card
            xml_View = ("common/vizrt/current/@HTML.xml").Replace("@BOARD", cG.sDisplayType)
                                                                .Replace("@HTML", "CK_Card");
            // The CK_Card files are used, so CK_Card.txt is read and CK_Card.html is written.
            cRun.CreateCssFromXml(xml_View, xml_View.Replace("xml", "css"));

            //Создание преобразованного под формат html файла стилей
            string fileToBeConverted = xml_View.Replace("xml", "txt");  //"txt"
            String convertedFile = xml_View.Replace("xml", "html");    //"html"

            //Содержимое файла с шаблоном страницы (<style></style> <img id='img_CK_logoBoard'></img> <span id='txt_CK_info'></span> ...
            string sHTML = File.ReadAllText(fileToBeConverted);

            //Формирование пути к файлу логотипа табло
            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"))) Logo_Board = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"));
            else Logo_Board = (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar)));

            strCSS += "<style>";

            //Включая <style></style> и html-body
            strCSS += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            strCSS += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";

            //Если нет логотипа
            if (Logo_Board.Contains("Blank.png")) strCSS += ("#pos_CK_logoBoard{display:none !important;}");

            if (sParameters[6] == "") strCSS += ("#pos_CK_time{display:none !important;}");

            //Если нет логотипа команды
            if (sParameters[10].Contains("Blank.png")) { strCSS += ("#pos_CK_logoTeam{display:none !important;}"); }

            //Если элемент для выделения
            if (sDOM != null)
            {
                strCSS += "#" + sDOM + "{border:1px dotted red !important;}";
                strCSS += "." + sDOM + "{border:1px dotted red !important;}";
                strCSS += sDOM + "{border:1px dotted red !important;}";
            }

            strCSS += "</style>";

            //Замещаем в подготовленном html-шаблоне соответствующие элементы
            sHTML = sHTML.Replace("<style></style>", strCSS).
                          Replace("<img id='img_CK_logoBoard'></img>", "<img id='img_CK_logoBoard' src='" + Logo_Board + "'></img>").
                          Replace("<span id='txt_CK_info'></span>", "<span id='txt_CK_info'>" + sParameters[1] + "</span>").
                          Replace("<span id='txt_CK_nameTeam'></span>", "<span id='txt_CK_nameTeam'>" + sParameters[2] + "</span>").
                          Replace("<span id='txt_CK_time'></span>", "<span id='txt_CK_time'>" + sParameters[6] + "</span>").
                          Replace("<span id='txt_CK_numberPlayer'></span>", "<span id='txt_CK_numberPlayer'>" + sParameters[4] + "</span>").
                          Replace("<span id='txt_CK_namePlayer'></span>", "<span id='txt_CK_namePlayer'>" + sParameters[5] + "</span>").
                          Replace("<img id='img_CK_logoEvent'></img>", "<img id='img_CK_logoEvent' src='" + cRun.File2Uri(sParameters[7]) + "'></img>").
                          Replace("<img id='img_CK_logoEventPlayer'></img>", "<img id='img_CK_logoEventPlayer' src='" + cRun.File2Uri(sParameters[7]) + "'></img>").
                          Replace("<img id='img_CK_logoTeam'></img>", "<img id='img_CK_logoTeam' src='" + cRun.File2Uri(sParameters[10]) + "'></img>");

            // Like the goal page, this overwrites without a lock check, so a locked file surfaces
            // as an IOException.
            using (StreamWriter outputFile = new StreamWriter(convertedFile))
            {
                outputFile.Write(sHTML);
            }

            // Shares the dynamicHTML01 container with the other event overlays.
            cG.f_MAIN.ExecuteJS_CK("CK_Card", "loadHTML('dynamicHTML01','http://sb7localhost/CK_Card.html');", null);
        }

        //handBoard7, 28.02.2024: Метод для перезагрузки страницы с шаблоном чемпионатного матча
        //Используется для обработки события замены
        public void CK_ReWriteHTML4Substitution(string sDOM = null, string[] sParameters = null)
        {
            // Needs a wider array of at least 15 entries, reading indexes 1, 2, 4 through 10, 12
            // and 14. The player coming in uses 4, 5 and icon 10; the player going out uses 6, 7
            // and icon 12; time is 8, the event icon 9 and the team logo 14.
            string xml_View = string.Empty;

            string strCSS = string.Empty;

            string Logo_Board = string.Empty;

            StopMedia();
            f_BoardMedia.Hide();

            //Шаблон CK_Substitution
            xml_View = ("common/vizrt/current/@HTML.xml").Replace("@BOARD", cG.sDisplayType)
                                                                .Replace("@HTML", "CK_Substitution");
            cRun.CreateCssFromXml(xml_View, xml_View.Replace("xml", "css"));


            //Создание преобразованного под формат html файла стилей
            string fileToBeConverted = xml_View.Replace("xml", "txt");  //"txt"
            String convertedFile = xml_View.Replace("xml", "html");    //"html"

            //Содержимое файла с шаблоном страницы (<style></style> <img id='img_CK_logoBoard'></img> <span id='txt_CK_info'></span> ...
            string sHTML = File.ReadAllText(fileToBeConverted);

            //Формирование пути к файлу логотипа табло
            if (System.IO.File.Exists(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"))) Logo_Board = cRun.File2Uri(cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoBoard"));
            else Logo_Board = (cRun.File2Uri((Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "common/images/Blank.png")).Replace('/', Path.DirectorySeparatorChar)));

            strCSS += "<style>";

            //Включая <style></style> и html-body
            strCSS += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            strCSS += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";

            //Если нет логотипа
            if (Logo_Board.Contains("Blank.png")) strCSS += ("#pos_CK_logoBoard{display:none !important;}");

            // Time visibility depends on index 8 here, and the team-logo check on index 14,
            // instead of 6 and 10 as for goals and cards.
            if (sParameters[8] == "") strCSS += ("#pos_CK_time{display:none !important;}");

            //Если нет логотипа команды
            if (sParameters[14].Contains("Blank.png")) { strCSS += ("#pos_CK_logoTeam{display:none !important;}"); }

            //Если элемент для выделения
            if (sDOM != null)
            {
                strCSS += "#" + sDOM + "{border:1px dotted red !important;}";
                strCSS += "." + sDOM + "{border:1px dotted red !important;}";
                strCSS += sDOM + "{border:1px dotted red !important;}";
            }

            strCSS += "</style>";

            //Замещаем в подготовленном html-шаблоне соответствующие элементы
            sHTML = sHTML.Replace("<style></style>", strCSS).
                          Replace("<img id='img_CK_logoBoard'></img>", "<img id='img_CK_logoBoard' src='" + Logo_Board + "'></img>").
                          Replace("<span id='txt_CK_info'></span>", "<span id='txt_CK_info'>" + sParameters[1] + "</span>").
                          Replace("<span id='txt_CK_nameTeam'></span>", "<span id='txt_CK_nameTeam'>" + sParameters[2] + "</span>").
                          Replace("<span id='txt_CK_numberPlayerIn'></span>", "<span id='txt_CK_numberPlayerIn'>" + sParameters[4] + "</span>").
                          Replace("<span id='txt_CK_namePlayerIn'></span>", "<span id='txt_CK_namePlayerIn'>" + sParameters[5] + "</span>").
                          Replace("<img id='img_CK_logoEventIn'></img>", "<img id='img_CK_logoEventIn' src='" + cRun.File2Uri(sParameters[10]) + "'></img>").
                          Replace("<span id='txt_CK_time'></span>", "<span id='txt_CK_time'>" + sParameters[8] + "</span>").
                          Replace("<span id='txt_CK_numberPlayerOut'></span>", "<span id='txt_CK_numberPlayerOut'>" + sParameters[6] + "</span>").
                          Replace("<span id='txt_CK_namePlayerOut'></span>", "<span id='txt_CK_namePlayerOut'>" + sParameters[7] + "</span>").
                          Replace("<img id='img_CK_logoEventOut'></img>", "<img id='img_CK_logoEventOut' src='" + cRun.File2Uri(sParameters[12]) + "'></img>").
                          Replace("<img id='img_CK_logoEvent'></img>", "<img id='img_CK_logoEvent' src='" + cRun.File2Uri(sParameters[9]) + "'></img>").
                          Replace("<img id='img_CK_logoTeam'></img>", "<img id='img_CK_logoTeam' src='" + cRun.File2Uri(sParameters[14]) + "'></img>");

            // Written unconditionally, as for the other event pages.
            using (StreamWriter outputFile = new StreamWriter(convertedFile))
            {
                outputFile.Write(sHTML);
            }

            cG.f_MAIN.ExecuteJS_CK("CK_Substitution", "loadHTML('dynamicHTML01','http://sb7localhost/CK_Substitution.html');", null);
        }

        //handBoard7, 28.02.2024: Метод для перезагрузки страницы с шаблоном чемпионатного матча
        //Используется для обработки события от VAR-судьи: жёлтая или красная карточка
        public void CK_ReWriteHTML4VAR(string sDOM = null, string[] sParameters = null)
        {
            // Has no board or team logo. The layout depends on sParameters[1]: "Check" selects
            // review mode, and any other value selects result mode.
            string xml_View = string.Empty;

            string strCSS = string.Empty;

            StopMedia();
            f_BoardMedia.Hide();

            //Шаблон CK_VAR
            xml_View = ("common/vizrt/current/@HTML.xml").Replace("@BOARD", cG.sDisplayType)
                                                                .Replace("@HTML", "CK_VAR");
            cRun.CreateCssFromXml(xml_View, xml_View.Replace("xml", "css"));


            //Создание преобразованного под формат html файла стилей
            string fileToBeConverted = xml_View.Replace("xml", "txt");  //"txt"
            String convertedFile = xml_View.Replace("xml", "html");    //"html"

            //Содержимое файла с шаблоном страницы (<style></style> <span id='txt_CK_info'></span> ...
            string sHTML = File.ReadAllText(fileToBeConverted);


            strCSS += "<style>";

            //Включая <style></style> и html-body
            strCSS += "html {padding: 0; margin: 0; height: 100%; width: 100%;}";
            strCSS += "body{background-color:transparent;margin: 0px; padding: 0px; width:100%;height:100%; overflow: hidden; position: relative;}";

            //Если это проверка, то не показываем видимый элемент с иконкой результата
            if (sParameters[1]=="Check") { strCSS += "#pos_CK_logoResult{display:none !important;}"; }

            //Если элемент для выделения
            if (sDOM != null)
            {
                strCSS += "#" + sDOM + "{border:1px dotted red !important;}";
                strCSS += "." + sDOM + "{border:1px dotted red !important;}";
                strCSS += sDOM + "{border:1px dotted red !important;}";
            }

            // The template is filled by mode. With "Check", the info and description come from
            // indexes 6 and 7 and the result icon is hidden, so 8 entries suffice; otherwise they
            // come from 8 and 9, needing 10. Index 5 always fills the review text, and index 2
            // equal to "positive" picks the OK icon, any other value the stop icon.
            strCSS += "</style>";

            //Замещаем в подготовленном html-шаблоне соответствующие элементы
            sHTML = sHTML.Replace("<style></style>", strCSS).
                          Replace("<span id='txt_CK_info'></span>", "<span id='txt_CK_info'>" + (sParameters[1] == "Check" ? sParameters[6] : sParameters[8]) + "</span>").
                          Replace("<span id='txt_CK_textReview'></span>", "<span id='txt_CK_textReview'>" + sParameters[5] + "</span>").
                          Replace("<span id='txt_CK_textDescript'></span>", "<span id='txt_CK_textDescript'>" + (sParameters[1] == "Check" ? sParameters[7] : sParameters[9]) + "</span>").
                          Replace("<img id='img_CK_logoVAR'></img>", "<img id='img_CK_logoVAR' src='" + cRun.File2Uri(cRun.GetFullPath("common/images/VAR_CK.png")) + "'></img>").
                          Replace("<img id='img_CK_logoResult'></img>", "<img id='img_CK_logoResult' src='" + (sParameters[2] == "positive" ? (cRun.File2Uri(cRun.GetFullPath("common/images/EventsOK_64.png"))) : (cRun.File2Uri(cRun.GetFullPath("common/images/EventsStop_64.png")))) + "'></img>");

            // Overwrites the page unconditionally, like the other event pages.
            using (StreamWriter outputFile = new StreamWriter(convertedFile))
            {
                outputFile.Write(sHTML);
            }

            // Shares the dynamicHTML01 container with the goal, card and substitution overlays.
            cG.f_MAIN.ExecuteJS_CK("CK_VAR", "loadHTML('dynamicHTML01','http://sb7localhost/CK_VAR.html');", null);
        }
    }
}

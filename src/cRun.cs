using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace handBoard7
{
    /// <summary>
    /// Helpers shared by the start-up, the main window and the panels: XML settings, paths,
    /// dialogs, the design files and the licence look-ups.
    /// </summary>
    public static class cRun
    {
        public class USBDriveInfo
        {
            public string DriveLetter { get; set; }
            public string SerialNumber { get; set; }
        }

        /// <summary>
        /// Text of root/section/key, or of root/section when key is empty. Null when the file or
        /// the element is missing.
        /// </summary>
        public static string ReadXML(string sFile, string sRoot, string sSection, string sKey)
        {
            try
            {
                if (!File.Exists(sFile)) return null;
                XElement e = XDocument.Load(sFile).Element(sRoot)?.Element(sSection);
                if (!string.IsNullOrEmpty(sKey)) e = e?.Element(sKey);
                return e?.Value;
            }
            catch (Exception ex)
            {
                Console.WriteLine("ReadXML " + sFile + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sets root/section/key to the value, creating the file and any element it lacks.
        /// </summary>
        public static void UpdateXML(string sFile, string sRoot, string sSection, string sKey, string sValue)
        {
            XDocument doc = File.Exists(sFile) ? XDocument.Load(sFile) : new XDocument(new XElement(sRoot));
            XElement e = doc.Element(sRoot);
            if (e == null) doc.Add(e = new XElement(sRoot));
            foreach (string name in new[] { sSection, sKey }.Where(n => !string.IsNullOrEmpty(n)))
            {
                XElement child = e.Element(name);
                if (child == null) e.Add(child = new XElement(name));
                e = child;
            }
            e.Value = sValue ?? string.Empty;
            doc.Save(sFile);
        }

        /// <summary>
        /// A file:// URI for an HTML src. Null or "" gives ""; text that is already a URI is kept.
        /// </summary>
        public static string File2Uri(string sPath)
        {
            if (string.IsNullOrEmpty(sPath)) return string.Empty;
            if (sPath.Contains("://")) return sPath;
            return new Uri(Path.GetFullPath(sPath)).AbsoluteUri;
        }

        /// <summary>
        /// The absolute path of a file; a URL such as "about:blank" is passed through unchanged.
        /// </summary>
        public static string GetFullPath(string sPath)
        {
            if (string.IsNullOrEmpty(sPath) || sPath.StartsWith("about:") || sPath.Contains("://")) return sPath;
            return Path.GetFullPath(sPath);
        }

        /// <summary>
        /// Shortens the text with "..." until it fits maxWidth in the control's font, and sizes
        /// the control to the text it gets.
        /// </summary>
        public static string GetTruncatedText(string sText, Control control, int maxWidth)
        {
            sText = sText ?? string.Empty;
            const int padding = 16;
            string result = sText;
            while (result.Length > 1 && TextRenderer.MeasureText(result, control.Font).Width + padding > maxWidth)
            {
                result = result.Substring(0, result.Length - (result == sText ? 1 : 4)) + "...";
            }
            control.Width = Math.Min(maxWidth, TextRenderer.MeasureText(result, control.Font).Width + padding);
            return result;
        }

        /// <summary>
        /// Writes a CSS file from a style XML: one rule for each dom element, its id attribute
        /// the selector and each child element a property with its text as the value.
        /// </summary>
        public static void CreateCssFromXml(string sXml, string sCss)
        {
            var css = new StringBuilder();
            foreach (XElement dom in XDocument.Load(sXml).Descendants("dom"))
            {
                css.Append((string)dom.Attribute("id")).Append('{');
                foreach (XElement p in dom.Elements()) css.Append(p.Name.LocalName).Append(':').Append(p.Value).Append(';');
                css.AppendLine("}");
            }
            File.WriteAllText(sCss, css.ToString());
        }

        /// <summary>
        /// Loads a stored design into the current design folder: the files of sStorage, then those
        /// of its folder named by the design recorded for the display type (SETTINGS/CURRENT),
        /// are copied over sCurrent; with bSubFolders every folder of sStorage is copied too. A
        /// missing storage folder leaves the current design as it is.
        /// </summary>
        public static void CopyCurrent(string sCurrent, string sStorage, bool bSubFolders)
        {
            try
            {
                if (!Directory.Exists(sStorage)) return;
                Directory.CreateDirectory(sCurrent);
                foreach (string f in Directory.GetFiles(sStorage))
                    File.Copy(f, Path.Combine(sCurrent, Path.GetFileName(f)), true);
                if (bSubFolders)
                    foreach (string d in Directory.GetDirectories(sStorage))
                        CopyCurrent(Path.Combine(sCurrent, Path.GetFileName(d)), d, true);
                string sDesign = ReadXML("start.xml", "SETTINGS", "CURRENT", cG.sDisplayType);
                if (!bSubFolders && !string.IsNullOrEmpty(sDesign) && Directory.Exists(Path.Combine(sStorage, sDesign)))
                    CopyCurrent(sCurrent, Path.Combine(sStorage, sDesign), false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("CopyCurrent: " + ex.Message);
            }
        }

        /// <summary>
        /// Takes the design chosen for the current display type (SETTINGS/CURRENT) and the page
        /// template it builds from.
        /// </summary>
        public static void SetCurrentDesign()
        {
            cG.Guid_Current = ReadXML("start.xml", "SETTINGS", "CURRENT", cG.sDisplayType) ?? "3E5CBD5FBD984FEE";
            cG.xml_Current = "common/vizrt/current/@HTML.xml".Replace("@HTML", cG.sHTMLType);
        }

        /// <summary>
        /// The folder of the design in use.
        /// </summary>
        public static string GetGuid4Path()
        {
            return "common/vizrt/storage/" + cG.sDisplayType + "/" + cG.Guid_Current;
        }

        /// <summary>
        /// Rebuilds the current board page and shows it.
        /// </summary>
        public static void RedrawBoard()
        {
            cG.f_MAIN?.ReWriteHTML(null, null);
        }

        /// <summary>
        /// The notice shown when an action needs a licence.
        /// </summary>
        public static void Required()
        {
            Message(ReadXML("common/xml/lang.xml", "LANG", "License", cG.sLang) ?? "License",
                    ReadXML("common/xml/lang.xml", "LANG", "LicenseRequired", cG.sLang) ?? "This function needs a license.",
                    Color.DarkSlateGray, Color.White, false);
        }

        /// <summary>
        /// A modal message in the given colours. Returns "OK", or "Cancel" when bCancel offers
        /// that button and it is chosen or the dialog is closed.
        /// </summary>
        public static string Message(string sTitle, string sText, Color back, Color fore, bool bCancel)
        {
            using (Form f = new Form())
            {
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ControlBox = false;
                f.TopMost = true;
                f.ShowInTaskbar = false;
                f.Text = sTitle ?? string.Empty;
                f.BackColor = back;
                f.ForeColor = fore;
                f.ClientSize = new Size(360, 150);
                f.Controls.Add(new Label { Text = sText ?? string.Empty, Left = 12, Top = 12, Width = 336, Height = 90 });
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = bCancel ? 186 : 273, Top = 112, FlatStyle = FlatStyle.Flat };
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                if (bCancel)
                {
                    Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 273, Top = 112, FlatStyle = FlatStyle.Flat };
                    f.Controls.Add(cancel);
                    f.CancelButton = cancel;
                }
                return f.ShowDialog() == DialogResult.OK ? "OK" : "Cancel";
            }
        }

        /// <summary>
        /// An image read from a file without keeping the file locked; null when it is missing.
        /// </summary>
        public static Image GetImage(string sFile)
        {
            if (!File.Exists(sFile)) return null;
            using (var ms = new MemoryStream(File.ReadAllBytes(sFile)))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// The panels' dark grid style.
        /// </summary>
        public static void PaintDataGrid(DataGridView dgv)
        {
            dgv.BackgroundColor = Color.FromArgb(37, 37, 37);
            dgv.GridColor = Color.DimGray;
            dgv.BorderStyle = BorderStyle.None;
            dgv.EnableHeadersVisualStyles = false;
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToAddRows = false;
            dgv.DefaultCellStyle.BackColor = Color.FromArgb(37, 37, 37);
            dgv.DefaultCellStyle.ForeColor = Color.White;
            dgv.DefaultCellStyle.SelectionBackColor = Color.Olive;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(25, 25, 25);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
        }

        /// <summary>
        /// The players of one type (P starting, S substitutes, T trainer) from a team file of
        /// &lt;Player Type='P' Number='7' Name='...' PathForEvents='...'/&gt; elements. Empty when
        /// the file is missing.
        /// </summary>
        public static List<Dictionary<string, string>> GetPlayerList(string sFile, string sType)
        {
            var list = new List<Dictionary<string, string>>();
            if (!File.Exists(sFile)) return list;
            foreach (XElement p in XDocument.Load(sFile).Descendants("Player").Where(p => (string)p.Attribute("Type") == sType))
            {
                list.Add(new Dictionary<string, string>
                {
                    { "Number", (string)p.Attribute("Number") ?? string.Empty },
                    { "Name", (string)p.Attribute("Name") ?? string.Empty },
                    { "PathForEvents", (string)p.Attribute("PathForEvents") ?? string.Empty }
                });
            }
            return list;
        }

        /// <summary>
        /// The event icon, relative to the program folder, for an event code picE01..picE08.
        /// </summary>
        public static string ConvertpicE0X2Img(string sCode)
        {
            string name;
            switch (sCode)
            {
                case "picE01": name = "EventsGoal"; break;
                case "picE02": name = "EventsOwnGoal"; break;
                case "picE03": name = "EventsPenaltyGoal"; break;
                case "picE04": name = "EventsPenaltyMissed"; break;
                case "picE05": return "common/images/Events_InOut_64.png";
                case "picE06": name = "EventsYellow"; break;
                case "picE07": name = "EventsYellowRed"; break;
                case "picE08": name = "EventsRed"; break;
                default: return "common/images/Blank.png";
            }
            return "common/images/" + name + "_" + cG.iIconSize + ".png";
        }

        /// <summary>
        /// 120 gives "02:00".
        /// </summary>
        public static string SecondsToMMSS(int iSeconds)
        {
            if (iSeconds < 0) iSeconds = 0;
            return $"{iSeconds / 60:D2}:{iSeconds % 60:D2}";
        }

        /// <summary>
        /// This machine's ID: a hash of its name, user domain and processor count.
        /// </summary>
        public static string CreateDeviceID()
        {
            return CreateHash(Environment.MachineName + "|" + Environment.UserDomainName + "|" + Environment.ProcessorCount).Substring(0, 16);
        }

        /// <summary>
        /// Upper-case hex SHA-256 of the text (null counts as "").
        /// </summary>
        public static string CreateHash(string sText)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(sText ?? string.Empty)).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// The removable drives, each with its volume serial number where the system gives one.
        /// </summary>
        public static List<USBDriveInfo> GetUSBDrives()
        {
            var list = new List<USBDriveInfo>();
            try
            {
                foreach (DriveInfo d in DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable && d.IsReady))
                {
                    list.Add(new USBDriveInfo { DriveLetter = d.Name.TrimEnd('\\'), SerialNumber = VolumeSerial(d.RootDirectory.FullName) });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetUSBDrives: " + ex.Message);
            }
            return list;
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool GetVolumeInformation(string root, StringBuilder name, int nameSize, out uint serial, out uint maxLen, out uint flags, StringBuilder fs, int fsSize);

        private static string VolumeSerial(string sRoot)
        {
            try
            {
                return GetVolumeInformation(sRoot, null, 0, out uint serial, out _, out _, null, 0) ? serial.ToString("X8") : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// "E:" gives "E:\".
        /// </summary>
        public static string EnsureDriveLetterEndsWithSlash(string sDrive)
        {
            return sDrive.EndsWith("\\") || sDrive.EndsWith("/") ? sDrive : sDrive + "\\";
        }

        /// <summary>
        /// The text of a file, or "" when it is missing or unreadable.
        /// </summary>
        public static string LoadTextBox(string sFile)
        {
            try
            {
                return File.Exists(sFile) ? File.ReadAllText(sFile) : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True (drop the licence) unless the text is a yyyy-MM-dd date on or before the expiry.
        /// </summary>
        public static bool CheckRunDate(string sRunDate, DateTime dExpire)
        {
            return !(DateTime.TryParseExact(sRunDate, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out DateTime d) && d <= dExpire);
        }

        /// <summary>
        /// Writes start.xml with every setting the program reads, each at the program's own
        /// fallback value.
        /// </summary>
        public static void CreateStartXml()
        {
            new XDocument(new XElement("SETTINGS",
                new XElement("BOARD",
                    new XElement("Lang", "EN"), new XElement("DisplayMode", "St"), new XElement("ScoreSeperator", ""),
                    new XElement("PenaltyConfig", "120;2;0;0;0;0;#2"), new XElement("EndPenaltyOnGoal", "1"),
                    new XElement("CumulativeTime", "1"), new XElement("Mode", "0"), new XElement("PlayersInPenaltyMax", "1"),
                    new XElement("IconSize", "64"), new XElement("Top", "0"), new XElement("Left", "0"),
                    new XElement("Width", "1000"), new XElement("Height", "450"), new XElement("BackVideoOpacity", "6"),
                    new XElement("ImagePlayDuration", "5"), new XElement("Sound", "0"),
                    new XElement("LogoHome", ""), new XElement("LogoGuest", ""), new XElement("LogoBoard", ""),
                    new XElement("BackVideoFile", ""), new XElement("MiddleImageFile", ""),
                    new XElement("Color11", "#FFFFFF"), new XElement("Color12", "#000000"), new XElement("Color21", "#FFFFFF"), new XElement("Color22", "#000000"),
                    new XElement("LogoVAR", ""), new XElement("LogoSponsor", "")),
                new XElement("LICENSE",
                    new XElement("Name", "handBoard 7"), new XElement("Web", "product-site.example"),
                    new XElement("WebLink", "www.product-site.example"), new XElement("Email", "support@product-site.example")),
                new XElement("CURRENT", new XElement("St", "3E5CBD5FBD984FEE"), new XElement("CK", "")),
                new XElement("MEDIAPLAYER", new XElement("DisplayMode", "Stretch"), new XElement("Volume", "0")),
                new XElement("Sp", new XElement("Location", "Bottom"), new XElement("Height", "32"), new XElement("Start", "Scroll")),
                new XElement("GPU", new XElement("UseGPU", "")),
                new XElement("REMOTE", new XElement("PIN", "123456"), new XElement("Open", "false"),
                    new XElement("Host", "127.0.0.1"), new XElement("Port", "8085")),
                new XElement("CK", new XElement("KeyColor", "Transparent")),
                new XElement("PERIOD",
                    new XElement("P1", "20"), new XElement("P2", "20"), new XElement("P3", "5"), new XElement("P4", "5"),
                    new XElement("Timeout", "60"), new XElement("UseTimeout", "true"),
                    new XElement("P1Text", "P1"), new XElement("P2Text", "P2"), new XElement("P3Text", "E1"), new XElement("P4Text", "E2")),
                new XElement("Ad", new XElement("DisplayMode", "Stretch"), new XElement("Start", "Settings"),
                    new XElement("Banner01Start", "Scroll"), new XElement("Banner02Start", "Scroll")),
                new XElement("NDI", new XElement("SenderName", "Hb7_NDI"))
            )).Save("start.xml");
        }
    }
}

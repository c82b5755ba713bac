/*
 * Starts the board application: it shows an intro form, sets default global settings on cG,
 * settles licensing, overrides settings from start.xml, and then runs the splash form. Licensing
 * runs first, in InitializeComponent. That method calls LoadUSBDrives to look for a license on USB
 * drives, and it tries a license checked against the device ID only when no USB license was
 * accepted. The result is kept in cG.sSb_Path and cG.sCp_Path, where "/" marks an accepted
 * license. LoadInitValues then reads start.xml, creating it first if it is absent. Main finally
 * caps the board size and the resolution before the message loop starts.
 */
using System;
using System.Windows.Forms;

namespace handBoard7
{
    internal static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for its COM-based features,
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first form is created below, because
            // SetCompatibleTextRenderingDefault throws once any window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            cFonts.InstallFonts();
            // cG.f_Intro’yu SplashScreen gösterilmeden önce başlatıyoruz.
            try
            {
                // The intro form is shown non-modally, so Main goes on while it is visible. If the
                // constructor throws, the error is only logged, cG.f_Intro is not assigned here,
                // and startup continues.
                cG.f_Intro = new frmIntro();
                cG.f_Intro.Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine($@"f_Intro açılırken hata: {ex.Message}" + "\n");
            }
            // These defaults are set before licensing and start.xml are read. Later steps
            // overwrite many of them, so values such as iPeriod, iPN and iMaxWidth keep what is
            // set here because nothing below assigns them. sHTMLType must be set here because
            // LoadInitValues builds xml_Current from it.
            cG.iPeriod = 1;
            cG.iPN = 999;
            cG.iP1 = 30;
            cG.iP2 = 30;
            cG.iP3 = 5;
            cG.iP4 = 5;
            // 38400 remains the cap unless an accepted license replaces it.
            cG.iMaxResolution = 38400;
            cG.sHTMLType = "Game";
            cG.iMaxWidth = 184;
            cG.iIconSize = 64;
            cG.sMediaDisplayMode = "Stretch";
            cG.iMediaVolume = 0;
            // InitializeComponent may set this from the license model, and LoadInitValues then
            // replaces it only with a start.xml value of exactly 0 or 1.
            cG.iUseGPU = 0;
            cG.iEndPenaltyOnGoal = 0;
            cG.iCumulativeTime = 0;
            cG.iPlayersInPenaltyMax = 4;
            cG.iTO = 60;
            cG.bTO = true;
            cG.iMode = 0;
            cG.sPenaltyConfig = "120;2;0;0;0;0;2";

            // Licensing runs before LoadInitValues, so when both assign the same field, the
            // start.xml value is the one that stays.
            InitializeComponent();

            LoadInitValues();

            // Eğer bu satırlar InitializeComponent() sonrasında çalıştırılacaksa yeterli
            if (cG.iWidth > cG.iMaxResolution)
            {
                cG.iWidth = cG.iMaxResolution;
            }
            if (cG.iHeight > cG.iMaxResolution)
            {
                cG.iHeight = cG.iMaxResolution;
            }
            // Temel Lisans Kontrolü
            if (cG.sSb_Path != "/")
            {
                if (cG.sCp_Path != "/")
                {
                    cG.iMaxResolution = 38400; // Temel sürümde çözünürlük maximum 38.400
                }
            }
            // The main MDI form is built now and kept on cG, while the message loop runs on
            // frmSplash. Application.Run returns when that splash form closes.
            cG.f_MAIN = new mdiMain();
            Application.Run(new frmSplash());
        }

        /// <summary>
        /// Sets the device ID and tries USB licenses first. Only when sSb_Path is not "/" does it
        /// read hand7License.xml from the working directory. A license is accepted when its model
        /// starts with 8 and its first field equals the device ID. The model's last digit sets the
        /// flags: 83 gives GPU 1 and EMP 1, 82 gives GPU 0 and EMP 1, and 81 gives GPU 1 and EMP 0.
        /// If CheckRunDate returns true, sCp_Path is cleared and the method returns, but the fields
        /// already set stay. A non-matching license clears sCp_Path, while an empty license file
        /// leaves it as it was.
        /// </summary>
        public static void InitializeComponent()
        {
            cG.sPC_ID = handBoard7.cRun.CreateDeviceID();
            LoadUSBDrives();
            // --- CPU Lisans Kontrolü ---
            if (cG.sSb_Path != "/")
            {
                string license = handBoard7.cRun.LoadTextBox("hand7License.xml");
                if (!string.IsNullOrEmpty(license))
                {
                    var decoded = cG.DecodeLicenseKey(license);
                    string sCPU = cG.sPC_ID;

                    if (decoded.Item4.ToString().StartsWith("8") && decoded.Item1 == sCPU)
                    {
                        cG.sCp_Path = "/";
                        cG.sLicenseKey = license;
                        cG.iUseGPU = (decoded.Item4 % 10 > 0 && decoded.Item4 % 2 == 1) ? 1 : 0; // GPU aktif/pasif
                        cG.iUseEMP = (decoded.Item4 % 10 > 1) ? 1 : 0; // EMP aktif/pasif
                        cG.iMaxResolution = int.TryParse(decoded.Item2.ToString(), out int w) ? w : 0;
                        cG.iModel = int.TryParse(decoded.Item4.ToString(), out int m) ? m : 0;
                        if (System.DateTime.TryParseExact(decoded.Item3, "yyyy-MM-dd",
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None, out System.DateTime d3))
                        {
                            cG.dExpireDate = d3;
                        }
                        else
                        {
                            cG.dExpireDate = DateTime.ParseExact("2028-01-01", "yyyy-MM-dd",
                            System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // --- RUN tarih kontrolü ---
                        string enc = handBoard7.cG.Decrypt(handBoard7.cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Run"));
                        if (handBoard7.cRun.CheckRunDate(enc, cG.dExpireDate))
                        {
                            cG.sCp_Path = string.Empty;
                            return;
                        }
                        Console.WriteLine("CPU ID: " + decoded.Item1);
                        Console.WriteLine("Max Resolution: " + decoded.Item2);
                        Console.WriteLine("Expire Date: " + decoded.Item3);
                        Console.WriteLine($@"Model: {decoded.Item4}");

                    }
                    else
                    {
                        if(cG.sCp_Path != "/")
                        {
                            cG.sCp_Path = string.Empty;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Goes through the drives in the order GetUSBDrives returns them. A drive's license is
        /// accepted when its model starts with 8 and its ID equals "U" plus the first 11 characters
        /// of the hash of that drive's serial number, which makes a 12-character ID. Substring
        /// needs a hash of at least 11 characters.
        /// </summary>
        private static void LoadUSBDrives()
        {
            System.Collections.Generic.List<cRun.USBDriveInfo> usbDrives = handBoard7.cRun.GetUSBDrives();
            foreach (var drive in usbDrives)
            {
                // Drives reported without a letter are skipped.
                if (!string.IsNullOrEmpty(drive.DriveLetter))
                {
                    string driveLetterFixed = handBoard7.cRun.EnsureDriveLetterEndsWithSlash(drive.DriveLetter);
                    string usbLicenseFile = System.IO.Path.Combine(driveLetterFixed, "hand7License.xml");
                    string license = handBoard7.cRun.LoadTextBox(usbLicenseFile);
                    if (!string.IsNullOrEmpty(license))
                    {
                        var decoded = cG.DecodeLicenseKey(license);
                        string sUSB = "U" + handBoard7.cRun.CreateHash(drive.SerialNumber).Substring(0, 11);

                        if (decoded.Item4.ToString().StartsWith("8") && decoded.Item1 == sUSB)
                        {
                            cG.sSb_Path = "/";
                            cG.sLicenseKey = license;
                            cG.sUSB_ID = sUSB;
                            cG.iUseGPU = (decoded.Item4 % 10 > 0 && decoded.Item4 % 2 == 1) ? 1 : 0; // GPU aktif/pasif
                            cG.iUseEMP = (decoded.Item4 % 10 > 1) ? 1 : 0; // EMP aktif/pasif
                            cG.iMaxResolution = int.TryParse(decoded.Item2.ToString(), out int w) ? w : 0;
                            cG.iModel = int.TryParse(decoded.Item4.ToString(), out int m) ? m : 0;
                            // The expiry must be exactly yyyy-MM-dd in invariant culture; any
                            // other text gets the fixed fallback date.
                            if (System.DateTime.TryParseExact(decoded.Item3, "yyyy-MM-dd",
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Globalization.DateTimeStyles.None, out System.DateTime d4))
                            {
                                cG.dExpireDate = d4;
                            }
                            else
                            {
                                cG.dExpireDate = DateTime.ParseExact("2028-01-01", "yyyy-MM-dd",
                                System.Globalization.CultureInfo.InvariantCulture);
                            }
                            // --- RUN tarih kontrolü ---
                            string enc = handBoard7.cG.Decrypt(handBoard7.cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Run"));
                            // When CheckRunDate returns true, the USB license is dropped and the
                            // method returns without trying the remaining drives. The GPU, EMP,
                            // model, resolution and key fields already assigned stay set.
                            if (handBoard7.cRun.CheckRunDate(enc, cG.dExpireDate))
                            {
                                cG.sSb_Path = string.Empty;
                                return;
                            }
                            Console.WriteLine("USB ID: " + decoded.Item1);
                            Console.WriteLine("Max Resolution: " + decoded.Item2);
                            Console.WriteLine("Expire Date: " + decoded.Item3);
                            Console.WriteLine($@"Model: {decoded.Item4}");
                            // The first accepted drive wins, and later drives are not examined.
                            break;
                        }
                    }
                }
            }
            // After this, sSb_Path is either "/" or empty, so the "/" comparisons in
            // InitializeComponent and Main have only two states to handle.
            if(cG.sSb_Path != "/")
            {
                cG.sSb_Path = string.Empty;
            }
        }

        /// <summary>
        /// Uygulamanın başlangıç ayarlarını start.xml üzerinden okuyup, ilgili değişkenlere atar.
        /// </summary>
        public static void LoadInitValues()
        {
            // If the file is missing, the else branch creates it and calls this method again, so
            // the settings are always read from a file.
            if (System.IO.File.Exists("start.xml"))
            {
                // Every value is read through ?. chains. A missing element gives null, so the ??
                // default or the TryParse fallback applies. An element that exists but is empty
                // gives "" for the string settings, not the default.
                System.Xml.Linq.XDocument xmlStart = System.Xml.Linq.XDocument.Load("start.xml");

                // --- Eski Değer Okuma Mantığı ---
                cG.sLang = xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("Lang")?.Value ?? "EN";
                // DisplayType
                cG.sDisplayType = xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("DisplayMode")?.Value ?? "St";
                // AppName
                cG.sAppName = xmlStart.Element("SETTINGS")?.Element("LICENSE")?.Element("Name")?.Value ?? "handBoard 7";
                cG.sAppWebName = xmlStart.Element("SETTINGS")?.Element("LICENSE")?.Element("Web")?.Value ?? "product-site.example";
                cG.sAppWebNameLink = xmlStart.Element("SETTINGS")?.Element("LICENSE")?.Element("WebLink")?.Value ?? "www.product-site.example";
                cG.sAppEmail = xmlStart.Element("SETTINGS")?.Element("LICENSE")?.Element("Email")?.Value ?? "support@product-site.example";
                cG.sScoreSeperator = xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("ScoreSeperator")?.Value ?? "";
                // The element name comes from sDisplayType, so that value must be read first. For
                // example, "St" reads SETTINGS/CURRENT/St.
                cG.Guid_Current = xmlStart.Element("SETTINGS")?.Element("CURRENT")?.Element(cG.sDisplayType)?.Value ?? "3E5CBD5FBD984FEE";
                cG.sMediaDisplayMode = xmlStart.Element("SETTINGS")?.Element("MEDIAPLAYER")?.Element("DisplayMode")?.Value ?? "Stretch";
                cG.sPenaltyConfig = xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("PenaltyConfig")?.Value ?? "120;2;0;0;0;0;#2";
                // iEndPenaltyOnGoal
                cG.iEndPenaltyOnGoal = int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("EndPenaltyOnGoal")?.Value, out int iEndPenaltyOnGoal) ? iEndPenaltyOnGoal : 1;
                // iCumulativeTime
                cG.iCumulativeTime = int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("CumulativeTime")?.Value, out int iCumulativeTime) ? iCumulativeTime : 1;
                // iMode
                cG.iMode = int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("Mode")?.Value, out int iMode) ? iMode : 0;

                // iTO and bTO are the timeout length and switch that frmTimeSet saves under PERIOD.
                // The fallbacks 60 and true apply whenever that text is not an int or not a bool.
                cG.iTO = int.TryParse(xmlStart.Element("SETTINGS")?.Element("PERIOD")?.Element("Timeout")?.Value, out int iTO) ? iTO : 60;
                cG.bTO = bool.TryParse(xmlStart.Element("SETTINGS")?.Element("PERIOD")?.Element("UseTimeout")?.Value, out bool bTO) ? bTO : true;
                // Parses cG.sPenaltyConfig as just set above. The code takes the last ';' field,
                // strips a leading '#', subtracts 1 and uses no less than 1. For example, "#2"
                // gives 1, "6" gives 5 and "0" gives 1. Non-numeric text keeps the fallback of 4.
                string sPenaltyConfig = cG.sPenaltyConfig;
                cG.iPlayersInPenaltyMax = 4; // Default fallback
                if (!string.IsNullOrWhiteSpace(sPenaltyConfig))
                {
                    string[] parts = sPenaltyConfig.Split(';');
                    if (parts.Length > 0)
                    {
                        string lastPart = parts[parts.Length - 1];
                        lastPart = lastPart.TrimStart('#');
                        if (int.TryParse(lastPart, out int lastPartValue))
                        {
                            int decrementedValue = lastPartValue - 1;
                            cG.iPlayersInPenaltyMax = (decrementedValue < 1) ? 1 : decrementedValue;
                        }
                    }
                }

                // sSpLocation
                cG.sSpLocation = xmlStart.Element("SETTINGS")?.Element("Sp")?.Element("Location")?.Value ?? "Bottom";

                // iSpHeight
                cG.iSpHeight = int.TryParse(xmlStart.Element("SETTINGS")?.Element("Sp")?.Element("Height")?.Value, out int iSpHeight) ? iSpHeight : 32;

                // xml_Current
                cG.xml_Current = "common/vizrt/current/@HTML.xml".Replace("@BOARD", cG.sDisplayType).Replace("@HTML", cG.sHTMLType);

                // iUseGPU
                string iUseGPUValue = xmlStart.Element("SETTINGS")?.Element("GPU")?.Element("UseGPU")?.Value;
                // Only 0 or 1 replaces the value from licensing. A missing setting, non-numeric
                // text or any other number leaves it unchanged.
                if (int.TryParse(iUseGPUValue, out int parsedUseGPU) && (parsedUseGPU == 0 || parsedUseGPU == 1))
                {
                    cG.iUseGPU = parsedUseGPU;
                }

                // sPIN
                if (string.IsNullOrEmpty(handBoard7.cRun.ReadXML("start.xml", "SETTINGS", "REMOTE", "PIN")))
                {
                    cG.sPIN = "123456";
                }
                else
                {
                    cG.sPIN = handBoard7.cRun.ReadXML("start.xml", "SETTINGS", "REMOTE", "PIN");
                }
                // iIconSize
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("IconSize")?.Value, out int iIconSize))
                {
                    iIconSize = 64; // Default value if parsing fails
                }
                cG.iIconSize = iIconSize;

                // iTop
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("Top")?.Value, out int iTop))
                {
                    iTop = 0; // Default value if parsing fails
                }
                cG.iTop = iTop;

                // iLeft
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("Left")?.Value, out int iLeft))
                {
                    iLeft = 0; // Default value if parsing fails
                }
                cG.iLeft = iLeft;

                // iWidth
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("Width")?.Value, out int iWidth))
                {
                    iWidth = 1000; // Default value if parsing fails
                }
                cG.iWidth = iWidth;

                // iHeight
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("Height")?.Value, out int iHeight))
                {
                    iHeight = 450; // Default value if parsing fails
                }
                cG.iHeight = iHeight;

                // iP1
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("PERIOD")?.Element("P1")?.Value, out int iP1))
                {
                    // A failed TryParse sets its out value to 0, so a fallback is assigned. P1 and
                    // P2 therefore fall back to 20, and the 30 set in Main does not survive here.
                    iP1 = 20;
                }
                cG.iP1 = iP1;

                // iP2
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("PERIOD")?.Element("P2")?.Value, out int iP2))
                {
                    iP2 = 20;
                }
                cG.iP2 = iP2;

                // iP3
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("PERIOD")?.Element("P3")?.Value, out int iP3))
                {
                    iP3 = 5;
                }
                cG.iP3 = iP3;

                // iP4
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("PERIOD")?.Element("P4")?.Value, out int iP4))
                {
                    iP4 = 5;
                }
                cG.iP4 = iP4;

                // iBackVideoOpacity
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("BackVideoOpacity")?.Value, out int iBackVideoOpacity))
                {
                    iBackVideoOpacity = 6; // Default value if parsing fails
                }
                cG.iBackVideoOpacity = iBackVideoOpacity;

                // iImageDuration
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("BOARD")?.Element("ImagePlayDuration")?.Value, out int iimageduration))
                {
                    iimageduration = 5; // Default value if parsing fails
                }
                cG.iImageDuration = iimageduration;

                // iMediaVolume
                if (!int.TryParse(xmlStart.Element("SETTINGS")?.Element("MEDIAPLAYER")?.Element("Volume")?.Value, out int iMediaVolume))
                {
                    iMediaVolume = 0; // Default value if parsing fails
                }
                cG.iMediaVolume = iMediaVolume;

                // sCK_Color
                cG.sCK_Color = xmlStart.Element("SETTINGS")?.Element("CK")?.Element("KeyColor")?.Value ?? "Transparent";
                // The stored design of the display type is copied into the current folder.
                cRun.CopyCurrent("common/vizrt/current", "common/vizrt/storage/@BOARD".Replace("@BOARD", cG.sDisplayType),false);
            }
            else
            {
                // Once CreateStartXml has written the default file, the second call takes the
                // File.Exists branch and reads it.
                cRun.CreateStartXml();
                LoadInitValues();
            }
        }
    }
}

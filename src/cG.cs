using System;

namespace handBoard7
{
    /// <summary>
    /// Program-wide state shared by the main window, its panels and the boards.
    /// </summary>
    public static class cG
    {
        public static mdiMain f_MAIN;
        public static frmIntro f_Intro;

        public static string sSb_Path = string.Empty;
        public static string sCp_Path = string.Empty;
        public static string sPC_ID = string.Empty;
        public static string sUSB_ID = string.Empty;
        public static string sLicenseKey = string.Empty;
        public static string sLang = "EN";
        public static string sDisplayType = "St";
        public static string sAppName = "handBoard 7";
        public static string sAppWebName = string.Empty;
        public static string sAppWebNameLink = string.Empty;
        public static string sAppEmail = string.Empty;
        public static string sScoreSeperator = string.Empty;
        public static string Guid_Current = string.Empty;
        public static string sMediaDisplayMode = "Stretch";
        public static string sPenaltyConfig = string.Empty;
        public static string sSpLocation = "Bottom";
        public static string xml_Current = string.Empty;
        public static string sHTMLType = "Game";
        public static string sPIN = string.Empty;
        public static string sCK_Color = "Transparent";

        public static int iPeriod, iPN, iP1, iP2, iP3, iP4;
        public static int iMaxResolution, iMaxWidth, iIconSize, iMediaVolume;
        public static int iUseGPU, iUseEMP, iModel;
        public static int iEndPenaltyOnGoal, iCumulativeTime, iPlayersInPenaltyMax, iTO, iMode;
        public static int iWidth, iHeight, iTop, iLeft, iSpHeight, iBackVideoOpacity, iImageDuration, iSound;
        public static int iTOH, iTOG, iRedHome, iRedGuest, iVideoPlayed, iStartPlaylist, iStartPlaylistAd;

        public static bool bTO, bEnd, bIsRunning, bIsRunningTO, bDownloadsOpen;

        public static DateTime dExpireDate;

        /// <summary>
        /// Reads a licence key into (device ID, maximum resolution, expiry date, model). This
        /// build holds no key decoder: every key is unreadable and gives ("", 0, "", 0), which
        /// no licence check accepts.
        /// </summary>
        public static (string, int, string, int) DecodeLicenseKey(string sKey)
        {
            return (string.Empty, 0, string.Empty, 0);
        }

        /// <summary>
        /// Reads the encrypted run date. This build holds no decoder, so nothing decodes and the
        /// result is "", which CheckRunDate takes as a reason to drop a licence.
        /// </summary>
        public static string Decrypt(string sText)
        {
            return string.Empty;
        }

        /// <summary>
        /// The remote control server: plain HTTP on SETTINGS/REMOTE/Host and Port (this machine's
        /// loopback, port 8085 by default). Every request carries the PIN as ?pin=;
        /// /command?command=X&amp;value=Y runs mdiMain.RemoteClick, /status returns RunningValues
        /// as JSON. A wrong or missing PIN is refused with 403 and nothing runs.
        /// </summary>
        public static class UserAPI
        {
            private static System.Net.HttpListener listener;

            public static string Address
            {
                get
                {
                    string host = cRun.ReadXML("start.xml", "SETTINGS", "REMOTE", "Host");
                    string port = cRun.ReadXML("start.xml", "SETTINGS", "REMOTE", "Port");
                    return "http://" + (string.IsNullOrEmpty(host) ? "127.0.0.1" : host) + ":" + (string.IsNullOrEmpty(port) ? "8085" : port) + "/";
                }
            }

            public static void StartServer()
            {
                if (listener != null) return;
                try
                {
                    listener = new System.Net.HttpListener();
                    listener.Prefixes.Add(Address);
                    listener.Start();
                    listener.BeginGetContext(OnRequest, listener);
                    Console.WriteLine("Remote server: " + Address);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Remote server error: " + ex.Message);
                    listener = null;
                }
            }

            public static void StopServer()
            {
                listener?.Close();
                listener = null;
            }

            private static void OnRequest(IAsyncResult ar)
            {
                var l = (System.Net.HttpListener)ar.AsyncState;
                System.Net.HttpListenerContext ctx;
                try { ctx = l.EndGetContext(ar); } catch { return; }
                l.BeginGetContext(OnRequest, l);
                string answer = "OK";
                var q = ctx.Request.QueryString;
                try
                {
                    if (q["pin"] != sPIN)
                    {
                        ctx.Response.StatusCode = 403;
                        answer = "PIN";
                    }
                    else if (ctx.Request.Url.AbsolutePath.TrimEnd('/') == "/status")
                    {
                        answer = System.Text.Json.JsonSerializer.Serialize(
                            (System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>)
                            f_MAIN.Invoke(new Func<object>(() => f_MAIN.RunningValues())));
                        ctx.Response.ContentType = "application/json";
                    }
                    else if (!string.IsNullOrEmpty(q["command"]))
                    {
                        f_MAIN.RemoteClick(q["command"], q["value"] ?? string.Empty);
                    }
                    else
                    {
                        ctx.Response.StatusCode = 400;
                        answer = "command";
                    }
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    answer = ex.Message;
                }
                byte[] data = System.Text.Encoding.UTF8.GetBytes(answer);
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }
    }
}

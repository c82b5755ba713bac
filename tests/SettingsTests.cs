/*
 * Drives the settings panel of the running application through the AppFixture helpers. Field reads
 * private controls by name, Click calls handlers, Ui runs code on the UI thread, and WaitFor polls
 * until a condition holds. The constructor opens the settings menu before each test, and Dispose
 * goes back to the match panel afterwards. Tests write start.xml directly with cRun.UpdateXML to
 * set things up, and read it back to check what the panel saved. The remote test reaches the
 * server that the panel starts on loopback with an HttpClient.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using handBoard7.forms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// The settings panel: game modes, language, and the remote control server on loopback.
    /// </summary>
    [Collection("app")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Both panels are child forms held in private fields of the main form, read once for each
        /// test instance.
        /// </summary>
        private readonly frmCPanel panel = Field<frmCPanel>(cG.f_MAIN, "f_CPanel");
        private readonly frmCSettings settings = Field<frmCSettings>(cG.f_MAIN, "f_CSettings");

        public SettingsTests()
        {
            // xUnit builds a new instance for every test, so the settings menu is opened again
            // before each one.
            Click(cG.f_MAIN, "btnMenu05_Click", "btnMenu05");
        }

        public void Dispose()
        {
            cG.f_MAIN.MatchClick();
        }

        /// <summary>Opens the game mode dialog, lets the action work in it, and saves.</summary>
        private static void InGameMode(frmCSettings settings, Action<Form> act)
        {
            // OpenGameMode is private and is queued with BeginInvoke instead of run through Ui.
            // This way the test thread is not held by the call and can poll Application.OpenForms
            // for the dialog.
            cG.f_MAIN.BeginInvoke(new Action(() => settings.GetType().GetMethod("OpenGameMode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(settings, null)));
            Form dialog = null;
            Assert.True(WaitFor(() => (dialog = Ui(() => Application.OpenForms.OfType<frmTimeSet>().FirstOrDefault())) != null));
            Ui(() => act(dialog));
            // Pressing OK is what saves. The wait after it makes sure the dialog has closed before
            // any saved value is read.
            Ui(() => Field<Button>(dialog, "btnOk").PerformClick());
            Assert.True(WaitFor(() => Ui(() => !Application.OpenForms.OfType<frmTimeSet>().Any())));
        }

        [Fact]
        public void U16PresetReachesThePanelAtOnceAndAfterARestart()
        {
            // P1 is set to 30 both in the file and in memory first, so a later value of 20 can
            // only come from the preset.
            cRun.UpdateXML("start.xml", "SETTINGS", "PERIOD", "P1", "30");
            cG.iP1 = 30;
            InGameMode(settings, dialog =>
            {
                Field<Button>(dialog, "btnType03").PerformClick();
                // The chosen preset's button turns LimeGreen and the others turn DimGray.
                Assert.Equal(Color.LimeGreen, Field<Button>(dialog, "btnType03").ForeColor);
                Assert.Equal(Color.DimGray, Field<Button>(dialog, "btnType02").ForeColor);
            });
            Assert.True(WaitFor(() => cG.iP1 == 20));
            Assert.Equal("120;2;0;0;0;0;4", cG.sPenaltyConfig);
            // With this preset, the first home penalty button reads 2 and the second one is
            // hidden.
            Assert.True(WaitFor(() => Ui(() => Field<Button>(panel, "btnHomePenalty_00").Text == "2" && !Field<Button>(panel, "btnHomePenalty_01").Visible)));
            // LoadInitValues reads start.xml again as a restart would. These checks therefore show
            // that the preset was written to the file and not only held in memory.
            Program.LoadInitValues();
            Assert.Equal(20, cG.iP1);
            Assert.Equal(3, cG.iPlayersInPenaltyMax);
        }

        [Fact]
        public void DefaultPenaltyConfigSavesItsPlayerLimit()
        {
            // With this stored penalty config, pressing OK without changing anything still writes
            // PlayersInPenaltyMax as 1 and sets the in-memory limit to match.
            cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "PenaltyConfig", "120;2;0;0;0;0;#2");
            InGameMode(settings, dialog => { });
            Assert.Equal("1", cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "PlayersInPenaltyMax"));
            Assert.Equal(1, cG.iPlayersInPenaltyMax);
        }

        [Fact]
        public void SecondLanguageIsOfferedAndSwitchesThePanelsTexts()
        {
            try
            {
                cG.f_MAIN.OpenLanguage("Language");
                ListBox list = Field<ListBox>(settings, "lbLanguages");
                // Exactly EN and TR are listed, in that order.
                Assert.Equal(new[] { "EN", "TR" }, Ui(() => list.Items.Cast<string>().ToArray()));
                // Selecting the item does not switch the language by itself; the SelectLanguage
                // handler called next does.
                Ui(() => { list.SelectedItem = "TR"; return 0; });
                Click(settings, "SelectLanguage", "lbLanguages");
                Assert.Equal("TR", cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "Lang"));
                Assert.Equal("Oyun", Ui(() => Field<Button>(cG.f_MAIN, "btnMenu00").Text));
                Assert.Equal("Göster", Ui(() => Field<Button>(panel, "btnShow").Text));
            }
            finally
            {
                // English is put back in the file, in the global and in the forms' texts. Later
                // tests find buttons by English text such as Save or Show, so this matters.
                cRun.UpdateXML("start.xml", "SETTINGS", "BOARD", "Lang", "EN");
                cG.sLang = "EN";
                Ui(() => { cG.f_MAIN.LoadLanguage(); cG.f_MAIN.ReloadMode(); });
            }
        }

        [Fact]
        public void RemoteServerRunsCommandsWithThePinAndRefusesOthers()
        {
            // A loopback host and a fixed port are written before the remote page opens. The
            // address label then reports them as the server address.
            cRun.UpdateXML("start.xml", "SETTINGS", "REMOTE", "Host", "127.0.0.1");
            cRun.UpdateXML("start.xml", "SETTINGS", "REMOTE", "Port", "18085");
            cG.f_MAIN.OpenRemote();
            Ui(() => { Field<TextBox>(settings, "tbPIN").Text = "4321"; Field<CheckBox>(settings, "chkOpen").Checked = true; });
            Ui(() => All(settings).OfType<Button>().First(b => b.Text == "Save").PerformClick());
            Assert.Equal("4321", cRun.ReadXML("start.xml", "SETTINGS", "REMOTE", "PIN"));
            Assert.Equal("http://127.0.0.1:18085/", Ui(() => Field<Label>(settings, "lblAddress").Text));
            var http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:18085/") };
            Func<string, HttpResponseMessage> get = q => http.GetAsync(q).Result;
            try
            {
                // The guest score is set to 0 so that one score-up command gives 1.
                Ui(() => { panel.tbScoreGuest.Text = "0"; return 0; });
                Assert.Equal(HttpStatusCode.OK, get("command?pin=4321&command=set_home_team&value=REMOTE_HOME").StatusCode);
                get("command?pin=4321&command=set_guest_score_up&value=");
                get("command?pin=4321&command=set_chronometer&value=10:00");
                get("command?pin=4321&command=set_chronometer&value=play");
                // The underscore in the team value comes back as a line break in the home name
                // box.
                Assert.Equal("REMOTE" + Environment.NewLine + "HOME", Ui(() => panel.tbNameHome.Text));
                Assert.Equal("1", Ui(() => panel.tbScoreGuest.Text));
                Assert.True(cG.bIsRunning);
                // The clock is set to 10:00 and then started, so after about a second it reads
                // 10:01. The wait allows up to 3000.
                Assert.True(WaitFor(() => Ui(() => panel.tbChronometer.Text) == "10:01", 3000));
                string status = get("status?pin=4321").Content.ReadAsStringAsync().Result;
                Assert.Contains("\"GuestScore\":\"1\"", status);
                Assert.Contains("\"StatusChronometer\":true", status);
                get("command?pin=4321&command=set_chronometer&value=pause");

                // A wrong PIN, or no PIN at all, gets 403, and the home name stays as it was, so a
                // refused command changes nothing.
                Assert.Equal(HttpStatusCode.Forbidden, get("command?pin=1111&command=set_home_team&value=NOT_ME").StatusCode);
                Assert.Equal(HttpStatusCode.Forbidden, get("status").StatusCode);
                Assert.Equal("REMOTE" + Environment.NewLine + "HOME", Ui(() => panel.tbNameHome.Text));

                get("command?pin=4321&command=click&value=ck");
                // The click command with the value ck switches the display type to CK and shows
                // the CK board form.
                Assert.Equal("CK", cG.sDisplayType);
                Assert.True(Ui(() => Field<Form>(cG.f_MAIN, "f_BoardCK").Visible));
            }
            finally
            {
                // The finally block switches back to the st display and turns the server off
                // through the same Save button.
                panel.RemoteSelectDisplayType("st");
                cG.f_MAIN.OpenRemote();
                Ui(() => Field<CheckBox>(settings, "chkOpen").Checked = false);
                Ui(() => All(settings).OfType<Button>().First(b => b.Text == "Save").PerformClick());
            }
        }

    }
}

/*
 * Drives the Info panel page by page and checks the written HTML, the HTML board's source and its
 * visibility; sponsors, web pages, pictures and the Sp strip are checked through their own forms
 * and settings. The constructor opens menu 02 before each test and Dispose returns to the match
 * view after it. Each test therefore starts from the Info panel and leaves the scoreboard in
 * front.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using handBoard7.forms;
using Microsoft.Web.WebView2.WinForms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// The Info panel's pages on the St board, the sponsors, and the Sp board's strip.
    /// </summary>
    [Collection("app")]
    public class InfoTests : IDisposable
    {
        private readonly frmCInfo info = Field<frmCInfo>(cG.f_MAIN, "f_CInfo");
        private readonly Form html = Field<Form>(cG.f_MAIN, "f_BoardHtml");
        /// <summary>
        /// This is a property rather than a field, so each use reads the view again after a button
        /// may have changed its source.
        /// </summary>
        private WebView2 HtmlView => Field<WebView2>(html, "wvHtml");

        public InfoTests()
        {
            // xUnit builds a fresh instance for every Fact, so this click happens before each
            // test.
            Click(cG.f_MAIN, "btnMenu02_Click", "btnMenu02");
        }

        public void Dispose()
        {
            cG.f_MAIN.MatchClick();
        }

        /// <summary>The Info menu's button, then the page's buttons named, in turn.</summary>
        private void Press(string menu, params string[] buttons)
        {
            Ui(() => Field<FlowLayoutPanel>(info, "pMenu").Controls.OfType<Button>().First(b => b.Text == menu).PerformClick());
            // Page buttons are searched through All on pContent rather than its direct Controls,
            // so buttons nested deeper are found too. With no button names given, as in
            // Press("Hide") or Press("Sponsors"), only the menu button is clicked.
            foreach (string b in buttons) Ui(() => All(Field<Panel>(info, "pContent")).OfType<Button>().First(x => x.Text == b).PerformClick());
        }


        /// <summary>
        /// Shown passes only when all three hold: the page file holds the text, the HTML board's
        /// source path ends with the page name, and the board is visible.
        /// </summary>
        private void Shown(string page, string text)
        {
            Assert.Contains(text, File.ReadAllText("common/vizrt/current/" + page + ".html"));
            Assert.EndsWith(page + ".html", HtmlView.Source.AbsolutePath);
            Assert.True(Ui(() => html.Visible));
        }

        [Fact]
        public void HomeTeamListAndGuestTeamSlide()
        {
            // The side radio button decides whose players are written, so the home list must
            // contain the home keeper and the guest slide the guest wing.
            Ui(() => Field<RadioButton>(info, "rbHome").Checked = true);
            Press("Teams", "Team List");
            Shown("TeamList", "Home Keeper");
            Ui(() => Field<RadioButton>(info, "rbGuest").Checked = true);
            Press("Teams", "Team Slide");
            Shown("TeamSlide", "Guest Wing");
        }

        [Fact]
        public void Referees()
        {
            Press("Teams", "Referees");
            Shown("Referee", "First Referee");
        }

        [Fact]
        public void AnnouncementInTwoStyles()
        {
            // The two styles write different markup: "Standart" wraps the text in the txt_infoText
            // span, "Gradient" emits the s-text symbol.
            Ui(() => { Field<TextBox>(info, "tbAnnounce").Text = "Half time"; Field<ComboBox>(info, "cmbStyle").SelectedItem = "Standart"; });
            Press("Announce", "Show");
            Shown("Announce", "<span id='txt_infoText'>Half time</span>");
            Ui(() => Field<ComboBox>(info, "cmbStyle").SelectedItem = "Gradient");
            Press("Announce", "Show");
            Shown("Announce", "<symbol id='s-text'>");
        }

        [Fact]
        public void BannerWithATwoMinuteCountdownStartedOnTheBoard()
        {
            // Mode index 0 with value "02:00" and start unchecked must produce initTimer('02:00',
            // false); pressing Start afterwards sends only startTimer() to the view.
            Ui(() => { Field<TextBox>(info, "tbBanner01").Text = "KICK OFF"; Field<ComboBox>(info, "cmbBannerMode").SelectedIndex = 0; Field<TextBox>(info, "tbBannerValue").Text = "02:00"; Field<CheckBox>(info, "chkBannerStart").Checked = false; });
            Press("Banner", "Show");
            Shown("Banner", "initTimer('02:00', false);");
            Assert.Contains("KICK OFF", File.ReadAllText("common/vizrt/current/Banner.html"));
            Press("Banner", "Start");
            Assert.Equal("startTimer();", HtmlView.LastScript);
        }

        [Fact]
        public void WebAddressOnTheBoardAnIncompleteOneBlankAndHideBringsTheScoreboardBack()
        {
            Ui(() => Field<TextBox>(info, "tbWeb").Text = "http://127.0.0.1/board");
            Press("Web Page", "Show");
            // An absolute address is shown unchanged on the HTML board.
            Assert.Equal("http://127.0.0.1/board", HtmlView.Source.ToString());
            Assert.True(Ui(() => html.Visible));
            foreach (string notAbsolute in new[] { "https://", "www.example.org" })
            {
                Ui(() => Field<TextBox>(info, "tbWeb").Text = notAbsolute);
                Press("Web Page", "Show");
                Assert.Equal("about:blank", HtmlView.Source.ToString());
            }
            // Hide must hide the HTML board and bring the main board f_Board back.
            Press("Hide");
            Assert.False(Ui(() => html.Visible));
            Assert.True(Ui(() => Field<Form>(cG.f_MAIN, "f_Board").Visible));
        }

        [Fact]
        public void PicturesInTurn()
        {
            // The pictures differ in width, 10 and 20, so the drawn image's width tells which one
            // is on screen.
            string a = Path.Combine(Path.GetTempPath(), "hb7a.png"), b = Path.Combine(Path.GetTempPath(), "hb7b.png");
            using (var bmp = new Bitmap(10, 10)) { bmp.Save(a); }
            using (var bmp = new Bitmap(20, 10)) { bmp.Save(b); }
            // cG.iImageDuration is set to 1 so both pictures and the end of the show fall within
            // the 3000 ms waits.
            cG.iImageDuration = 1;
            ListBox list = Field<ListBox>(info, "lbPictures");
            Ui(() => { list.Items.Clear(); list.Items.AddRange(new object[] { a, b }); });
            Press("Pictures", "Show");
            var media = Field<frmBoardMedia>(cG.f_MAIN, "f_BoardMedia");
            Assert.True(WaitFor(() => Ui(() => media.Visible) && Drawn(media)?.Width == 10, 3000));
            Assert.True(WaitFor(() => Drawn(media)?.Width == 20, 3000), "the second picture follows");
            Assert.True(WaitFor(() => !Ui(() => media.Visible), 3000), "the show ends after the last");
        }

        [Fact]
        public void SponsorLogoChosenInTheSponsorsPanel()
        {
            Press("Sponsors");
            var sponsors = cG.f_MAIN.GetFrmSponsors();
            Assert.True(Ui(() => sponsors.Visible && sponsors.Parent == cG.f_MAIN.GetWorkArea()));
            string logo = Path.GetFullPath("common/images/Goal_256.png");
            // SetSponsor is non-public and is called by reflection; if it were renamed, GetMethod
            // would return null and this line would throw.
            Ui(() => sponsors.GetType().GetMethod("SetSponsor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sponsors, new object[] { logo }));
            // The chosen logo's full path must be stored under SETTINGS/BOARD/LogoSponsor in
            // start.xml.
            Assert.Equal(logo, cRun.ReadXML("start.xml", "SETTINGS", "BOARD", "LogoSponsor"));
            Assert.NotNull(Ui(() => Field<PictureBox>(sponsors, "picSponsor").BackgroundImage));
            Ui(() => sponsors.Hide());
        }

        [Fact]
        public void ScrollingTextReachesTheSponsorStrip()
        {
            var panel = Field<frmCPanel>(cG.f_MAIN, "f_CPanel");
            try
            {
                // Menu 04 opens the Sp panel only after the display type is "sp"; the finally
                // block restores "st" even when an assertion fails.
                panel.RemoteSelectDisplayType("sp");
                Click(cG.f_MAIN, "btnMenu04_Click", "btnMenu04");
                var sp = Field<frm_Sp>(cG.f_MAIN, "f_Sp");
                Assert.True(Ui(() => sp.Visible));
                Ui(() => { Field<RadioButton>(sp, "rbScroll").Checked = true; Field<TextBox>(sp, "tbText").Text = "Thanks to our sponsors"; });
                Ui(() => All(sp).OfType<Button>().First(x => x.Text == "Apply").PerformClick());
                Assert.Contains("Thanks to our sponsors", File.ReadAllText("common/vizrt/current/Sp_ScrollText.html"));
                // Choosing the scroll mode is saved as the Sp start mode "Scroll".
                Assert.Equal("Scroll", cRun.ReadXML("start.xml", "SETTINGS", "Sp", "Start"));
                Form board = Field<Form>(cG.f_MAIN, "f_Board");
                Assert.EndsWith("Sp_ScrollText.html", Field<WebView2>(board, "wvSp").Source.AbsolutePath);
                // The strip panel on the main board must take the configured height cG.iSpHeight.
                Assert.True(Ui(() => Field<Panel>(board, "pSp").Height == cG.iSpHeight));
            }
            finally
            {
                panel.RemoteSelectDisplayType("st");
            }
        }
    }
}

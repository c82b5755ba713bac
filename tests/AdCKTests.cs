/*
 * Drives the Ad and chroma-key display types through the running program's own forms. Each test
 * selects a type on the live control panel, opens its panel with btnMenu04, then presses a source
 * form's buttons (media playlist, camera stream, capture) or the banner editor's. The checks read
 * private fields by reflection (the area's IsOpen, the player's frame, timerPulse) and the pages
 * written under common/vizrt/current. The temp video and picture are rewritten for every test, and
 * Dispose puts the standard display back afterwards.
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
    /// The Ad and chroma-key panels' sources on their boards, and the Ad banners.
    /// </summary>
    [Collection("app")]
    public class AdCKTests : IDisposable
    {
        /// <summary>
        /// The panel instance mdiMain itself holds, so selecting a display type here changes the
        /// live program.
        /// </summary>
        private readonly frmCPanel panel = Field<frmCPanel>(cG.f_MAIN, "f_CPanel");
        private readonly string video = Path.Combine(Path.GetTempPath(), "hb7ad.y4m");
        private readonly string picture = Path.Combine(Path.GetTempPath(), "hb7ad.png");

        public AdCKTests()
        {
            // The video is written with the helper from MediaPlayerTests.
            MediaPlayerTests.WriteVideo(video, 10);
            // The picture is 30 pixels wide, which lets a later check tell it apart from the video
            // by Drawn(media).Width.
            using (var bmp = new Bitmap(30, 20)) bmp.Save(picture);
        }

        public void Dispose()
        {
            // Runs after every test, failed ones too, so the next test starts on the standard
            // board.
            panel.RemoteSelectDisplayType("st");
            cG.f_MAIN.MatchClick();
        }

        /// <summary>The display type's panel, opened from menu "05", and one of its sources.</summary>
        private Form OpenSource(string type, string source)
        {
            // The panel takes the lower-case name ("ad", "ck"), while the field lookups below go
            // by "Ad".
            panel.RemoteSelectDisplayType(type.ToLower());
            Click(cG.f_MAIN, "btnMenu04_Click", "btnMenu04");
            Form host = Field<Form>(cG.f_MAIN, type == "Ad" ? "f_Ad" : "f_CK");
            // The three sources sit on different buttons per type. Array.IndexOf maps the source
            // to 0, 1 or 2: "Camera" gives 1, which is btnMenu01 for Ad and btnMenu02 for CK. An
            // unknown source gives -1, and the indexing throws.
            string[] buttons = type == "Ad" ? new[] { "btnMenu00", "btnMenu01", "btnMenu02" } : new[] { "btnMenu01", "btnMenu02", "btnMenu03" };
            Click(host, "Menu_Select", buttons[Array.IndexOf(new[] { "Media", "Camera", "Capture" }, source)]);
            return Field<Form>(host, source == "Media" ? "f_Media" : source == "Camera" ? "f_Camera" : "f_Capture");
        }

        /// <summary>
        /// The pulse timer that makes the menu blink, read on the UI thread.
        /// </summary>
        private static bool Blinking => Ui(() => Field<Timer>(cG.f_MAIN, "timerPulse").Enabled);

        /// <summary>
        /// The area's type is reached only by reflection; a null area counts as closed.
        /// </summary>
        private static bool Open(Form source) => Field<object>(source, "area") is object area && (bool)area.GetType().GetProperty("IsOpen").GetValue(area);

        /// <summary>
        /// Takes the first button with exactly this text anywhere in the form; First throws if
        /// there is none.
        /// </summary>
        private static void Press(Form form, string text) =>
            Ui(() => All(form).OfType<Button>().First(b => b.Text == text).PerformClick());


        [Fact]
        public void AdPlaylistOfTwoFilesPlaysOnTheMediaAreaWithTheMenuBlinking()
        {
            // A short picture duration lets the two-item list finish within the 4000 ms wait
            // below.
            cG.iImageDuration = 1;
            Form media = OpenSource("Ad", "Media");
            Ui(() => { var list = Field<ListBox>(media, "lbPlaylist"); list.Items.Clear(); list.Items.AddRange(new object[] { video, picture }); });
            Press(media, "Play All");
            // Playing a list sets iStartPlaylistAd to 1, and the end of the list sets it back to
            // 0.
            Assert.Equal(1, cG.iStartPlaylistAd);
            Assert.True(Blinking);
            Assert.True(Ui(() => Open(media)));
            Assert.True(WaitFor(() => Drawn(media)?.Width == 30, 5000), "the picture follows the video");
            Assert.True(WaitFor(() => cG.iStartPlaylistAd == 0 && !Blinking, 4000), "the list ends and the blinking stops");
        }

        [Theory]
        [InlineData("Ad")]
        [InlineData("CK")]
        public void MediaThenStreamThenCaptureEachStoppingTheOneBefore(string type)
        {
            // A long duration keeps the picture playing, so the camera has something to stop.
            cG.iImageDuration = 60;
            Form media = OpenSource(type, "Media");
            Ui(() => { var list = Field<ListBox>(media, "lbPlaylist"); list.Items.Clear(); list.Items.Add(picture); });
            Press(media, "Play All");
            Assert.True(Ui(() => Open(media)));

            Form camera = OpenSource(type, "Camera");
            string snapshot = Path.Combine(Path.GetTempPath(), "cStream_snapshot.png");
            // A snapshot left by an earlier run must not pass the wait below.
            File.Delete(snapshot);
            Ui(() => Field<TextBox>(camera, "tbAddress").Text = new Uri(video).AbsoluteUri);
            Press(camera, "Start");
            Assert.True(WaitFor(() => File.Exists(snapshot), 5000), "the stream's pictures are taken for the board");
            // Starting the camera closes the media area and clears what its player drew.
            Assert.False(Ui(() => Open(media)));
            Assert.Null(Drawn(media));
            Assert.True(Ui(() => Open(camera)) && Field<bool>(Field<cStream>(camera, "stream"), "IsPlaying"));

            Form capture = OpenSource(type, "Capture");
            // Starting capture stops the camera, and only capture keeps the menu blinking.
            Press(capture, "Start");
            Assert.False(Ui(() => Open(camera)));
            Assert.False(Field<bool>(Field<cStream>(camera, "stream"), "IsPlaying"));
            Assert.True(Ui(() => Open(capture)));
            Assert.NotNull(Field<Bitmap>(capture, "frame"));
            Assert.True(Blinking);
            Press(capture, "Stop");
            Assert.False(Ui(() => Open(capture)));
            Assert.False(Blinking);
        }

        [Fact]
        public void BannerOneScrollsTextAndBannerTwoSlidesTwoPictures()
        {
            panel.RemoteSelectDisplayType("ad");
            Click(cG.f_MAIN, "btnMenu04_Click", "btnMenu04");
            Form ad = Field<Form>(cG.f_MAIN, "f_Ad");
            // btnMenu03 opens the banner editor, which holds both banner forms.
            Click(ad, "Menu_Select", "btnMenu03");
            Form banners = Field<Form>(ad, "f_Banner");
            Form one = Field<Form>(banners, "frmAdBanner01"), two = Field<Form>(banners, "frmAdBanner02");
            Click(banners, "Tab_Select", "btnMenu00");
            Ui(() => { Field<RadioButton>(one, "rbScroll").Checked = true; Field<TextBox>(one, "tbText").Text = "Buy tickets now"; });
            Press(one, "Apply");
            Click(banners, "Tab_Select", "btnMenu01");
            Ui(() => { Field<RadioButton>(two, "rbSlide").Checked = true; var l = Field<ListBox>(two, "lbFiles"); l.Items.Clear(); l.Items.AddRange(new object[] { picture, video }); });
            Press(two, "Apply");
            Assert.Contains("Buy tickets now", File.ReadAllText("common/vizrt/current/Ad01_ScrollText.html"));
            // Splitting on the slide class gives one more piece than there are slides, so 2 means
            // both files (picture and video) became slides.
            Assert.Equal(2, File.ReadAllText("common/vizrt/current/Ad02_SlideImg.html").Split(new[] { "class='slide'" }, StringSplitOptions.None).Length - 1);
            Form board = Field<Form>(cG.f_MAIN, "f_BoardAd");
            Assert.EndsWith("Ad01_ScrollText.html", Field<WebView2>(board, "wvTop").Source.AbsolutePath);
            Assert.EndsWith("Ad02_SlideImg.html", Field<WebView2>(board, "wvBtm").Source.AbsolutePath);
            // The chosen mode of banner two is stored in start.xml.
            Assert.Equal("Slide", cRun.ReadXML("start.xml", "SETTINGS", "Ad", "Banner02Start"));
        }

        [Fact]
        public void RemoteStartPlaysTheSavedPlaylistOnTheAdScreen()
        {
            Directory.CreateDirectory("common/playlists");
            // The remote command names the list without its .m3u extension.
            File.WriteAllLines("common/playlists/adtry.m3u", new[] { picture });
            cG.iImageDuration = 60;
            // The remote start switches the display type to Ad by itself.
            cG.f_MAIN.RemoteClick("start_playlist_ad_screen", "adtry");
            Form media = Field<Form>(Field<Form>(cG.f_MAIN, "f_Ad"), "f_Media");
            Assert.Equal("Ad", cG.sDisplayType);
            Assert.Equal(1, cG.iStartPlaylistAd);
            Assert.True(Ui(() => Open(media)));
            // Stopping the media resets the playlist flag.
            Ui(() => cG.f_MAIN.AdStopMedia());
            Assert.Equal(0, cG.iStartPlaylistAd);
        }
    }
}

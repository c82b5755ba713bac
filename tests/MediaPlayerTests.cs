/*
 * Tests the media player panel and the board's media window against files written for each test.
 * The constructor writes two raw videos and a red picture to a temp folder, shortens the picture
 * duration and opens the media player; Dispose returns to the match view. The drawn width (32 for
 * video, 40 for the picture) and the playlist's selected index show how far playback has gone. The
 * tests cover order, settings, a missing file, stop and remote start.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using handBoard7.forms;
using Xunit;
using static handBoard7.Tests.AppFixture;

namespace handBoard7.Tests
{
    /// <summary>
    /// The media player panel and the board's media window, with two short videos and a picture
    /// made for the try.
    /// </summary>
    [Collection("app")]
    public class MediaPlayerTests : IDisposable
    {
        private readonly frmCMediaPlayer player = Field<frmCMediaPlayer>(cG.f_MAIN, "f_CMediaPlayer");
        private readonly frmBoardMedia media = Field<frmBoardMedia>(cG.f_MAIN, "f_BoardMedia");
        private readonly string[] files;

        public MediaPlayerTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hb7media");
            Directory.CreateDirectory(dir);
            // The order is two videos and then the picture; the playlist tests rely on index 2
            // being the picture.
            files = new[] { Path.Combine(dir, "one.y4m"), Path.Combine(dir, "two.y4m"), Path.Combine(dir, "three.png") };
            WriteVideo(files[0], 10);
            WriteVideo(files[1], 8);
            using (var bmp = new Bitmap(40, 30)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red); bmp.Save(files[2]); }
            cG.iImageDuration = 1;
            cG.f_MAIN.MediaPlayerClick();
        }

        public void Dispose()
        {
            Ui(() => cG.f_MAIN.MatchClick());
        }

        /// <summary>A one-second raw video (YUV4MPEG2) of the given number of frames.</summary>
        internal static void WriteVideo(string file, int frames)
        {
            // YUV4MPEG2 with C420jpeg stores a full luma plane and two quarter-size chroma planes:
            // 32×24 gives 768 luma bytes plus 2×192 = 384 chroma bytes per frame.
            const int w = 32, h = 24;
            using (var f = File.Create(file))
            {
                // The rate is frames:1 for the same number of frames, so each file lasts one
                // second, e.g. 10 frames at 10 fps.
                byte[] header = System.Text.Encoding.ASCII.GetBytes($"YUV4MPEG2 W{w} H{h} F{frames}:1 Ip A1:1 C420jpeg\n");
                f.Write(header, 0, header.Length);
                for (int i = 0; i < frames; i++)
                {
                    byte[] tag = System.Text.Encoding.ASCII.GetBytes("FRAME\n");
                    f.Write(tag, 0, tag.Length);
                    // Luma steps by 10 per frame, giving 40, 50, … 130 for 10 frames; from frame
                    // 22 the byte cast would wrap past 255. Chroma 128 means no colour.
                    byte[] yuv = Enumerable.Repeat((byte)(40 + i * 10), w * h).Concat(Enumerable.Repeat((byte)128, w * h / 2)).ToArray();
                    f.Write(yuv, 0, yuv.Length);
                }
            }
        }

        private bool Showing => Ui(() => media.Visible);

        [Fact]
        public void PlaylistPlaysThroughInOrderWithPositionVolumeAndMode()
        {
            ListBox list = Field<ListBox>(player, "lbPlaylist");
            Ui(() => { list.Items.Clear(); list.Items.AddRange(files); });
            Click(player, "PlayAll", "lbPlaylist");
            Assert.True(WaitFor(() => Showing && Drawn(media) != null, 5000), "the first video is drawn");
            Assert.True(WaitFor(() => Ui(() => Field<Button>(cG.f_MAIN, "btnMenu05").Text).StartsWith("▶ "), 3000), "the position shows on menu 06");
            Ui(() => { Field<TrackBar>(player, "tbVolume").Value = 40; Field<ComboBox>(player, "cmbMode").SelectedItem = "Center"; });
            // Volume and mode set on the panel must reach the media window's player at once,
            // without restarting playback.
            Assert.Equal(40, Field<cPanelPlayer>(media, "player").Volume);
            Assert.Equal("Center", Field<cPanelPlayer>(media, "player").Mode);
            Assert.True(WaitFor(() => Ui(() => list.SelectedIndex) == 1, 5000), "the second video follows");
            Assert.True(WaitFor(() => Ui(() => list.SelectedIndex) == 2 && Drawn(media)?.Width == 40, 5000), "the picture is drawn");
            Assert.True(WaitFor(() => !Showing, 4000), "after the picture the list ends and the board shows again");
            // Playing from the panel leaves iStartPlaylist at 0; a remote start sets it to 1, as
            // checked at 402.
            Assert.Equal(0, cG.iStartPlaylist);
            // Reloading the start values proves that the volume and mode were saved, not only held
            // in memory.
            Program.LoadInitValues();
            Assert.Equal(40, cG.iMediaVolume);
            Assert.Equal("Center", cG.sMediaDisplayMode);
        }

        [Fact]
        public void MissingFileInTheListIsPassedOver()
        {
            ListBox list = Field<ListBox>(player, "lbPlaylist");
            // The missing file sits between a video and the picture; reaching index 2 with a
            // 40-wide image shows it was passed over.
            Ui(() => { list.Items.Clear(); list.Items.AddRange(new[] { files[0], files[0] + ".missing.y4m", files[2] }); });
            Click(player, "PlayAll", "lbPlaylist");
            Assert.True(WaitFor(() => Ui(() => list.SelectedIndex) == 2 && Drawn(media)?.Width == 40, 6000), "the picture after the missing file is drawn");
            Ui(() => cG.f_MAIN.StopMedia());
        }

        [Fact]
        public void StopClearsTheMediaAndTheBoardShowsAgain()
        {
            ListBox list = Field<ListBox>(player, "lbPlaylist");
            Ui(() => { list.Items.Clear(); list.Items.Add(files[2]); list.SelectedIndex = 0; });
            // A 30-unit picture duration keeps the picture up, so the stop is tested while media
            // is still showing.
            cG.iImageDuration = 30;
            Click(player, "PlayItem", "lbPlaylist");
            Assert.True(WaitFor(() => Showing, 3000));
            Click(player, "StopAll", "lbPlaylist");
            // These are checked right after StopAll with no wait, so the window, its image and
            // iVideoPlayed must be cleared during the click.
            Assert.False(Showing);
            Assert.Null(Drawn(media));
            Assert.Equal(0, cG.iVideoPlayed);
        }

        [Fact]
        public void RemoteStartPlaysTheSavedPlaylistAndAnUnknownNameDoesNothing()
        {
            ListBox list = Field<ListBox>(player, "lbPlaylist");
            cG.iImageDuration = 30;
            Ui(() => { list.Items.Clear(); list.Items.Add(files[2]); Field<ComboBox>(player, "cmbName").Text = "try"; });
            // The list is saved as "try" and then cleared, so only the remote start can put
            // files[2] back into the list.
            Click(player, "SaveList", "lbPlaylist");
            Ui(() => list.Items.Clear());
            cG.f_MAIN.RemoteClick("start_playlist", "no such list");
            Assert.False(Showing);
            cG.f_MAIN.RemoteClick("start_playlist", "try");
            Assert.True(WaitFor(() => Showing, 3000));
            Assert.Equal(1, cG.iStartPlaylist);
            Assert.Equal(files[2], Ui(() => list.Items[0].ToString()));
            Ui(() => cG.f_MAIN.StopMedia());
        }
    }
}

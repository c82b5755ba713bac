using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace handBoard7.forms
{
    /// <summary>
    /// The media window over the board: a video plays through LibVLC, whose frames come back to
    /// this window and are drawn in the display mode chosen (cStream's drawing); a picture stays
    /// cG.iImageDuration seconds. At the end of an item the player's next item is asked for.
    /// </summary>
    public class frmBoardMedia : frmBoardWindow
    {
        private static readonly string[] PICTURES = { ".png", ".jpg", ".jpeg", ".bmp", ".gif" };
        private readonly Panel pMedia = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black };
        private readonly Timer timerPicture = new Timer();
        private LibVLC libVLC;
        private MediaPlayer player;
        private Bitmap frame;
        private readonly object frameLock = new object();
        private IntPtr buffer = IntPtr.Zero;
        private int iFrameWidth, iFrameHeight;
        private int iVolume;
        private string sMode = "Stretch";

        // LibVLC calls these from its own threads; the fields keep the delegates alive.
        private MediaPlayer.LibVLCVideoFormatCb formatCb;
        private MediaPlayer.LibVLCVideoCleanupCb cleanupCb;
        private MediaPlayer.LibVLCVideoLockCb lockCb;
        private MediaPlayer.LibVLCVideoUnlockCb unlockCb;
        private MediaPlayer.LibVLCVideoDisplayCb displayCb;

        public frmBoardMedia()
        {
            TopMost = true;
            Controls.Add(pMedia);
            pMedia.Paint += (s, e) =>
            {
                lock (frameLock)
                {
                    if (frame != null) cStream.DrawBitmap(e.Graphics, frame, pMedia.ClientRectangle, sMode);
                }
            };
            timerPicture.Tick += (s, e) =>
            {
                timerPicture.Stop();
                cG.f_MAIN.PlayerPlaylistNext();
            };
        }

        public void PlayMedia(string sPath)
        {
            OnUi(() =>
            {
                Stop();
                AdjustFormSizeAndPosition();
                Show();
                BringToFront();
                if (PICTURES.Contains(Path.GetExtension(sPath).ToLowerInvariant()))
                {
                    SetFrame(cRun.GetImage(sPath) as Bitmap);
                    timerPicture.Interval = Math.Max(1, cG.iImageDuration) * 1000;
                    timerPicture.Start();
                    return;
                }
                EnsurePlayer();
                using (var media = new Media(libVLC, sPath, FromType.FromPath)) player.Play(media);
                player.Volume = iVolume;
            });
        }

        /// <summary>
        /// Stops what plays and hides the window, so the board shows again; harmless when idle.
        /// </summary>
        public void StopMedia()
        {
            OnUi(() =>
            {
                Stop();
                Hide();
            });
        }

        private void Stop()
        {
            timerPicture.Stop();
            if (player != null && player.IsPlaying) player.Stop();
            SetFrame(null);
        }

        public string CurrentVideoPosition()
        {
            return TimeSpan.FromMilliseconds(Math.Max(0, player?.Time ?? 0)).ToString(@"hh\:mm\:ss");
        }

        public void VolumeIO(int iVol)
        {
            iVolume = iVol;
            if (player != null) player.Volume = iVol;
        }

        public void ModeDisplay(string sDisplayMode)
        {
            sMode = sDisplayMode;
            OnUi(pMedia.Invalidate);
        }

        private void SetFrame(Bitmap bmp)
        {
            lock (frameLock)
            {
                frame?.Dispose();
                frame = bmp;
            }
            pMedia.Invalidate();
        }

        private void EnsurePlayer()
        {
            if (player != null) return;
            Core.Initialize();
            libVLC = new LibVLC("--no-video-title-show");
            player = new MediaPlayer(libVLC);
            formatCb = VideoFormat;
            cleanupCb = (ref IntPtr opaque) => { };
            lockCb = (opaque, planes) => { Marshal.WriteIntPtr(planes, buffer); return IntPtr.Zero; };
            unlockCb = (opaque, picture, planes) => { };
            displayCb = (opaque, picture) =>
            {
                var bmp = new Bitmap(iFrameWidth, iFrameHeight, PixelFormat.Format32bppRgb);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, iFrameWidth, iFrameHeight), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                byte[] row = new byte[iFrameWidth * 4];
                for (int y = 0; y < iFrameHeight; y++)
                {
                    Marshal.Copy(buffer + y * iFrameWidth * 4, row, 0, row.Length);
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
                bmp.UnlockBits(data);
                OnUi(() => SetFrame(bmp));
            };
            player.SetVideoFormatCallbacks(formatCb, cleanupCb);
            player.SetVideoCallbacks(lockCb, unlockCb, displayCb);
            player.EndReached += (s, e) => OnUi(() => cG.f_MAIN.PlayerPlaylistNext());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && player != null)
            {
                player.Stop();
                player.Dispose();
                libVLC.Dispose();
                player = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// LibVLC tells the video's size; frames are asked for as 32-bit RGB of that size.
        /// </summary>
        private uint VideoFormat(ref IntPtr opaque, IntPtr chroma, ref uint width, ref uint height, ref uint pitches, ref uint lines)
        {
            Marshal.Copy(System.Text.Encoding.ASCII.GetBytes("RV32"), 0, chroma, 4);
            iFrameWidth = (int)width;
            iFrameHeight = (int)height;
            pitches = width * 4;
            lines = height;
            if (buffer != IntPtr.Zero) Marshal.FreeHGlobal(buffer);
            buffer = Marshal.AllocHGlobal((int)(pitches * lines));
            return 1;
        }
    }
}

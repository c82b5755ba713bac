/*
 * Shows a picture or a LibVLC video in a panel and calls onEnd when the item finishes. A picture
 * becomes the current frame at once and a UI timer ends it. For a video, VideoFormat sizes an
 * unmanaged buffer, lockCb points LibVLC at it, and displayCb copies each decoded frame into a new
 * Bitmap posted to the UI context. SetFrame swaps frames under frameLock, disposing the old one,
 * and the panel's Paint handler draws whatever frame is current.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace handBoard7
{
    /// <summary>
    /// Plays media into a panel: a video through LibVLC, whose frames come back here and are
    /// drawn in the display mode chosen (cStream's drawing); a picture is drawn and stays
    /// cG.iImageDuration seconds. At the end of an item, or when it cannot be played, onEnd runs
    /// on the panel's thread.
    /// </summary>
    public class cPanelPlayer : IDisposable
    {
        private static readonly string[] PICTURES = { ".png", ".jpg", ".jpeg", ".bmp", ".gif" };
        private readonly Panel panel;
        private readonly Action onEnd;
        /// <summary>
        /// Taken from the constructing thread; posts from LibVLC's threads run there, so building
        /// the player on the panel's thread puts SetFrame and onEnd on it.
        /// </summary>
        private readonly SynchronizationContext ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        private readonly System.Windows.Forms.Timer timerPicture = new System.Windows.Forms.Timer();
        private static LibVLC libVLC;
        private MediaPlayer player;
        private Bitmap frame;
        private readonly object frameLock = new object();
        /// <summary>
        /// Unmanaged frame memory sized by VideoFormat, written by LibVLC and read by displayCb.
        /// </summary>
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

        public cPanelPlayer(Panel panel, Action onEnd)
        {
            this.panel = panel;
            this.onEnd = onEnd;
            panel.Paint += (s, e) =>
            {
                // frameLock keeps the frame from being swapped or disposed while it is drawn.
                lock (frameLock)
                {
                    if (frame != null) cStream.DrawBitmap(e.Graphics, frame, panel.ClientRectangle, sMode);
                }
            };
            timerPicture.Tick += (s, e) =>
            {
                // Stopping first makes the timer one-shot, so onEnd runs once per picture.
                timerPicture.Stop();
                onEnd();
            };
        }

        public string Mode
        {
            get => sMode;
            set { sMode = value; panel.Invalidate(); }
        }

        public int Volume
        {
            get => iVolume;
            set { iVolume = value; if (player != null) player.Volume = value; }
        }

        /// <summary>
        /// A negative time or no player gives 0.
        /// </summary>
        public long Time => Math.Max(0, player?.Time ?? 0);

        public void Play(string sPath)
        {
            // Clears any running timer or video first, so two items never overlap.
            Stop();
            // Chosen by extension only; e.g. "clip.JPG" lowers to ".jpg" and is shown as a
            // picture, anything else goes to LibVLC.
            if (PICTURES.Contains(Path.GetExtension(sPath).ToLowerInvariant()))
            {
                // A missing file gives null, leaving the panel blank while the timer still ends
                // the item.
                SetFrame(cRun.GetImage(sPath) as Bitmap);
                // Durations under one second become one; e.g. 5 gives 5000 ms.
                timerPicture.Interval = Math.Max(1, cG.iImageDuration) * 1000;
                timerPicture.Start();
                return;
            }
            EnsurePlayer();
            using (var media = new Media(libVLC, sPath, FromType.FromPath)) player.Play(media);
            // Applied after each Play so the stored volume carries to the new item.
            player.Volume = iVolume;
        }

        /// <summary>
        /// Stops what plays and clears the panel; harmless when idle.
        /// </summary>
        public void Stop()
        {
            timerPicture.Stop();
            if (player != null && player.IsPlaying) player.Stop();
            SetFrame(null);
        }

        private void SetFrame(Bitmap bmp)
        {
            lock (frameLock)
            {
                frame?.Dispose();
                frame = bmp;
            }
            panel.Invalidate();
        }

        private void EnsurePlayer()
        {
            if (player != null) return;
            if (libVLC == null)
            {
                // One LibVLC serves every panel player for the life of the program.
                Core.Initialize();
                libVLC = new LibVLC("--no-video-title-show");
            }
            player = new MediaPlayer(libVLC);
            formatCb = VideoFormat;
            cleanupCb = (ref IntPtr opaque) => { };
            // Every frame is decoded into the same buffer.
            lockCb = (opaque, planes) => { Marshal.WriteIntPtr(planes, buffer); return IntPtr.Zero; };
            unlockCb = (opaque, picture, planes) => { };
            displayCb = (opaque, picture) =>
            {
                // A new bitmap per frame gives the posted frame its own pixels while LibVLC
                // refills buffer.
                var bmp = new Bitmap(iFrameWidth, iFrameHeight, PixelFormat.Format32bppRgb);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, iFrameWidth, iFrameHeight), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                byte[] row = new byte[iFrameWidth * 4];
                // Copied row by row because the bitmap's Stride need not equal width*4, while the
                // source pitch is exactly width*4.
                for (int y = 0; y < iFrameHeight; y++)
                {
                    Marshal.Copy(buffer + y * iFrameWidth * 4, row, 0, row.Length);
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
                bmp.UnlockBits(data);
                // If playback stopped before the post runs, the late frame is disposed instead of
                // redrawing a cleared panel.
                ui.Post(_ => { if (player != null && player.IsPlaying) SetFrame(bmp); else bmp.Dispose(); }, null);
            };
            player.SetVideoFormatCallbacks(formatCb, cleanupCb);
            player.SetVideoCallbacks(lockCb, unlockCb, displayCb);
            // End and error both go through the UI context, like the picture timer.
            player.EndReached += (s, e) => ui.Post(_ => onEnd(), null);
            player.EncounteredError += (s, e) => ui.Post(_ => onEnd(), null);
        }

        /// <summary>
        /// LibVLC tells the video's size; frames are asked for as 32-bit RGB of that size.
        /// </summary>
        private uint VideoFormat(ref IntPtr opaque, IntPtr chroma, ref uint width, ref uint height, ref uint pitches, ref uint lines)
        {
            // Asks for 32-bit RGB, matching Format32bppRgb in displayCb.
            Marshal.Copy(System.Text.Encoding.ASCII.GetBytes("RV32"), 0, chroma, 4);
            iFrameWidth = (int)width;
            iFrameHeight = (int)height;
            pitches = width * 4;
            lines = height;
            // A new size replaces the buffer; e.g. 1280x720 gives pitch 5120 and 3,686,400 bytes.
            if (buffer != IntPtr.Zero) Marshal.FreeHGlobal(buffer);
            buffer = Marshal.AllocHGlobal((int)(pitches * lines));
            // Tells LibVLC one picture buffer is in use.
            return 1;
        }

        public void Dispose()
        {
            Stop();
            // The static LibVLC stays for other players; only this MediaPlayer is released.
            player?.Dispose();
            player = null;
        }
    }
}

/*
 * Provides a countdown timer and a LibVLC video stream painted onto a WinForms panel. PenaltyTimer
 * has no thread of its own: it moves its count forward only when GetRemainingSeconds is called.
 * cStream plays a URL through a MediaPlayer. A thread-pool timer then saves a snapshot to a temp
 * PNG over and over, loads it, and paints it on the panel in the chosen layout mode. When an error
 * occurs or the stream ends, a restart is scheduled for 5 seconds later, and that restart calls
 * Start again with the stored settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace handBoard7
{
    internal class PenaltyTimer : IDisposable
    {
        private int startSeconds = 0;
        private int elapsedSeconds = 0;
        /// <summary>
        /// The last whole-second point already added to elapsedSeconds; it is null after Stop.
        /// </summary>
        private DateTime? lastTick = null;
        public bool IsRunning => isRunning;
        private bool isRunning = false;
        private bool disposed = false;

        public PenaltyTimer()
        {
        }

        /// <summary>
        /// Negative values become 0, and a start of 0 leaves the timer not running, so
        /// GetRemainingSeconds then returns 0.
        /// </summary>
        public void Start(int seconds)
        {
            if (disposed) throw new ObjectDisposedException(nameof(PenaltyTimer));
            if (seconds < 0) seconds = 0;
            startSeconds = seconds;
            elapsedSeconds = 0;
            lastTick = DateTime.Now;
            isRunning = (startSeconds > 0);
        }

        public void Stop()
        {
            if (disposed) return; // Avoid modifying after dispose
            isRunning = false;
            lastTick = null;
            startSeconds = 0;
            elapsedSeconds = 0;
        }

        /// <summary>
        /// Adds only whole seconds passed since lastTick. Example: after Start(120), a call 2.7 s
        /// later adds 2 to elapsed, moves lastTick by 2 s and returns 118.
        /// </summary>
        public int GetRemainingSeconds()
        {
            if (disposed) throw new ObjectDisposedException(nameof(PenaltyTimer));

            // When not running this is 0 both after Stop, which zeroes both fields, and after
            // Start(0).
            if (!isRunning)
                return (startSeconds - elapsedSeconds);

            // Calculate elapsed since last tick
            if (lastTick.HasValue)
            {
                var now = DateTime.Now;
                int newElapsed = (int)(now - lastTick.Value).TotalSeconds;
                if (newElapsed > 0)
                {
                    elapsedSeconds += newElapsed;
                    // lastTick moves by the counted seconds rather than to now, so the leftover
                    // 0.7 s in the example above carries into the next call and is not lost.
                    lastTick = lastTick.Value.AddSeconds(newElapsed);
                }
            }
            else
            {
                lastTick = DateTime.Now;
            }

            int secsLeft = startSeconds - elapsedSeconds;
            // Reaching zero calls Stop, which resets the fields, so later calls keep returning 0
            // and IsRunning turns false.
            if (secsLeft <= 0)
            {
                Stop();
                return 0;
            }
            return secsLeft;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Once disposed, Start and GetRemainingSeconds throw, while Stop simply returns.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // no managed objects to dispose yet, 
                    // but this is the standard pattern
                }

                disposed = true;
            }
        }

        ~PenaltyTimer()
        {
            Dispose(false);
        }
    }

    public class cStream : IDisposable
    {
        private LibVLC _libVLC;
        private MediaPlayer _mediaPlayer;
        private Panel _panel;
        private string _drawMode;

        private System.Threading.Timer _drawTimer;
        private readonly object _drawLock = new object();
        private System.Threading.Timer _reconnectTimer;

        /// <summary>
        /// Every instance uses this same file name in the temp folder, and each draw pass
        /// overwrites it.
        /// </summary>
        private string _snapshotPath;
        private string _currentStreamUrl;
        private int _currentFps;

        /// <summary>
        /// IsPlaying is cleared by Stop before the timers are disposed, so a draw pass already
        /// running returns early.
        /// </summary>
        private bool IsDisposed = false;
        private bool IsPlaying = false;

        public cStream()
        {
            Core.Initialize(); // Initialize LibVLC libraries
            _libVLC = new LibVLC();
            _mediaPlayer = new MediaPlayer(_libVLC);

            _snapshotPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cStream_snapshot.png");

            // Both the error event and the end-of-stream event lead to TriggerReconnect, so a
            // stream that simply ends is restarted as well.
            _mediaPlayer.EncounteredError += (s, e) =>
            {
                Console.WriteLine("[ERROR] Stream encountered an error.");
                TriggerReconnect();
            };

            _mediaPlayer.EndReached += (s, e) =>
            {
                Console.WriteLine("[INFO] Stream ended.");
                TriggerReconnect();
            };
        }

        /// <summary>
        /// Calls with a blank URL, or after disposal, do nothing. Calling Stop first disposes the
        /// old draw timer so only one runs. The stored URL, panel, mode and fps are what a
        /// reconnect reuses.
        /// </summary>
        public void Start(string streamUrl, Panel panel, string mode, int fps = 25)
        {
            if (IsDisposed || string.IsNullOrWhiteSpace(streamUrl)) return;

            Stop(); // Stop previous stream

            _currentStreamUrl = streamUrl;
            _panel = panel;
            _drawMode = mode;
            _currentFps = fps;

            // The player keeps its own hold on the media, so this one is released after Play.
            using (var media = new Media(_libVLC, streamUrl, FromType.FromLocation)) _mediaPlayer.Play(media);
            IsPlaying = true;

            // The callback runs on a thread-pool thread. Due time 0 draws at once, and 25 fps
            // gives a period of 40 ms. A tick that comes while the last pass still uses the
            // snapshot file is skipped.
            _drawTimer = new System.Threading.Timer(_ =>
            {
                // A tick that cannot take the lock returns at once instead of waiting, so passes
                // never queue up behind each other.
                if (!System.Threading.Monitor.TryEnter(_drawLock)) return;
                try
                {
                    if (!IsPlaying || _panel == null || !_mediaPlayer.IsPlaying) return;

                    _mediaPlayer.TakeSnapshot(0, _snapshotPath, 0, 0);

                    // The file may not exist yet if no snapshot has been written so far.
                    if (System.IO.File.Exists(_snapshotPath))
                    {
                        // Both the bitmap and the Graphics are disposed at the end of the pass,
                        // which releases the file before the next snapshot overwrites it.
                        using (var img = new Bitmap(_snapshotPath))
                        using (var g = _panel.CreateGraphics())
                        {
                            DrawBitmap(g, img, _panel.ClientRectangle, _drawMode);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("[ERROR] Snapshot draw failed: " + ex.Message);
                }
                finally
                {
                    System.Threading.Monitor.Exit(_drawLock);
                }
            }, null, 0, (int)(1000 / fps));
        }

        /// <summary>
        /// Disposing _reconnectTimer here also cancels any reconnect that is still pending. The
        /// URL, panel and mode are kept for a later restart.
        /// </summary>
        public void Stop()
        {
            if (IsDisposed) return;

            try
            {
                IsPlaying = false;

                _drawTimer?.Dispose();
                _drawTimer = null;

                _reconnectTimer?.Dispose();
                _reconnectTimer = null;

                if (_mediaPlayer != null && _mediaPlayer.IsPlaying)
                {
                    _mediaPlayer.Stop();
                    Console.WriteLine("[INFO] Stream stopped.");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("[ERROR] Exception in Stop: " + ex.Message);
            }
        }

        /// <summary>
        /// Any pending reconnect is replaced. The period of -1 makes the timer fire once, 5000 ms
        /// later.
        /// </summary>
        private void TriggerReconnect()
        {
            if (IsDisposed || string.IsNullOrEmpty(_currentStreamUrl)) return;

            Console.WriteLine("[INFO] Trying to reconnect in 5 seconds...");
            _reconnectTimer?.Dispose();
            _reconnectTimer = new System.Threading.Timer(_ =>
            {
                if (IsDisposed) return;
                Console.WriteLine("[INFO] Reconnecting...");
                // Start runs Stop, which disposes this one-shot timer from inside its own
                // callback; it has no further ticks.
                Start(_currentStreamUrl, _panel, _drawMode, _currentFps);
            }, null, 5000, -1);
        }

        /// <summary>
        /// Mode names must match exactly; any other string, including null, stretches the image
        /// over the whole target.
        /// </summary>
        internal static void DrawBitmap(Graphics g, Bitmap image, Rectangle targetBounds, string mode)
        {
            switch (mode)
            {
                case "Center": DrawCentered(g, image, targetBounds); break;
                case "CoverCenter": DrawCoverCenter(g, image, targetBounds); break;
                case "Original": DrawOriginal(g, image, targetBounds); break;
                case "Zoom":
                case "ZoomCenter": DrawZoom(g, image, targetBounds, mode == "ZoomCenter"); break;
                case "SizeToFit":
                case "SizeToFitCenter": DrawSizeToFit(g, image, targetBounds, mode == "SizeToFitCenter"); break;
                default: g.DrawImage(image, targetBounds); break; // Stretch
            }
        }

        private static void DrawCentered(Graphics g, Bitmap image, Rectangle bounds)
        {
            // There is no scaling, so an image larger than the panel gets negative offsets and is
            // cropped evenly. Example: a 1000-wide image in an 800-wide panel gets x = -100.
            int x = (bounds.Width - image.Width) / 2;
            int y = (bounds.Height - image.Height) / 2;
            g.DrawImage(image, x, y, image.Width, image.Height);
        }

        private static void DrawCoverCenter(Graphics g, Bitmap image, Rectangle bounds)
        {
            // The larger scale fills the panel and crops the overflow. Example: 1920x1080 into
            // 800x600 gives scales 0.4167 and 0.5556; 0.5556 is used, the size is 1066x600 and x =
            // -133.
            float scale = Math.Max((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
            int scaledW = (int)(image.Width * scale);
            int scaledH = (int)(image.Height * scale);
            int x = (bounds.Width - scaledW) / 2;
            int y = (bounds.Height - scaledH) / 2;
            g.DrawImage(image, x, y, scaledW, scaledH);
        }

        private static void DrawOriginal(Graphics g, Bitmap image, Rectangle bounds)
        {
            g.DrawImage(image, 0, 0, image.Width, image.Height);
        }

        private static void DrawZoom(Graphics g, Bitmap image, Rectangle bounds, bool center)
        {
            // The smaller scale fits the whole image inside the panel. In the same example, 0.4167
            // gives 800x450, with y = 75 when centered and 0 otherwise.
            float scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
            int scaledW = (int)(image.Width * scale);
            int scaledH = (int)(image.Height * scale);
            int x = center ? (bounds.Width - scaledW) / 2 : 0;
            int y = center ? (bounds.Height - scaledH) / 2 : 0;
            g.DrawImage(image, x, y, scaledW, scaledH);
        }

        private static void DrawSizeToFit(Graphics g, Bitmap image, Rectangle bounds, bool center)
        {
            // Computes the same fit-inside scale and offsets as DrawZoom.
            float scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
            int scaledW = (int)(image.Width * scale);
            int scaledH = (int)(image.Height * scale);
            int x = center ? (bounds.Width - scaledW) / 2 : 0;
            int y = center ? (bounds.Height - scaledH) / 2 : 0;
            g.DrawImage(image, x, y, scaledW, scaledH);
        }

        /// <summary>
        /// Stop runs before the player and LibVLC are disposed, so no timer callback is left to use
        /// them. IsDisposed is set last, because Stop returns early once it is true.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed) return;
            Stop();
            _mediaPlayer?.Dispose();
            _libVLC?.Dispose();
            IsDisposed = true;
            Console.WriteLine("[INFO] Resources disposed.");
        }

        ~cStream()
        {
            Dispose();
        }
    }
}

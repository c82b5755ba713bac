/*
 * Captures a fixed screen rectangle on a background thread and sends each capture through an NDI
 * sender named at construction. Start launches the loop and Stop clears the volatile flag and
 * waits for the thread. The loop also measures the frame rate it reaches, which GetCurrentFps
 * reads under fpsLock.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;

namespace handBoard7
{
    /// <summary>
    /// Sends the board's screen rectangle as a named NDI source: a background loop copies the
    /// rectangle at the given frame rate into a BGRA buffer and hands it to the NDI sender.
    /// </summary>
    public class cNDISender : IDisposable
    {
        private readonly string sName;
        private readonly Rectangle rect;
        private readonly int iFps;
        private Thread thread;
        private volatile bool bRun;
        private double dFps;
        private readonly object fpsLock = new object();

        public bool IsRunning { get; private set; }

        public cNDISender(string name, int left, int top, int width, int height, int fps, bool useGPU)
        {
            sName = name;
            // Width and height are kept at 1 or more so the bitmap and buffer are never empty.
            rect = new Rectangle(left, top, Math.Max(1, width), Math.Max(1, height));
            // At least 1 keeps the 1000 / iFps frame step from dividing by zero.
            iFps = Math.Max(1, fps);
        }

        public void Start()
        {
            if (IsRunning) return;
            IsRunning = bRun = true;
            thread = new Thread(Loop) { IsBackground = true, Name = "NDI " + sName };
            thread.Start();
        }

        public void Stop()
        {
            bRun = false;
            // Join waits up to two seconds for the loop to see bRun false and leave its using
            // blocks, which dispose the sender and bitmap.
            thread?.Join(2000);
            thread = null;
            IsRunning = false;
        }

        public double GetCurrentFps()
        {
            lock (fpsLock) return dFps;
        }

        private void Loop()
        {
            try
            {
                using (var sender = new NewTek.NDI.Sender(sName))
                using (var bmp = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb))
                using (var g = Graphics.FromImage(bmp))
                {
                    // Four bytes per pixel; e.g. 1920x1080 gives 8,294,400 bytes.
                    byte[] buffer = new byte[rect.Width * rect.Height * 4];
                    var clock = System.Diagnostics.Stopwatch.StartNew();
                    int frames = 0;
                    long next = 0, window = 0;
                    while (bRun)
                    {
                        // A failed capture is ignored and the bitmap's previous contents go out
                        // again.
                        try { g.CopyFromScreen(rect.Location, Point.Empty, rect.Size); } catch (Exception) { }
                        BitmapData data = bmp.LockBits(new Rectangle(Point.Empty, rect.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                        Marshal.Copy(data.Scan0, buffer, 0, buffer.Length);
                        bmp.UnlockBits(data);
                        sender.SendVideo(buffer, rect.Width, rect.Height, iFps);
                        frames++;
                        if (clock.ElapsedMilliseconds - window >= 1000)
                        {
                            // Rate over a window of at least one second; e.g. 31 frames in 1024 ms
                            // gives about 30.3.
                            lock (fpsLock) dFps = frames * 1000.0 / (clock.ElapsedMilliseconds - window);
                            frames = 0;
                            window = clock.ElapsedMilliseconds;
                        }
                        // next is an absolute schedule, so a slow frame shortens the next wait
                        // instead of delaying every later one; at 30 fps the step is 33 ms by
                        // integer division.
                        next += 1000 / iFps;
                        int wait = (int)(next - clock.ElapsedMilliseconds);
                        if (wait > 0) Thread.Sleep(wait);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("NDI: " + ex.Message);
            }
        }

        public void Dispose()
        {
            if (IsRunning) Stop();
        }
    }
}

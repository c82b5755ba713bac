using System;

namespace handBoard7
{
    /// <summary>
    /// The match clock: it continues from the "m:ss" text it is started with (minutes may pass
    /// 59), freezes on Stop and returns to zero on Reset.
    /// </summary>
    public class Stopwatch
    {
        private readonly System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        private int iOffset;

        public int ElapsedSeconds => iOffset + (int)sw.Elapsed.TotalSeconds;

        public void Start(string sFrom)
        {
            string[] parts = (sFrom ?? string.Empty).Split(':');
            iOffset = parts.Length == 2 && int.TryParse(parts[0], out int m) && int.TryParse(parts[1], out int s) ? m * 60 + s : 0;
            sw.Restart();
        }

        public void Stop()
        {
            iOffset = ElapsedSeconds;
            sw.Reset();
        }

        public void Reset()
        {
            sw.Reset();
            iOffset = 0;
        }
    }
}

// Stand-in for the NDI runtime (NDIlib send_create / send_video / send_destroy). NDI's network
// sources, encoding and transport do not run here: this sender takes each frame and drops it,
// counting what it was handed.
using System;

namespace NewTek.NDI
{
    public class Sender : IDisposable
    {
        public string Name { get; }
        public long FramesSent { get; private set; }

        public Sender(string name) { Name = name; }

        public void SendVideo(byte[] bgra, int width, int height, int fps) { FramesSent++; }

        public void Dispose() { }
    }
}

// Stand-in for the NDI runtime (NDIlib send_create / send_video / send_destroy). NDI's network
// sources, encoding and transport do not run here: this sender takes each frame and drops it.
using System;

namespace NewTek.NDI
{
    public class Sender : IDisposable
    {
        public Sender(string name) { }

        public void SendVideo(byte[] bgra, int width, int height, int fps) { }

        public void Dispose() { }
    }
}

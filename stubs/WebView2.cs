// Stand-in for Microsoft.Web.WebView2 (WinForms control and Core). The real WebView2 is a browser
// engine, a renderer that does not run here and is not rebuilt: this control keeps the address it
// was given and the last script it was asked to run, paints both as plain text and runs nothing.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind { Deny, Allow, DenyCors }

    public class CoreWebView2
    {
        private readonly Microsoft.Web.WebView2.WinForms.WebView2 view;
        internal CoreWebView2(Microsoft.Web.WebView2.WinForms.WebView2 owner) { view = owner; }

        public void Navigate(string uri) { view.Source = new Uri(uri); }

        public void Stop() { }

        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind) { }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Uri source;

        public Microsoft.Web.WebView2.Core.CoreWebView2 CoreWebView2 { get; private set; }

        public Color DefaultBackgroundColor { get => BackColor; set => BackColor = value; }

        /// <summary>The last script handed to ExecuteScriptAsync; it is shown, not run.</summary>
        public string LastScript { get; private set; } = string.Empty;

        public Uri Source
        {
            get => source;
            set { source = value; Invalidate(); }
        }

        public WebView2()
        {
            BackColor = Color.Black;
            ForeColor = Color.Gainsboro;
        }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null) CoreWebView2 = new Microsoft.Web.WebView2.Core.CoreWebView2(this);
            return Task.CompletedTask;
        }

        public Task<string> ExecuteScriptAsync(string script)
        {
            LastScript = script ?? string.Empty;
            Invalidate();
            return Task.FromResult("null");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, (source?.ToString() ?? "") + Environment.NewLine + LastScript,
                Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}

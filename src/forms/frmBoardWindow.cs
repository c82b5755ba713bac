using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace handBoard7.forms
{
    /// <summary>
    /// What the board windows share: a borderless window on the board's rectangle (cG.iLeft,
    /// cG.iTop, cG.iWidth x cG.iHeight), calls that reach it on its UI thread from any thread, and
    /// pages and scripts for the web views each board holds in its own private fields.
    /// </summary>
    public class frmBoardWindow : Form
    {
        private readonly SynchronizationContext ui;
        private readonly int uiThread = Thread.CurrentThread.ManagedThreadId;

        public frmBoardWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            AdjustFormSizeAndPosition();
        }

        public void AdjustFormSizeAndPosition()
        {
            OnUi(() =>
            {
                Bounds = new Rectangle(cG.iLeft, cG.iTop, Math.Max(1, cG.iWidth), Math.Max(1, cG.iHeight));
                LayoutBoard();
            });
        }

        /// <summary>
        /// Places the board's areas in its client rectangle.
        /// </summary>
        protected virtual void LayoutBoard() { }

        public void HideDisplay()
        {
            OnUi(Hide);
        }

        /// <summary>
        /// Runs the action on the thread that created the board; from another thread it is
        /// posted there.
        /// </summary>
        protected void OnUi(Action action)
        {
            if (Thread.CurrentThread.ManagedThreadId == uiThread) action();
            else ui.Post(_ => { if (!IsDisposed) action(); }, null);
        }

        protected WebView2 NewView(Control parent)
        {
            WebView2 view = new WebView2 { Dock = DockStyle.Fill };
            parent.Controls.Add(view);
            view.EnsureCoreWebView2Async();
            return view;
        }

        protected static void Navigate(WebView2 view, string sUrl)
        {
            // No address, or one that is not absolute, shows the blank page.
            if (view.CoreWebView2 != null) view.CoreWebView2.Navigate(Uri.TryCreate(sUrl, UriKind.Absolute, out Uri uri) ? uri.AbsoluteUri : "about:blank");
        }

        /// <summary>
        /// Runs a script in the view's page; nothing happens before the view is ready.
        /// </summary>
        protected static void RunScript(WebView2 view, string script)
        {
            if (view?.CoreWebView2 != null) view.ExecuteScriptAsync(script);
        }
    }
}

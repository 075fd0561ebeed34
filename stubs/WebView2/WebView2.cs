// Stand-in for the WebView2 browser control (not the real package). It loads no page: setting
// Source reports a failed navigation, and scripts run nothing. Only the members SharpPicLumen
// calls are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private Uri? source;

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties? CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; } = Color.White;
        public double ZoomFactor { get; set; } = 1D;
        public CoreWebView2? CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs>? NavigationCompleted;
        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs>? WebMessageReceived;

        /// <summary>
        /// No page can be reached here, so every navigation fails. The result is posted to the UI
        /// thread, as the real control reports it only after the setter has returned.
        /// </summary>
        public Uri? Source
        {
            get => source;
            set
            {
                source = value;
                SynchronizationContext.Current!.Post(_ => NavigationCompleted?.Invoke(this,
                    new CoreWebView2NavigationCompletedEventArgs(false, CoreWebView2WebErrorStatus.CannotConnect)), null);
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment? environment)
        {
            CoreWebView2 ??= new CoreWebView2();
            return Task.CompletedTask;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

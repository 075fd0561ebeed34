// Stand-in for the WebView2 core types (not the real package): no browser runs, so scripts do
// nothing and messages come only from whoever stands for the page.
using System;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        /// <summary>Runs nothing and answers "null", the JSON of a script with no result.</summary>
        public Task<string> ExecuteScriptAsync(string javaScript) => Task.FromResult("null");
    }

    public class CoreWebView2Environment { }

    public class CoreWebView2CreationProperties { }

    public enum CoreWebView2WebErrorStatus { CannotConnect }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public CoreWebView2NavigationCompletedEventArgs(bool isSuccess, CoreWebView2WebErrorStatus webErrorStatus)
        {
            IsSuccess = isSuccess;
            WebErrorStatus = webErrorStatus;
        }

        public bool IsSuccess { get; }
        public CoreWebView2WebErrorStatus WebErrorStatus { get; }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private readonly string message;

        public CoreWebView2WebMessageReceivedEventArgs(string message) => this.message = message;

        public string TryGetWebMessageAsString() => message;
    }
}

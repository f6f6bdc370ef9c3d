/*
 * Wraps a WebView2 that fills the control and offers a navigation that waits for it to complete or
 * for a timeout, whichever comes first.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>Holds the tool's WebView2 and navigates it.</summary>
    public class BrowserControl : UserControl
    {
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

        public BrowserControl()
        {
            Controls.Add(WebView);
        }

        /// <summary>Navigates and waits for NavigationCompleted, up to the timeout.</summary>
        public async Task NavigateAndWaitAsync(string url, int timeoutMs)
        {
            // CoreWebView2 is used directly, so EnsureCoreWebView2Async must have run before this
            // is called.
            var completed = new TaskCompletionSource<bool>();
            // TrySetResult is used rather than SetResult, so a second NavigationCompleted does not
            // throw.
            EventHandler<CoreWebView2NavigationCompletedEventArgs> handler = (s, e) => completed.TrySetResult(e.IsSuccess);
            // The handler is subscribed before Navigate, so a completion raised during that call
            // is not missed.
            WebView.CoreWebView2.NavigationCompleted += handler;
            WebView.CoreWebView2.Navigate(url);
            // This returns on either task; a timeout raises no exception and the success flag is
            // not passed back.
            await Task.WhenAny(completed.Task, Task.Delay(timeoutMs));
            // Unsubscribing keeps later navigations from reaching this finished task source.
            WebView.CoreWebView2.NavigationCompleted -= handler;
        }
    }
}

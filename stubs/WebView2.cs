// Stand-in for the browser: Microsoft.Web.WebView2 (its control needs Microsoft Edge's runtime, which no Linux
// machine has) and WebView2.DevTools.Dom (not served here). Pages are loaded, queried and scripted for real with
// AngleSharp and AngleSharp.Js; only the members that the project calls are here.
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Js;
using AngleSharp.Scripting;
using Microsoft.Web.WebView2.Core;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2
    {
        private readonly IBrowsingContext _context = BrowsingContext.New(Configuration.Default.WithDefaultLoader().WithJs());

        internal IDocument Document { get; private set; }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        /// <summary>Loads the page (http and https through AngleSharp's loader, file: URLs from disk) and then raises NavigationCompleted.</summary>
        public async void Navigate(string uri)
        {
            var success = true;
            try
            {
                var url = new Uri(uri);
                Document = url.IsFile
                    ? await _context.OpenAsync(r => r.Content(File.ReadAllText(url.LocalPath)).Address(uri))
                    : await _context.OpenAsync(uri);
                // AngleSharp's DOM has no innerText: each element gets it from textContent, as a browser has it.
                _context.GetService<JsScriptingService>().GetOrCreateJint(Document)
                    .SetValue("innerTextOf", new Func<object, string>(node => ((INode)node).TextContent));
                Document.ExecuteScript("document.querySelectorAll('*').forEach(function(e){Object.defineProperty(e,'innerText',{get:function(){return innerTextOf(this)}})})");
            }
            catch (Exception)
            {
                Document = null;
                success = false;
            }
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = success });
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : System.Windows.Forms.Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new CoreWebView2();
            return Task.CompletedTask;
        }
    }
}

namespace WebView2.DevTools.Dom
{
    public static class DevToolsContextExtensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 webView)
        {
            return Task.FromResult(new WebView2DevToolsContext(webView));
        }
    }

    public class WebView2DevToolsContext
    {
        private readonly CoreWebView2 _webView;

        internal WebView2DevToolsContext(CoreWebView2 webView)
        {
            _webView = webView;
        }

        /// <summary>The first element of the loaded page that matches; an invalid selector throws, as in a browser.</summary>
        public Task<HtmlElement> QuerySelectorAsync(string selector)
        {
            var element = _webView.Document.QuerySelector(selector);
            return Task.FromResult(element == null ? null : new HtmlElement(element));
        }
    }

    public class HtmlElement
    {
        private readonly IElement _element;

        internal HtmlElement(IElement element)
        {
            _element = element;
        }

        public Task ScrollIntoViewIfNeededAsync()
        {
            return Task.CompletedTask;
        }

        public Task<string> GetInnerTextAsync()
        {
            return Task.FromResult(_element.TextContent);
        }

        public Task<string> GetAttributeAsync(string name)
        {
            return Task.FromResult(_element.GetAttribute(name));
        }

        /// <summary>Runs the function text in the page's script engine with the given elements as its arguments.</summary>
        public Task<T> EvaluateFunctionAsync<T>(string script, params HtmlElement[] args)
        {
            var all = _element.Owner.QuerySelectorAll("*").ToList();
            var list = string.Join(",", args.Select(a => "l[" + all.IndexOf(a._element) + "]"));
            var result = _element.Owner.ExecuteScript(
                "(function(){var l=document.querySelectorAll('*');var r=(" + script + ")(" + list + ");return r===undefined?null:r;})()");
            return Task.FromResult(result == null ? default(T) : (T)Convert.ChangeType(result, typeof(T)));
        }
    }
}

using System;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin.Shared
{
    public static class WebView2Helper
    {
        /// <summary>The first element that matches, or null; where safe, an invalid selector gives null too.</summary>
        public static async Task<HtmlElement> FindElementSafe(WebView2DevToolsContext context, string selector, bool safe)
        {
            try
            {
                return await context.QuerySelectorAsync(selector);
            }
            catch (Exception) when (safe)
            {
                return null;
            }
        }
    }
}

/*
 * Tests two helpers in isolation: phone formatting with area-code filtering over a table of cases,
 * and element lookup in a browser control that loads a temporary page.
 */
using Obsalin;
using Obsalin.Shared;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;
using Xunit;

public class RuleTests
{
    [Theory]
    [InlineData("(11) 98765-4321", "", "5511987654321")]
    [InlineData("55 11 98765-4321", "", "5511987654321")]
    [InlineData("(21) 3333-4444", "11|21", "552133334444")]
    [InlineData("(31) 3333-4444", "11|21", "")]
    public void FormatPhonePutsTheCountryCodeInFrontAndFiltersByInitials(string phone, string initials, string expected)
    {
        string format = Module1.SERT("죳", 1899153627) + "55" + Module1.SERT("ې", 1811154681) + " (##) #####-####";
        // With "" both numbers pass; with "11|21", "(21) 3333-4444" gains the 55 prefix as
        // 552133334444, while "(31)" gives "".
        string filter = initials.Replace("|", Module1.SERT("꼂", 622899001));

        Assert.Equal(expected, StringHelper.FormatPhone(phone, format, filter));
    }

    [Fact]
    public async Task FindElementSafeGivesNullForNoMatchAndForAnInvalidSelector()
    {
        // The browser control is built on the pump thread because WebView2 needs an STA thread
        // with a message loop.
        var browser = Ui.Run(() => new BrowserControl());
        await browser.WebView.EnsureCoreWebView2Async();
        await browser.NavigateAndWaitAsync(Ui.Page("find", "<p id='a'>x</p>"), 10000);
        var driver = await browser.WebView.CoreWebView2.CreateDevToolsContextAsync();

        Assert.NotNull(await WebView2Helper.FindElementSafe(driver, "#a", true));
        Assert.Null(await WebView2Helper.FindElementSafe(driver, "#b", true));
        // An empty selector is expected to give null rather than throw.
        Assert.Null(await WebView2Helper.FindElementSafe(driver, "", true));
    }
}

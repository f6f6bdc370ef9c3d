/*
 * Runs the tool window end to end through the real forms. Each test writes a session file, opens
 * the window from the menu on the shared message-loop thread, clicks its buttons and polls its
 * session until a log line or count shows the run has reached a point. It then checks the
 * in-memory session, the rewritten session file and the menu's label. Tests run one at a time
 * because they share one session file path and the process-wide list of open forms, and Dispose
 * closes every form between tests.
 */
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests : IDisposable
{
    /// <summary>
    /// The test writes this file before the window opens and reads it back afterwards to see what
    /// the tool saved.
    /// </summary>
    static readonly string SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", "ImovinaNet.json");
    static readonly string PageA = Ui.Page("a", "<h1 id='lblFichaImovel'>House A</h1><div id='show-phone' data-number='(11) 98765-4321'></div><a id='showPhone-Btn'><strong>Ana</strong></a>");
    /// <summary>
    /// Same heading as PageA and no phone element, so the run is expected to log it as a duplicate
    /// and keep no lead for it.
    /// </summary>
    static readonly string PageB = Ui.Page("b", "<h1 id='lblFichaImovel'>House A</h1>");
    /// <summary>
    /// Its area code 21 is outside the "11" filter, so its lead is expected to carry no phone.
    /// </summary>
    static readonly string PageC = Ui.Page("c", "<h1 id='lblFichaImovel'>Flat C</h1><div id='show-phone' data-number='(21) 3333-4444'></div><a id='showPhone-Btn'><strong>Caio</strong></a>");
    /// <summary>
    /// The run tests treat this log message as the sign that a whole run finished.
    /// </summary>
    const string Completed = "ImovinaNet has finished.";

    static AppSession NewSession(params string[] urls)
    {
        var config = new AppSettings
        {
            PhoneFormat = Module1.SERT("죳", 1899153627) + "55" + Module1.SERT("ې", 1811154681),
            FilterPhoneInitial = "11",
            IntervalDetailMin = 0,
            IntervalDetailMax = 0,
        };
        var session = new AppSession("ImovinaNet", "ImovinaNet", config);
        // Each URL also serves as the target's name.
        session.Targets.AddRange(urls.Select(url => new LeadTarget { Url = url, Name = url }));
        return session;
    }

    /// <summary>Saves the session where the tool window looks for it, then opens the window from the menu.</summary>
    static FrmImovinaNet OpenTool(AppSession session)
    {
        // WriteAllText throws when the folder does not exist, so the folder is created first.
        Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
        File.WriteAllText(SessionFile, JsonConvert.SerializeObject(session));
        // The menu is created inside Run so it lives on the pump thread, whose message loop keeps
        // it open after the lambda returns.
        Ui.Run(() =>
        {
            var menu = new FrmMenu();
            menu.Show();
            return Ui.Click(menu, "BtnImovinaNet");
        });
        // Single throws unless exactly one tool window is open, which relies on Dispose having
        // closed the previous test's forms.
        return Ui.Run(() => Application.OpenForms.OfType<FrmImovinaNet>().Single());
    }

    public void Dispose()
    {
        Ui.Run(() =>
        {
            // ToList copies the list first, because closing a form removes it from OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            return true;
        });
    }

    [Fact]
    public void MenuOpensToolWindowWithSavedSession()
    {
        var tool = OpenTool(NewSession(PageA));

        Assert.Equal(new[] { PageA }, Ui.Run(() => tool.Session.Targets.Select(t => t.Url).ToArray()));
    }

    [Fact]
    public void StartReadsEachTargetIntoLeads()
    {
        var tool = OpenTool(NewSession(PageA, PageB, PageC));

        Ui.Run(() => Ui.Click(tool, "BtnStart"));
        // Polls every 200 ms for up to 90 s and throws TimeoutException if the message never
        // appears.
        Ui.Until(() => tool.Session.Logs.Any(l => l.Message == Completed), 90);

        var leads = Ui.Run(() => tool.Result.Datas.ToList());
        Assert.Equal(new[] { "House A", "Flat C" }, leads.Select(l => l.Name));
        // PageA's "(11) 98765-4321" passes filter "11" and becomes 5511987654321, and PageC's 21
        // number is expected to give null.
        Assert.Equal(new[] { "5511987654321", null }, leads.Select(l => l.Phone));
        Assert.Equal(new[] { "Ana", "Caio" }, leads.Select(l => l.Username));
        // The duplicate log line ends with the page URL, a space and the configured duplicate-data
        // message.
        Assert.Contains(tool.Session.Logs, l => l.Message.EndsWith(PageB + " " + Sunny.UI.BaseConfig<CT>.Current.DuplicateData));
        // Targets are expected to be removed as they are read, so none remain after a complete
        // run.
        Assert.Empty(tool.Session.Targets);
        var saved = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
        Assert.Equal(new[] { "House A", "Flat C" }, saved.Results.Select(l => l.Name));
        Assert.Empty(saved.Targets);
        var menu = Ui.Run(() => Application.OpenForms.OfType<FrmMenu>().Single());
        // Two leads were kept (PageB was a duplicate), so the label reads the Windows user name
        // followed by ": 2".
        Assert.Equal(Environment.UserName + ": 2", Ui.Run(() => Ui.Find(menu, "LblLeadTotal").Text));
    }

    [Fact]
    public void APageThatFailsEndsTheRunAndSavesIt()
    {
        // The phone element has no data-number, and the test expects this to end the run with a
        // "[7]" log line before PageC is read.
        string bad = Ui.Page("bad", "<h1 id='lblFichaImovel'>Shop</h1><div id='show-phone'></div>");
        var tool = OpenTool(NewSession(bad, PageC));

        Ui.Run(() => Ui.Click(tool, "BtnStart"));
        Ui.Until(() => tool.Session.Logs.Any(l => l.Message.StartsWith("[7]")), 30);

        Assert.False(tool.Session.IsProcessing);
        Assert.True(Ui.Run(() => Ui.Find(tool, "BtnStart").Enabled));
        Assert.Contains(JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile)).Logs, l => l.Message.StartsWith("[7]"));
    }

    [Fact]
    public void StopKeepsTheTargetsNotYetDone()
    {
        var tool = OpenTool(NewSession(PageA, PageC, PageB));

        Ui.Run(() => Ui.Click(tool, "BtnStart"));
        // A count of 2 means the first of three targets was taken, so stopping now should leave
        // PageB, the last one, in the list.
        Ui.Until(() => tool.Session.Targets.Count == 2, 30);
        Ui.Run(() => Ui.Click(tool, "BtnStop"));
        // A stopped run logs no completion message to poll for, so the test sleeps a fixed 7 s
        // before checking.
        Thread.Sleep(7000);

        Assert.False(tool.Session.IsProcessing);
        Assert.Contains(PageB, Ui.Run(() => tool.Session.Targets.Select(t => t.Url).ToList()));
        Assert.DoesNotContain(tool.Session.Logs, l => l.Message == Completed);
        Assert.Contains(PageB, JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile)).Targets.Select(t => t.Url));
    }

    [Fact]
    public void SettingsDialogShowsAndChangesTheSessionConfig()
    {
        var session = NewSession();
        session.Config.Username = "bob";
        session.Config.IsSaveOnlyHasPhone = false;
        // The password is stored as base64 of an RSA encryption under a named key container, and
        // the dialog is expected to show it decrypted as "secret".
        using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = Module1.SERT("볥", 15550427) }))
            session.Config.Password = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("secret"), false));
        var tool = OpenTool(session);

        // Post queues the click without waiting, so the test thread stays free even if the click
        // does not return while the dialog is open; the dialog is then found by polling OpenForms.
        Ui.Post(() => Ui.Click(tool, "BtnSettings"));
        FrmImovinaNetSetting dialog = null;
        Ui.Until(() => (dialog = Application.OpenForms.OfType<FrmImovinaNetSetting>().FirstOrDefault()) != null, 10);

        Assert.Equal(new[] { "bob", "secret", "False" }, Ui.Run(() => new[] { Ui.Find(dialog, "Username").Text, Ui.Find(dialog, "Password").Text, ((CheckBox)Ui.Find(dialog, "IsSaveOnlyHasPhone")).Checked.ToString() }));
        // Edits made through the controls are expected to land directly in the tool's session
        // config, with no save step.
        string info = Ui.Run(() =>
        {
            ((ComboBox)Ui.Find(dialog, "PhoneFormat")).SelectedIndex = 1;
            ((CheckBox)Ui.Find(dialog, "IsSaveOnlyHasPhone")).Checked = true;
            Ui.Find(dialog, "FilterPhoneInitial").Text = "21";
            return Ui.Find(dialog, "FilterPhoneInitialInfo").Text;
        });
        var config = tool.Session.Config;
        Assert.Equal("(##) #####-####", config.PhoneFormat);
        Assert.True(config.IsSaveOnlyHasPhone);
        Assert.Equal("21", config.FilterPhoneInitial);
        Assert.Contains("21", info);

        // Reset is expected to restore the AppSettings defaults and clear the username box.
        Ui.Run(() => Ui.Click(dialog, "BtnReset"));
        Assert.Equal(new AppSettings().FilterPhoneInitial, config.FilterPhoneInitial);
        Assert.Equal("", Ui.Run(() => Ui.Find(dialog, "Username").Text));
    }

    [Fact]
    public void ImovinaNetUserParsesUserJson()
    {
        // "lang" maps to Language, and the empty images and showroom_address values check that
        // those members still parse.
        var user = JsonConvert.DeserializeObject<ImovinaNetUser>("{\"data\":{\"id\":7,\"lang\":\"pt\",\"name\":\"Ana\",\"images\":[{}],\"showroom_address\":{}}}");

        Assert.Equal(new object[] { 7, "pt", "Ana" }, new object[] { user.Data.Id, user.Data.Language, user.Data.Name });
    }
}

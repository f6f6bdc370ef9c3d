/*
 * Starts one background STA thread running a message loop, with a hidden control whose handle
 * belongs to that thread. Run marshals a call onto it and waits for the result, Post queues a call
 * without waiting, and Until polls a condition there. The remaining helpers find and click
 * controls and write temporary HTML pages.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

/// <summary>One thread that runs a message loop, as the program's own window does; the tests drive the forms on it.</summary>
static class Ui
{
    static readonly Control Pump = Start();

    static Control Start()
    {
        Control pump = null;
        var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            pump = new Control();
            // Forces the handle to exist on this thread; Invoke on a control without a handle
            // throws.
            pump.CreateControl();
            ready.Set();
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // Waits so Pump is never returned before its handle exists.
        ready.Wait();
        return pump;
    }

    public static T Run<T>(Func<T> func) => (T)Pump.Invoke(func);

    public static void Post(Action action) => Pump.BeginInvoke(action);

    public static void Until(Func<bool> condition, int seconds)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        // The condition is evaluated on the UI thread, while the sleep between checks blocks only
        // the test thread.
        while (!Run(condition))
        {
            if (DateTime.Now > end)
                throw new TimeoutException();
            Thread.Sleep(200);
        }
    }

    /// <summary>
    /// Searches nested controls too, and [0] throws when no control has that name.
    /// </summary>
    public static Control Find(Control form, string name) => form.Controls.Find(name, true)[0];

    public static bool Click(Control form, string name)
    {
        ((Button)Find(form, name)).PerformClick();
        // Returning a value lets Click be passed to Run.
        return true;
    }

    /// <summary>Writes a listing page and gives its file: URL.</summary>
    public static string Page(string name, string body)
    {
        // The same name always maps to the same file, so a later call overwrites it.
        string path = Path.Combine(Path.GetTempPath(), "imovinanet-" + name + ".html");
        File.WriteAllText(path, "<html><body>" + body + "</body></html>");
        return new Uri(path).AbsoluteUri;
    }
}

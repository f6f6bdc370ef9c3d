/*
 * Builds the tool window in code, and on Load it reads the saved session or creates one, then
 * starts the browser and its DevTools context. Start marks the session as processing and runs the
 * scrape over the targets. While a run is going, a timer saves the session every ten seconds. Stop
 * clears the flag, turns the timer off and saves once more. Result binds the session's leads to
 * the grid.
 */
using Newtonsoft.Json;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.IO;
using System.Windows.Forms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>The tool window: goes through the session's targets in the browser and reads each listing into a lead.</summary>
    public partial class FrmImovinaNet : FrmWithCallBack
    {
        private BrowserControl Browser;
        private WebView2DevToolsContext Driver;
        private UIProcessBar Progres;
        private DataGridView Grid;
        private UISymbolButton BtnStart;
        private UISymbolButton BtnStop;
        private UISymbolButton BtnSettings;
        private Timer timerSaveSetting;

        public FrmImovinaNet()
        {
            // This is set before InitializeComponent, which uses ToolName as the window title.
            ToolName = "ImovinaNet";
            InitializeComponent();
            // Result needs Grid, so it must follow InitializeComponent.
            Result = new Result(Grid);
        }

        private void InitializeComponent()
        {
            BtnStart = new UISymbolButton { Name = nameof(BtnStart), Text = "Start", Location = new System.Drawing.Point(10, 10) };
            BtnStop = new UISymbolButton { Name = nameof(BtnStop), Text = "Stop", Location = new System.Drawing.Point(95, 10), Enabled = false };
            BtnSettings = new UISymbolButton { Name = nameof(BtnSettings), Text = "Settings", Location = new System.Drawing.Point(180, 10) };
            Progres = new UIProcessBar { Location = new System.Drawing.Point(265, 10), Width = 300 };
            LblWaiting = new UILabel { Location = new System.Drawing.Point(575, 14), Width = 190 };
            Grid = new DataGridView { Location = new System.Drawing.Point(10, 45), Size = new System.Drawing.Size(760, 260), ReadOnly = true };
            LogBox = new ListBox { Location = new System.Drawing.Point(10, 310), Size = new System.Drawing.Size(760, 140) };
            Browser = new BrowserControl { Location = new System.Drawing.Point(10, 455), Size = new System.Drawing.Size(760, 100) };
            timerSaveSetting = new Timer { Interval = 10000 };

            BtnStart.Click += BtnStart_Click;
            BtnStop.Click += BtnStop_Click;
            BtnSettings.Click += BtnSettings_Click;
            timerSaveSetting.Tick += (s, e) => SaveSession(false);
            Load += FrmImovinaNet_Load;

            Controls.AddRange(new Control[] { BtnStart, BtnStop, BtnSettings, Progres, LblWaiting, Grid, LogBox, Browser });
            ClientSize = new System.Drawing.Size(780, 565);
            Text = ToolName;
        }

        private async void FrmImovinaNet_Load(object sender, EventArgs e)
        {
            string file = SessionFile(ToolName);
            // A saved session file is used when one exists; otherwise a new session is made with
            // ToolName as both code and name.
            Session = File.Exists(file)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file))
                : new AppSession(ToolName, ToolName, new AppSettings());
            // Setting Datas rebinds the grid to the session's own list, so added leads land in the
            // session.
            Result.Datas = Session.Results;

            await Browser.WebView.EnsureCoreWebView2Async();
            // Driver exists only after the browser core has been made ready on the line above.
            Driver = await Browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
        }

        private async void BtnStart_Click(object sender, EventArgs e)
        {
            Session.IsProcessing = true;
            // This enables the ten-second autosave for the whole run.
            timerSaveSetting.Enabled = true;
            BtnStart.Enabled = false;
            BtnStop.Enabled = true;
            await ScrapeImovinanetEachTarget();
        }

        private void BtnStop_Click(object sender, EventArgs e)
        {
            StopScrape();
            timerSaveSetting.Enabled = false;
            // This saves at once, after the timer is off, so the stopped state is written.
            SaveSession(false);
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmImovinaNetSetting(Session))
                frm.ShowDialog(this);
        }

        /// <summary>Ends the run and sets the buttons back.</summary>
        public void StopScrape()
        {
            Session.IsProcessing = false;
            BtnStart.Enabled = true;
            BtnStop.Enabled = false;
        }
    }
}

using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.IO;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>The base of a tool window: its session, its leads, its log and the saving of the session.</summary>
    public class FrmWithCallBack : UIForm
    {
        public AppSession Session;
        public Result Result;
        public string Account;
        public string ToolName;
        protected ListBox LogBox;
        protected Label LblWaiting;

        /// <summary>The file that a session is saved in: Sessions/{code}.json beside the program.</summary>
        public static string SessionFile(string code)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", code + ".json");
        }

        public void AddLog(string message, string type, bool show)
        {
            var log = new Log(message, type);
            Session.Logs.Add(log);
            if (show)
                LogBox.Items.Insert(0, $"{log.Time:HH:mm:ss} {message}");
        }

        public void ShowWaiting(int seconds)
        {
            LblWaiting.Text = $"Waiting {seconds} s";
        }

        public void SaveSession(bool notify)
        {
            Session.SetData(Result.Datas, Session.Logs);
            string file = SessionFile(Session.Code);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (notify)
                ShowSuccessDialog("Session saved to " + file, false);
        }
    }
}

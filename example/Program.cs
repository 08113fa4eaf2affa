// Example host for the two libraries: signs in through LoginFrm against the portal stand-in, then
// opens one window with all nine panels of norraren, and logs each unhandled UI error.
// Usage: mono Example.exe http://127.0.0.1:5080
using System;
using System.Drawing;
using System.Windows.Forms;
using norraren;
using OnlineLoginLib;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            var portal = args[0];
            var logs = new DbLogs();
            var logsPanel = new LogsControl();
            Application.ThreadException += (sender, e) =>
            {
                Console.WriteLine("logged: " + e.Exception.Message);
                logs.NewLogRecord(e.Exception, "UI");
                logsPanel.RefreshLogSize();
            };

            var login = new LoginFrm { AuthServiceUrl = portal };
            Application.Run(login);
            if (!login.Applogin)
                return;
            logs.UserId = login.UserId;
            logs.AppId = login.AppId;

            var panels = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            panels.Controls.AddRange(new Control[]
            {
                new AcademyJoin(), new DonateControl(), new MoreApps(), new SocialLinksControl(), new SupportControl(),
                new WatchTutorial(), new agreement(), logsPanel, new SendFeedBack { LogsServerUrl = portal }
            });
            Application.Run(new Form { Text = "Example host", ClientSize = new Size(1020, 720), Controls = { panels } });
        }
    }
}

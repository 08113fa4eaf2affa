using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LiteDB;
using norraren;
using Xunit;

namespace Tests
{
    /// <summary>Each test runs in a new, empty working directory, where the log file lives.</summary>
    public class LogTests : IDisposable
    {
        private readonly string _oldDirectory = Environment.CurrentDirectory;

        public LogTests()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        public void Dispose() => Environment.CurrentDirectory = _oldDirectory;

        internal static Exception Thrown(Exception e)
        {
            try { throw e; }
            catch (Exception caught) { return caught; }
        }

        internal static List<LogRecord> Stored(string file = "_Log-data.db")
        {
            using (var db = new LiteDatabase("Filename=" + file + ";Connection=shared"))
                return db.GetCollection<LogRecord>("logs_data").FindAll().ToList();
        }

        private static string SizeLabel() => new FileInfo("_Log-data.db").Length / 1024 + " KB";

        [Fact]
        public void DbLogsStoresClearsAndMeasuresTheLog()
        {
            var logs = new DbLogs { UserId = 7, AppId = 3 };
            Assert.Equal(0, logs.GetLogSize());
            var ex = Thrown(new InvalidOperationException("outer", new ArgumentException("inner")));
            logs.NewLogRecord(ex, "E100");
            logs.NewLogRecord(Thrown(new Exception("plain")), "E200");

            var records = Stored();
            Assert.Equal(2, records.Count);
            var r = records[0];
            Assert.Equal(("outer", "inner", "Tests", ex.StackTrace.Trim(), "E100", 7, 3), (r.MessageException, r.InnerException, r.Source, r.StackTrace, r.Description, r.UserId, r.AppId));
            Assert.Contains(nameof(Thrown), r.StackTrace);
            Assert.Equal(DateTime.Now.ToShortDateString(), r.LogDate);
            // LiteDB's mapper stores the empty string as null.
            Assert.Equal(("plain", null, "E200"), (records[1].MessageException, records[1].InnerException, records[1].Description));

            Assert.True(logs.GetLogSize() > 0);
            Assert.Equal(new FileInfo("_Log-data.db").Length / 1024, logs.GetLogSize());
            logs.ClearLogs();
            Assert.Empty(Stored());
        }

        [Fact]
        public async Task ExportAndClearCopiesTheLogToTheChosenFolder()
        {
            var logs = new DbLogs();
            logs.NewLogRecord(Thrown(new Exception("one")), "A");
            logs.NewLogRecord(Thrown(new Exception("two")), "B");
            var folder = Directory.CreateDirectory("export").FullName;
            var panel = new LogsControl();
            using (var ui = new UiThread(() => { var f = new Form(); f.Controls.Add(panel); return f; }))
            {
                var label = Ui.Find<Label>(panel, "labelLogSize");
                Assert.Equal("0 KB", ui.Run(() => label.Text));
                var chosen = Ui.Answer("Browse For Folder", DialogResult.OK, form => Ui.Field<FolderBrowserDialog>(form, "owner").SelectedPath = folder);
                ui.Run(() => Ui.Click(Ui.Find<Control>(panel, "radButtonClearlog")));
                await chosen;

                var export = Directory.GetFiles(folder, "EmailExtractor_AppLog*.Email_Ex_log").Single();
                Assert.Equal(new[] { "one", "two" }, Stored(export).Select(r => r.MessageException));
                Assert.Empty(Stored());
                Assert.Equal(SizeLabel(), ui.Run(() => label.Text));
                Assert.NotEqual("0 KB", SizeLabel());
            }
        }

        [Fact]
        public void RefreshLogSizeShowsTheSizeAfterLoggingElsewhere()
        {
            using (var panel = new LogsControl())
            {
                new DbLogs().NewLogRecord(Thrown(new Exception("x")), "C");
                panel.RefreshLogSize();
                Assert.Equal(SizeLabel(), Ui.Find<Label>(panel, "labelLogSize").Text);
                Assert.NotEqual("0 KB", SizeLabel());
            }
        }
    }
}

/*
 * Tests DbLogs, LogsControl and SendFeedBack against the log database "_Log-data.db" in the
 * working directory. Each test moves the current directory into a new temporary folder, so it
 * starts with no log file, and it reads the stored records straight from LiteDB. A click that
 * opens a modal dialog blocks the UI thread until that dialog closes, so each test starts
 * Ui.Answer before the click. The feedback tests post to the portal process shared by the class
 * and read the records file it appends to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using LiteDB;
using Newtonsoft.Json;
using norraren;
using Xunit;

namespace Tests
{
    /// <summary>Each test runs in a new, empty working directory, where the log file lives.</summary>
    public class LogTests : IDisposable, IClassFixture<Portal>
    {
        private readonly string _oldDirectory = Environment.CurrentDirectory;
        private readonly Portal _portal;

        public LogTests(Portal portal)
        {
            _portal = portal;
            // xUnit builds a new instance for each test, so this runs before every test; Dispose
            // puts the old directory back.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        public void Dispose() => Environment.CurrentDirectory = _oldDirectory;

        /// <summary>
        /// An exception gets a stack trace only when it is thrown, so records need one that was
        /// thrown and caught.
        /// </summary>
        private static Exception Thrown(Exception e)
        {
            try { throw e; }
            catch (Exception caught) { return caught; }
        }

        private static List<LogRecord> Stored(string file = "_Log-data.db")
        {
            using (var db = new LiteDatabase("Filename=" + file + ";Connection=shared"))
                return db.GetCollection<LogRecord>("logs_data").FindAll().ToList();
        }

        /// <summary>
        /// Whole kilobytes, rounded down: a 20480-byte file gives "20 KB", and a 1000-byte file
        /// gives "0 KB".
        /// </summary>
        private static string SizeLabel() => new FileInfo("_Log-data.db").Length / 1024 + " KB";

        [Fact]
        public void DbLogsStoresClearsAndMeasuresTheLog()
        {
            var logs = new DbLogs { UserId = 7, AppId = 3 };
            // With no log file yet, the size is 0.
            Assert.Equal(0, logs.GetLogSize());
            var ex = Thrown(new InvalidOperationException("outer", new ArgumentException("inner")));
            logs.NewLogRecord(ex, "E100");
            logs.NewLogRecord(Thrown(new Exception("plain")), "E200");

            var records = Stored();
            Assert.Equal(2, records.Count);
            var r = records[0];
            // Source is the assembly the exception was thrown in, and the stack trace is stored
            // trimmed.
            Assert.Equal(("outer", "inner", "Tests", ex.StackTrace.Trim(), "E100", 7, 3), (r.MessageException, r.InnerException, r.Source, r.StackTrace, r.Description, r.UserId, r.AppId));
            Assert.Contains(nameof(Thrown), r.StackTrace);
            Assert.Equal(DateTime.Now.ToShortDateString(), r.LogDate);
            // LiteDB's mapper stores the empty string as null.
            Assert.Equal(("plain", null, "E200"), (records[1].MessageException, records[1].InnerException, records[1].Description));

            Assert.True(logs.GetLogSize() > 0);
            // GetLogSize gives the file length in whole kilobytes, the same figure that SizeLabel
            // formats.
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
            using (var ui = Window.Of(() => new LogsControl()))
            {
                var label = ui.Find<Label>("labelLogSize");
                Assert.Equal("0 KB", Ui.Run(() => label.Text));
                // Clearing the log first asks for a folder, and Cancel must leave both records in
                // place.
                var cancelled = Ui.Answer("Browse For Folder", DialogResult.Cancel);
                ui.Click("radButtonClearlog");
                await cancelled;
                Assert.Equal(2, Stored().Count);

                // The folder dialog's form keeps its FolderBrowserDialog in a private field named
                // owner, and setting SelectedPath there before OK chooses the export folder.
                var chosen = Ui.Answer("Browse For Folder", DialogResult.OK, form => Ui.Field<FolderBrowserDialog>(form, "owner").SelectedPath = folder);
                ui.Click("radButtonClearlog");
                await chosen;

                var export = Directory.GetFiles(folder).Single();
                // The export is a database holding both records in their order, and the live log
                // is empty afterwards.
                Assert.Equal(new[] { "one", "two" }, Stored(export).Select(r => r.MessageException));
                Assert.Empty(Stored());
                Assert.Equal(SizeLabel(), Ui.Run(() => label.Text));
                // After clearing, the file still measures at least a kilobyte, so the label must
                // show the new size rather than keep its first value.
                Assert.NotEqual("0 KB", SizeLabel());
            }
        }

        [Fact]
        public void RefreshLogSizeShowsTheSizeAfterLoggingElsewhere()
        {
            using (var ui = Window.Of(() => new LogsControl()))
            {
                // The record is written by a separate DbLogs after the panel has opened, as a
                // host's error handler does, and RefreshLogSize, run on the UI thread, must then
                // show the new size.
                new DbLogs().NewLogRecord(Thrown(new Exception("x")), "C");
                Ui.Run(() => ((LogsControl)ui.Form.Controls[0]).RefreshLogSize());
                Assert.Equal(SizeLabel(), Ui.Run(() => Ui.Find<Label>(ui.Form, "labelLogSize").Text));
                Assert.NotEqual("0 KB", SizeLabel());
            }
        }

        /// <summary>
        /// Sends the stored log through a SendFeedBack panel: it confirms the first prompt with
        /// Yes, then closes the result box with the given title and checks its text.
        /// </summary>
        private static async Task SendFeedback(string server, string title = "Send Feedback", string message = "Thank You! Feedback Sent Successfully")
        {
            using (var ui = Window.Of(() => new SendFeedBack { LogsServerUrl = server }))
            {
                var confirm = Ui.Answer("Thank you for Helping Us!", DialogResult.Yes);
                ui.Click("buttonSend");
                await confirm;
                Assert.Equal(message, await Ui.Answer(title, DialogResult.OK));
            }
        }

        [Fact]
        public async Task SendFeedbackPostsTheRecordsAndDropsThem()
        {
            var logs = new DbLogs { UserId = 5, AppId = 2 };
            logs.NewLogRecord(Thrown(new Exception("first", new Exception("cause"))), "F1");
            // The ampersand, plus and percent signs check that records survive URL encoding inside
            // the form field.
            logs.NewLogRecord(Thrown(new Exception("second & more + 100%")), "F2");
            var stored = Stored();
            // The class's tests share one portal, so only the lines appended after this count are
            // read.
            var before = File.ReadAllLines(_portal.LogsFile).Length;

            await SendFeedback(_portal.Url);

            var received = File.ReadAllLines(_portal.LogsFile).Skip(before).Select(JsonConvert.DeserializeObject<LogRecord>).ToList();
            Assert.Equal(2, received.Count);
            // Serialized side by side, the received records match the stored ones field for field.
            Assert.Equal(JsonConvert.SerializeObject(stored), JsonConvert.SerializeObject(received));
            Assert.Contains(_portal.Lines, l => l == "received 2 log records");
            Assert.Empty(Stored());
        }

        /// <summary>No server on the port (status 0), or one that answers with an error status.</summary>
        [Theory]
        [InlineData(0)]
        [InlineData(500)]
        public async Task SendFeedbackKeepsTheRecordsAndShowsTheErrorWhenTheServerFails(int status)
        {
            new DbLogs().NewLogRecord(Thrown(new Exception("kept")), "K");
            var url = "http://127.0.0.1:" + Portal.FreePort();
            var server = new HttpListener { Prefixes = { url + "/" } };
            if (status != 0)
            {
                server.Start();
                // Answers the panel's one request with the chosen error status.
                _ = server.GetContextAsync().ContinueWith(c => { c.Result.Response.StatusCode = status; c.Result.Response.Close(); });
            }
            await SendFeedback(url, "Send Feedback Error", "Error Contacting Logs Server");
            server.Close();
            // A failed send leaves the stored record in the log.
            Assert.Equal("kept", Stored().Single().MessageException);
        }
    }
}

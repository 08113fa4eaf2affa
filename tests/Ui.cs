using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A form shown on the UI thread, as a host shows its windows.</summary>
    public sealed class Window : IDisposable
    {
        public readonly Form Form;

        public Window(Func<Form> create) => Form = Ui.Run(() => { var form = create(); form.Show(); return form; });

        public static Window Of(Func<Control> panel) => new Window(() => new Form { Controls = { panel() } });

        public T Find<T>(string name) where T : Control => Ui.Run(() => Ui.Find<T>(Form, name));

        public void Click(string name) => Ui.Run(() => Ui.Click(Ui.Find<Control>(Form, name)));

        public void Dispose() => Ui.Run(() => Form.Dispose());
    }

    /// <summary>The portal stand-in (stubs/PortalStub) with its sample accounts, started on a free port of 127.0.0.1.</summary>
    public sealed class Portal : IDisposable
    {
        public readonly string Url;
        public readonly string LogsFile = Path.GetTempFileName();
        private readonly Process _process;
        private readonly List<string> _lines = new List<string>();

        public Portal()
        {
            var port = FreePort();
            Url = "http://127.0.0.1:" + port;
            var exe = new Uri(typeof(PortalStub.Program).Assembly.CodeBase).LocalPath;
            var accounts = Path.Combine(Path.GetDirectoryName(exe), "accounts.json");
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{accounts}\" \"{LogsFile}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _process.OutputDataReceived += (s, e) => { lock (_lines) _lines.Add(e.Data); };
            _process.BeginOutputReadLine();
            Assert.True(Ui.WaitFor(() => Lines.Any(l => l?.StartsWith("listening") == true)), "the portal stand-in did not start: " + exe + (_process.HasExited ? " exit " + _process.ExitCode : ""));
        }

        public string[] Lines { get { lock (_lines) return _lines.ToArray(); } }

        public static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose() => _process.Kill();
    }

    /// <summary>
    /// Mono keeps one WinForms synchronization context for the whole process, bound to the thread
    /// that created the first control: so every control of the tests is created on this one UI
    /// thread, which runs a message loop for the whole run, as a host's main thread does.
    /// </summary>
    public static class Ui
    {
        public static readonly Thread Thread;
        private static Form _main;
        private static readonly HashSet<Form> Answered = new HashSet<Form>();

        static Ui()
        {
            var ready = new ManualResetEventSlim();
            Form main = null;
            Thread = new Thread(() =>
            {
                main = new Form();
                main.Shown += (s, e) => ready.Set();
                Application.Run(main);
            }) { IsBackground = true };
            Thread.SetApartmentState(ApartmentState.STA);
            Thread.Start();
            ready.Wait();
            _main = main;
        }

        public static T Run<T>(Func<T> f) => (T)_main.Invoke(f);

        public static void Run(Action a) => _main.Invoke(a);

        /// <summary>Clicks a control as a user does: its Click event, on the calling thread.</summary>
        public static void Click(Control control)
        {
            try
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Waits for a message box or dialog with this title, on any thread, and closes it with the
        /// given result; gives the message box's text.
        /// </summary>
        public static Task<string> Answer(string title, DialogResult result, Action<Form> before = null) => Task.Run(() =>
        {
            for (var deadline = DateTime.Now.AddSeconds(30); DateTime.Now < deadline; Thread.Sleep(50))
            {
                var form = OpenForms().FirstOrDefault(f => f.Visible && f.Text == title && !Answered.Contains(f));
                if (form == null) continue;
                Answered.Add(form);
                return (string)form.Invoke(new Func<string>(() =>
                {
                    before?.Invoke(form);
                    form.DialogResult = result;
                    return form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
                }));
            }
            throw new TimeoutException("no window titled " + title);
        });

        public static Form[] OpenForms()
        {
            try { return Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return new Form[0]; }
        }

        /// <summary>
        /// Mono 6.8 runs a started URL as a file relative to the working directory (see README):
        /// this places a script there that leaves a mark beside itself when that exact URL is started.
        /// </summary>
        public static string ShellUrl(string url)
        {
            var script = Path.Combine(Environment.CurrentDirectory, url);
            Directory.CreateDirectory(Path.GetDirectoryName(script));
            File.WriteAllText(script, "#!/bin/sh\ntouch \"$0.ran\"\n");
            File.Delete(script + ".ran");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            return script + ".ran";
        }

        public static void AssertStarted(string mark) => Assert.True(WaitFor(() => File.Exists(mark)), "not started: " + mark);

        public static bool WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
            return condition();
        }
    }
}

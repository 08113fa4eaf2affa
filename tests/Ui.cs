using System;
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
    /// <summary>A form that runs its own message loop on a thread of its own, as a host's main window does.</summary>
    public sealed class UiThread : IDisposable
    {
        public Form Form { get; private set; }
        public readonly Thread Thread;

        public UiThread(Func<Form> create)
        {
            var ready = new ManualResetEventSlim();
            Thread = new Thread(() =>
            {
                Form = create();
                Form.Shown += (s, e) => ready.Set();
                Application.Run(Form);
            });
            Thread.SetApartmentState(ApartmentState.STA);
            Thread.Start();
            Assert.True(ready.Wait(20000), "the form did not open");
        }

        public T Run<T>(Func<T> f) => (T)Form.Invoke(f);

        public void Run(Action a) => Form.Invoke(a);

        public void Dispose()
        {
            if (!Form.IsDisposed) Run(() => Form.Close());
            Thread.Join(10000);
        }
    }

    public static class Ui
    {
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
                var form = OpenForms().FirstOrDefault(f => f.Visible && f.Text == title);
                if (form == null) continue;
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
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            return script + ".ran";
        }

        public static void AssertStarted(string mark)
        {
            for (var i = 0; i < 100 && !File.Exists(mark); i++) Thread.Sleep(50);
            Assert.True(File.Exists(mark), "not started: " + mark);
        }
    }
}

/*
 * Tests LoginFrm. LoginFrmTests check what the form shows and which links it hands to the shell,
 * each proven by a marker script from Ui.ShellUrl that must exist before the click. SignInTests
 * type an account into the form and press Login against the shared portal process. The sign-in
 * then runs off the UI thread, so each test waits for the form to close on success, or for its
 * message box and a re-enabled Login button on failure.
 */
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using OnlineLoginLib;
using Xunit;

namespace Tests
{
    public class LoginFrmTests
    {
        [Fact]
        public void OpensWithTheHostsTitleAndAccount()
        {
            using (var ui = new Window(() => new LoginFrm { FrmTitle = "Sign in to Tool", UserEmail = "ann@example.com", UserPassword = "secret" }))
            {
                // The controls are read inside Ui.Run, on the thread that owns them.
                Ui.Run(() =>
                {
                    Assert.Equal("Sign in to Tool", ui.Form.Text);
                    Assert.Equal("ann@example.com", Ui.Find<TextBox>(ui.Form, "textBoxEmail").Text);
                    Assert.Equal("secret", Ui.Find<TextBox>(ui.Form, "textBoxPassword").Text);
                    Assert.NotNull(ui.Form.Icon);
                });
            }
        }

        [Fact]
        public async Task HelpMenuCopiesTheSupportAddressAndOpensTheChat()
        {
            var chat = Ui.ShellUrl("http://chat-link.example/fb-page-message");
            using (var ui = new Window(() => new LoginFrm()))
            {
                var menu = Ui.Field<ContextMenuStrip>(ui.Form, "contextMenuStripHelp");
                ui.Click("labelHelp");
                // Clicking the help label drops down its context menu.
                Assert.True(Ui.Run(() => menu.Visible));

                var message = Ui.Answer("Support Email", DialogResult.OK);
                Ui.Run(() => Ui.Field<ToolStripMenuItem>(ui.Form, "supportEmailToolStripMenuItem").PerformClick());
                // The box's text begins with the support address, and the same click puts that
                // address on the clipboard.
                Assert.StartsWith("Support Email: support@login-portal.example,", await message);
                Assert.Equal("support@login-portal.example", Ui.Run(() => Clipboard.GetText()));

                Ui.Run(() => Ui.Field<ToolStripMenuItem>(ui.Form, "directFBChatToolStripMenuItem").PerformClick());
                Ui.AssertStarted(chat);
            }
        }

        [Fact]
        public void LogoAndRegisterLineOpenThePortal()
        {
            var portal = Ui.ShellUrl("https://login-portal.example");
            var register = Ui.ShellUrl("https://api.login-portal.example/register");
            using (var ui = new Window(() => new LoginFrm()))
            {
                // The logo picture box opens the portal's home page, and the register label opens
                // its register page.
                ui.Click("pictureBox2");
                Ui.AssertStarted(portal);
                ui.Click("labelRegister");
                Ui.AssertStarted(register);
            }
        }
    }

    public class SignInTests : IClassFixture<Portal>
    {
        private readonly Portal _portal;

        public SignInTests(Portal portal) => _portal = portal;

        private Window SignIn(string email, string password, double version = 1.0, int app = 1, string server = null)
        {
            // The version and app id reach the portal as currentVersion and appid, and a null
            // server falls back to the fixture's URL.
            var ui = new Window(() => new LoginFrm { AuthServiceUrl = server ?? _portal.Url, CurrentVersion = version, AppId = app });
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(ui.Form, "textBoxEmail").Text = email;
                Ui.Find<TextBox>(ui.Form, "textBoxPassword").Text = password;
                Ui.Click(Ui.Find<Button>(ui.Form, "buttonLogin"));
            });
            // Returns without waiting for the answer, because the Login click hands the request to
            // another thread; the caller disposes the window.
            return ui;
        }

        private static void AssertStaysOpenForAnotherTry(Window ui)
        {
            // Waits up to about ten seconds, 200 polls of 50 ms, for the button to be enabled
            // again.
            Assert.True(Ui.WaitFor(() => Ui.Run(() => Ui.Find<Button>(ui.Form, "buttonLogin").Enabled)));
            Assert.False(((LoginFrm)ui.Form).Applogin);
        }

        /// <summary>The version reaches the portal as it reads it, whatever the host's number format.</summary>
        [Theory]
        [InlineData("en-US", 1.0)]
        [InlineData("de-DE", 1.5)]
        public void KnownAccountSignsInAndTheDialogCloses(string culture, double version)
        {
            // Under de-DE, 1.5 would print as "1,5", which the portal's invariant parse rejects,
            // leaving version 0 and an update prompt instead of a sign-in.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(culture);
            try
            {
                using var ui = SignIn("demo@example.com", "demo-pass", version);
                // A successful sign-in closes and disposes the dialog.
                Assert.True(Ui.WaitFor(() => ui.Form.IsDisposed), "the dialog did not close");
                var form = (LoginFrm)ui.Form;
                Assert.True(form.Applogin);
                Assert.Equal(42, form.UserId);
                // These six come from the vqToken, kapi, EmVOnline, EmVSingle, EmVSave and
                // Validationkey fields of the portal's answer, in that order.
                Assert.Equal(new[] { "demo-video-token", "demo-keyword-api-key", "demo-online-key", "demo-single-key", "demo-save-key", "demo-validation-key" },
                    new[] { form.YtVidTokenKey, form.KeywordToolApiKey, form.EmVOnline, form.EmVSingle, form.EmVSave, form.Validationkey });
            }
            finally
            {
                // Reset so that later tests run with the system culture.
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        [Fact]
        public async Task WrongPasswordIsDenied()
        {
            // Started before SignIn so that the message box is caught whenever it opens.
            var denied = Ui.Answer("Application Error", DialogResult.OK);
            using (var ui = SignIn("demo@example.com", "wrong"))
            {
                Assert.StartsWith("ACCESS DENIED", await denied);
                AssertStaysOpenForAnotherTry(ui);
            }
        }

        [Fact]
        public async Task EmptyEmailIsAskedForWithoutARequest()
        {
            var requests = _portal.Lines.Length;
            var asked = Ui.Answer("Login error", DialogResult.OK);
            using (var ui = SignIn("", "demo-pass"))
            {
                Assert.Equal("Please enter your Email", await asked);
                // Asked once: a second prompt would keep the worker, and the Login button, waiting.
                AssertStaysOpenForAnotherTry(ui);
                // No new portal output line means that no request was sent.
                Assert.Equal(requests, _portal.Lines.Length);
            }
        }

        [Fact]
        public async Task UnreachableServiceIsReported()
        {
            var error = Ui.Answer("Application Error", DialogResult.OK);
            // A free port with no listener refuses the connection.
            using (var ui = SignIn("demo@example.com", "demo-pass", server: "http://127.0.0.1:" + Portal.FreePort()))
            {
                Assert.StartsWith("Error communicating with the server", await error);
                AssertStaysOpenForAnotherTry(ui);
            }
        }

        [Fact]
        public async Task OlderVersionIsAskedToUpdate()
        {
            // Version 0.9 is below the app's latest version, so the portal answers Rupdate TRUE,
            // and Cancel declines the update.
            var prompt = Ui.Answer("Update Required!", DialogResult.Cancel);
            using (var ui = SignIn("demo@example.com", "demo-pass", 0.9))
            {
                Assert.Equal("Please Update The Software, a new version is released", await prompt);
                AssertStaysOpenForAnotherTry(ui);
            }
        }

        [Fact]
        public async Task AppWithKnownBugsIsNotStarted()
        {
            var bugs = Ui.Answer("Application Error", DialogResult.OK);
            // The portal answers Bugs true for app 2, so the app is not started even though the
            // account is valid.
            using (var ui = SignIn("demo@example.com", "demo-pass", app: 2))
            {
                Assert.StartsWith("The Application Contains Some Bugs", await bugs);
                AssertStaysOpenForAnotherTry(ui);
            }
        }
    }
}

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
            using (var ui = new UiThread(() => new LoginFrm { FrmTitle = "Sign in to Tool", UserEmail = "ann@example.com", UserPassword = "secret" }))
            {
                ui.Run(() =>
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
            using (var ui = new UiThread(() => new LoginFrm()))
            {
                var menu = Ui.Field<ContextMenuStrip>(ui.Form, "contextMenuStripHelp");
                ui.Run(() => Ui.Click(Ui.Find<Label>(ui.Form, "labelHelp")));
                Assert.True(ui.Run(() => menu.Visible));

                var message = Ui.Answer("Support Email", DialogResult.OK);
                ui.Run(() => Ui.Field<ToolStripMenuItem>(ui.Form, "supportEmailToolStripMenuItem").PerformClick());
                Assert.StartsWith("Support Email: support@login-portal.example,", await message);
                Assert.Equal("support@login-portal.example", ui.Run(() => Clipboard.GetText()));

                ui.Run(() => Ui.Field<ToolStripMenuItem>(ui.Form, "directFBChatToolStripMenuItem").PerformClick());
                Ui.AssertStarted(chat);
            }
        }

        [Fact]
        public void LogoAndRegisterLineOpenThePortal()
        {
            var portal = Ui.ShellUrl("https://login-portal.example");
            var register = Ui.ShellUrl("https://api.login-portal.example/register");
            using (var ui = new UiThread(() => new LoginFrm()))
            {
                ui.Run(() => Ui.Click(Ui.Find<PictureBox>(ui.Form, "pictureBox2")));
                Ui.AssertStarted(portal);
                ui.Run(() => Ui.Click(Ui.Find<Label>(ui.Form, "labelRegister")));
                Ui.AssertStarted(register);
            }
        }
    }
}

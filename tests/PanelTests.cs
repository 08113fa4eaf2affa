/*
 * Opens each norraren panel alone in a form on the shared UI thread and checks its images, texts
 * and links. The link tests place a marker script with Ui.ShellUrl before opening the panel and
 * click the button. They wait for the mark only after the window has closed, since the script runs
 * as its own process.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using norraren;
using Xunit;

namespace Tests
{
    public class PanelTests
    {
        [Theory]
        [InlineData(typeof(AcademyJoin))]
        [InlineData(typeof(DonateControl))]
        [InlineData(typeof(MoreApps))]
        [InlineData(typeof(SocialLinksControl))]
        [InlineData(typeof(SupportControl))]
        [InlineData(typeof(WatchTutorial))]
        [InlineData(typeof(SendFeedBack))]
        public void PanelOpensWithItsImages(Type panelType)
        {
            using (var window = Window.Of(() => (Control)Activator.CreateInstance(panelType)))
            {
                // Controls[0] is the panel itself, and only its direct children are checked;
                // RadButton counts as a ButtonBase.
                var pictured = Ui.Run(() => window.Form.Controls[0].Controls.Cast<Control>().Where(c => c is ButtonBase || c is PictureBox).ToList());
                // At least one button or picture box is required first, because Assert.All would
                // pass on an empty list.
                Assert.NotEmpty(pictured);
                Assert.All(pictured, c => Assert.NotNull(Ui.Run(() => c is PictureBox p ? p.Image : ((ButtonBase)c).Image)));
            }
        }

        [Fact]
        public void AgreementShowsTheLicenceReadOnly()
        {
            using (var window = Window.Of(() => new agreement()))
            {
                var text = window.Find<RichTextBox>("richTextBox1");
                // The licence is shown read-only, so the user cannot edit it.
                Assert.True(Ui.Run(() => text.ReadOnly));
                var licence = Ui.Run(() => text.Text);
                Assert.StartsWith("LICENSE AGREEMENT", licence);
                Assert.Contains("do not install or use this software", licence);
            }
        }

        [Theory]
        [InlineData(typeof(AcademyJoin), "radButtonJoinAcademy", "http://academy.example/software-join-academy")]
        [InlineData(typeof(SupportControl), "radButtonConnectFacebookInbox", "http://links.vendor.example/software-fb-chat")]
        [InlineData(typeof(SocialLinksControl), "BtnYoutube", "http://links.vendor.example/software-youtube")]
        [InlineData(typeof(SocialLinksControl), "BtnFacebookPage", "http://links.vendor.example/software-facebook")]
        [InlineData(typeof(SocialLinksControl), "BtnTwitter", "http://links.vendor.example/software-twitter")]
        [InlineData(typeof(SocialLinksControl), "BtnLinkedIn", "http://links.vendor.example/software-linkedin")]
        [InlineData(typeof(SocialLinksControl), "BtnInstagram", "http://links.vendor.example/software-Instagram")]
        [InlineData(typeof(SocialLinksControl), "BtnReddit", "http://links.vendor.example/software-reddit")]
        public void LinkButtonHandsItsUrlToTheShell(Type panelType, string button, string url)
        {
            // The marker must exist before the click, because the shell starts the URL as a file
            // in the working directory.
            var mark = Ui.ShellUrl(url);
            using (var window = Window.Of(() => (Control)Activator.CreateInstance(panelType)))
            {
                window.Click(button);
            }
            // Checked after the window is disposed, because the script runs as a separate process
            // and may finish later; AssertStarted waits up to about ten seconds.
            Ui.AssertStarted(mark);
        }

        [Fact]
        public void SupportShowsItsAddress()
        {
            using (var window = Window.Of(() => new SupportControl()))
            {
                // label18 holds the support address shown to the user.
                Assert.Equal("support@vendor.example", Ui.Run(() => Ui.Find<Label>(window.Form, "label18").Text));
            }
        }

        [Fact]
        public void WatchTutorialHandsTheHostsLinkToTheShell()
        {
            var mark = Ui.ShellUrl("http://tutorial.example/host-set-link");
            // The link set by the host, not a built-in one, must be the one that reaches the
            // shell.
            using (var window = Window.Of(() => new WatchTutorial { TutorialLink = "http://tutorial.example/host-set-link" }))
            {
                window.Click("radButtonTutorial");
            }
            Ui.AssertStarted(mark);
        }
    }
}

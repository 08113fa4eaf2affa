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
            using (var panel = (UserControl)Activator.CreateInstance(panelType))
            {
                var pictured = panel.Controls.Cast<Control>().Where(c => c is ButtonBase || c is PictureBox).ToList();
                Assert.NotEmpty(pictured);
                Assert.All(pictured, c => Assert.NotNull(c is PictureBox p ? p.Image : ((ButtonBase)c).Image));
            }
        }

        [Fact]
        public void AgreementShowsTheLicenceReadOnly()
        {
            using (var panel = new agreement())
            {
                var text = Ui.Find<RichTextBox>(panel, "richTextBox1");
                Assert.True(text.ReadOnly);
                Assert.StartsWith("LICENSE AGREEMENT", text.Text);
                Assert.Contains("do not install or use this software", text.Text);
            }
        }

        [Theory]
        [InlineData(typeof(AcademyJoin), "radButtonJoinAcademy", "http://academy.example/software-join-academy")]
        [InlineData(typeof(SupportControl), "radButtonConnectFacebookInbox", "http://links.vendor.example/software-fb-chat")]
        [InlineData(typeof(SocialLinksControl), "BtnYoutube", "http://links.vendor.example/software-youtube")]
        [InlineData(typeof(SocialLinksControl), "BtnFaceboookPage", "http://links.vendor.example/software-facebook")]
        [InlineData(typeof(SocialLinksControl), "BtnTwitter", "http://links.vendor.example/software-twitter")]
        [InlineData(typeof(SocialLinksControl), "BtnLinkedIn", "http://links.vendor.example/software-linkedin")]
        [InlineData(typeof(SocialLinksControl), "BtnInstagram", "http://links.vendor.example/software-Instagram")]
        [InlineData(typeof(SocialLinksControl), "BtnReddit", "http://links.vendor.example/software-reddit")]
        public void LinkButtonHandsItsUrlToTheShell(Type panelType, string button, string url)
        {
            var mark = Ui.ShellUrl(url);
            using (var panel = (UserControl)Activator.CreateInstance(panelType))
            {
                Ui.Click(Ui.Find<Control>(panel, button));
            }
            Ui.AssertStarted(mark);
        }

        [Fact]
        public void SupportShowsItsAddress()
        {
            using (var panel = new SupportControl())
            {
                Assert.Equal("support@vendor.example", Ui.Find<Label>(panel, "label18").Text);
            }
        }

        [Fact]
        public void WatchTutorialHandsTheHostsLinkToTheShell()
        {
            var mark = Ui.ShellUrl("http://tutorial.example/host-set-link");
            using (var panel = new WatchTutorial { TutorialLink = "http://tutorial.example/host-set-link" })
            {
                Ui.Click(Ui.Find<Control>(panel, "radButtonTutorial"));
            }
            Ui.AssertStarted(mark);
        }
    }
}

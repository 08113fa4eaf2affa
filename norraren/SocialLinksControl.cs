/*
 * Shows a "Follow us" heading above six image buttons set in two rows of three. Each button's
 * Click handler passes one fixed web address to Process.Start, so the system opens that page.
 * InitializeComponent creates, places and wires every control. It brackets the RadButton setup
 * with BeginInit/EndInit and SuspendLayout/ResumeLayout so that layout is applied once. The
 * handlers share no state.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace norraren
{
    // Public class named SocialLinksControl inherited from UserControl
    public class SocialLinksControl : UserControl
    {
        /// <summary>
        /// label24 only shows the heading text and has no handler.
        /// </summary>
        private Label label24;
        /// <summary>
        /// The six buttons form a grid through their Location values: rows at y 38 and 104, and
        /// columns at x 18, 99 and 178.
        /// </summary>
        private RadButton BtnReddit;
        private RadButton BtnInstagram;
        private RadButton BtnLinkedIn;
        private RadButton BtnTwitter;
        private RadButton BtnFacebookPage;
        private RadButton BtnYoutube;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null in this class.
        /// </summary>
        private IContainer components = null;

        // Constructor for the class
        public SocialLinksControl()
        {
            // Set up the layout and add visual components
            InitializeComponent();
        }

        // Event handler for the BtnYoutube click
        private void BtnYoutube_Click(object sender, System.EventArgs e)
        {
            // Start the Process to open the Youtube link
            Process.Start("http://links.vendor.example/software-youtube");
        }

        // Event handler for the BtnFacebookPage click
        private void BtnFacebookPage_Click(object sender, System.EventArgs e)
        {
            // Start the Process to open the Facebook link
            Process.Start("http://links.vendor.example/software-facebook");
        }

        // Event handler for the BtnTwitter click
        private void BtnTwitter_Click(object sender, System.EventArgs e)
        {
            // Start the Process to open the Twitter link
            Process.Start("http://links.vendor.example/software-twitter");
        }

        // Event handler for the BtnLinkedIn click
        private void BtnLinkedIn_Click(object sender, System.EventArgs e)
        {
            // Start the Process to open the LinkedIn link
            Process.Start("http://links.vendor.example/software-linkedin");
        }

        // Event handler for the BtnInstagram click
        private void BtnInstagram_Click(object sender, System.EventArgs e)
        {
            // Start the Process to open the Instagram link
            Process.Start("http://links.vendor.example/software-Instagram");
        }

        // Event handler for the BtnReddit click
        private void BtnReddit_Click(object sender, System.EventArgs e)
        {
            // Start the Process to open the Reddit link
            Process.Start("http://links.vendor.example/software-reddit");
        }

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose skip the components container, which this class never
            // creates.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true; on the disposing path the base
            // Control also releases the child controls added to Controls.
            base.Dispose(disposing);
        }

        // Set up the layout and visual components
        private void InitializeComponent()
        {
            this.label24 = new Label();
            this.BtnReddit = new RadButton();
            this.BtnInstagram = new RadButton();
            this.BtnLinkedIn = new RadButton();
            this.BtnTwitter = new RadButton();
            this.BtnFacebookPage = new RadButton();
            this.BtnYoutube = new RadButton();
            ((ISupportInitialize)this.BtnReddit).BeginInit();
            ((ISupportInitialize)this.BtnInstagram).BeginInit();
            ((ISupportInitialize)this.BtnLinkedIn).BeginInit();
            ((ISupportInitialize)this.BtnTwitter).BeginInit();
            ((ISupportInitialize)this.BtnFacebookPage).BeginInit();
            ((ISupportInitialize)this.BtnYoutube).BeginInit();
            this.SuspendLayout();
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Segoe UI", 12F);
            this.label24.Location = new Point(14, 13);
            this.label24.Name = "label24";
            this.label24.Size = new Size(76, 21);
            this.label24.TabIndex = 82;
            this.label24.Text = "Follow us";
            // 
            // BtnReddit
            // 
            this.BtnReddit.Cursor = Cursors.Hand;
            this.BtnReddit.Image = Properties.Resources.iconfinder_reddit_2308126;
            this.BtnReddit.ImageAlignment = ContentAlignment.MiddleCenter;
            this.BtnReddit.Location = new Point(178, 104);
            this.BtnReddit.Name = "BtnReddit";
            this.BtnReddit.Padding = new Padding(5);
            this.BtnReddit.Size = new Size(63, 59);
            this.BtnReddit.TabIndex = 81;
            this.BtnReddit.Click += new System.EventHandler(this.BtnReddit_Click);
            // 
            // BtnInstagram
            // 
            this.BtnInstagram.Cursor = Cursors.Hand;
            this.BtnInstagram.Image = Properties.Resources.iconfinder_Instagram_191275;
            this.BtnInstagram.ImageAlignment = ContentAlignment.MiddleCenter;
            this.BtnInstagram.Location = new Point(99, 104);
            this.BtnInstagram.Name = "BtnInstagram";
            this.BtnInstagram.Padding = new Padding(5);
            this.BtnInstagram.Size = new Size(63, 59);
            this.BtnInstagram.TabIndex = 80;
            this.BtnInstagram.Click += new System.EventHandler(this.BtnInstagram_Click);
            // 
            // BtnLinkedIn
            // 
            this.BtnLinkedIn.Cursor = Cursors.Hand;
            this.BtnLinkedIn.Image = Properties.Resources.iconfinder_linkedin_circle_color_107178;
            this.BtnLinkedIn.ImageAlignment = ContentAlignment.MiddleCenter;
            this.BtnLinkedIn.Location = new Point(18, 104);
            this.BtnLinkedIn.Name = "BtnLinkedIn";
            this.BtnLinkedIn.Padding = new Padding(5);
            this.BtnLinkedIn.Size = new Size(65, 59);
            this.BtnLinkedIn.TabIndex = 79;
            this.BtnLinkedIn.Click += new System.EventHandler(this.BtnLinkedIn_Click);
            // 
            // BtnTwitter
            // 
            this.BtnTwitter.Cursor = Cursors.Hand;
            this.BtnTwitter.Image = Properties.Resources.iconfinder_twitter_834708;
            this.BtnTwitter.ImageAlignment = ContentAlignment.MiddleCenter;
            this.BtnTwitter.Location = new Point(178, 38);
            this.BtnTwitter.Name = "BtnTwitter";
            this.BtnTwitter.Padding = new Padding(5);
            this.BtnTwitter.Size = new Size(63, 59);
            this.BtnTwitter.TabIndex = 78;
            this.BtnTwitter.Click += new System.EventHandler(this.BtnTwitter_Click);
            // 
            // BtnFacebookPage
            // 
            this.BtnFacebookPage.Cursor = Cursors.Hand;
            this.BtnFacebookPage.Image = Properties.Resources.iconfinder_facebook_circle_color_107175;
            this.BtnFacebookPage.ImageAlignment = ContentAlignment.MiddleCenter;
            this.BtnFacebookPage.Location = new Point(99, 38);
            this.BtnFacebookPage.Name = "BtnFacebookPage";
            this.BtnFacebookPage.Padding = new Padding(5);
            this.BtnFacebookPage.Size = new Size(63, 59);
            this.BtnFacebookPage.TabIndex = 76;
            this.BtnFacebookPage.Click += new System.EventHandler(this.BtnFacebookPage_Click);
            // 
            // BtnYoutube
            // 
            this.BtnYoutube.Cursor = Cursors.Hand;
            this.BtnYoutube.Image = Properties.Resources.iconfinder_youtube_circle_color_107167__3_;
            this.BtnYoutube.ImageAlignment = ContentAlignment.MiddleCenter;
            this.BtnYoutube.Location = new Point(18, 38);
            this.BtnYoutube.Name = "BtnYoutube";
            this.BtnYoutube.Padding = new Padding(5);
            this.BtnYoutube.Size = new Size(65, 59);
            this.BtnYoutube.TabIndex = 77;
            this.BtnYoutube.Click += new System.EventHandler(this.BtnYoutube_Click);
            // 
            // SocialLinksControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label24);
            this.Controls.Add(this.BtnReddit);
            this.Controls.Add(this.BtnInstagram);
            this.Controls.Add(this.BtnLinkedIn);
            this.Controls.Add(this.BtnTwitter);
            this.Controls.Add(this.BtnFacebookPage);
            this.Controls.Add(this.BtnYoutube);
            this.Name = "SocialLinksControl";
            this.Size = new Size(254, 176);
            ((ISupportInitialize)this.BtnReddit).EndInit();
            ((ISupportInitialize)this.BtnInstagram).EndInit();
            ((ISupportInitialize)this.BtnLinkedIn).EndInit();
            ((ISupportInitialize)this.BtnTwitter).EndInit();
            ((ISupportInitialize)this.BtnFacebookPage).EndInit();
            ((ISupportInitialize)this.BtnYoutube).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

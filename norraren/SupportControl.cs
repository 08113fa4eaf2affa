/*
 * Shows fixed support contact text in labels, plus one RadButton whose Click handler passes a
 * fixed chat address to Process.Start. InitializeComponent builds and places all the controls.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace norraren
{
    // Define a public class named SupportControl that inherits from UserControl
    public class SupportControl : UserControl
    {
        /// <summary>
        /// The labels only show text set in InitializeComponent; no handler reads or changes them.
        /// </summary>
        private Label label23;
        private Label label22;
        private Label label18;
        private Label label17;
        private Label label15;
        private RadButton radButtonConnectFacebookInbox;
        /// <summary>
        /// Nothing in this class assigns this container, so it stays null.
        /// </summary>
        private IContainer components = null;

        // Constructor for the SupportControl class
        public SupportControl()
        {
            // Set up the user control
            InitializeComponent();
        }

        // Event handler for the radButtonConnectFacebookInbox button click event
        private void RadButtonConnectFacebookInbox_Click(object sender, System.EventArgs e)
        {
            // Start a new process to open the URL in the default web browser
            Process.Start("http://links.vendor.example/software-fb-chat");
        }

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // Because components is never created here, this check lets Dispose go straight to the
            // base call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Set up the layout and visual components
        private void InitializeComponent()
        {
            this.label23 = new Label();
            this.label22 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label15 = new Label();
            this.radButtonConnectFacebookInbox = new RadButton();
            ((ISupportInitialize)this.radButtonConnectFacebookInbox).BeginInit();
            this.SuspendLayout();
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.label23.Location = new Point(9, 168);
            this.label23.Name = "label23";
            this.label23.Size = new Size(158, 21);
            this.label23.TabIndex = 80;
            this.label23.Text = "Alex Sample";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Segoe UI", 12F);
            this.label22.Location = new Point(9, 147);
            this.label22.Name = "label22";
            this.label22.Size = new Size(81, 21);
            this.label22.TabIndex = 79;
            this.label22.Text = "Developer";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Segoe UI", 12F);
            this.label18.ForeColor = SystemColors.Highlight;
            this.label18.Location = new Point(9, 113);
            this.label18.Name = "label18";
            this.label18.Size = new Size(183, 21);
            this.label18.TabIndex = 78;
            this.label18.Text = "support@vendor.example";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Segoe UI", 10F);
            this.label17.Location = new Point(9, 94);
            this.label17.Name = "label17";
            this.label17.Size = new Size(101, 19);
            this.label17.TabIndex = 77;
            this.label17.Text = "Support Email: ";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Segoe UI", 12F);
            this.label15.Location = new Point(9, 8);
            this.label15.Name = "label15";
            this.label15.Size = new Size(114, 21);
            this.label15.TabIndex = 76;
            this.label15.Text = "Need Support?";
            // 
            // radButtonConnectFacebookInbox
            // 
            this.radButtonConnectFacebookInbox.Cursor = Cursors.Hand;
            this.radButtonConnectFacebookInbox.Image = Properties.Resources.iconfinder_Facebook_Messenger_1298720;
            this.radButtonConnectFacebookInbox.Location = new Point(13, 36);
            this.radButtonConnectFacebookInbox.Name = "radButtonConnectFacebookInbox";
            this.radButtonConnectFacebookInbox.Padding = new Padding(5);
            this.radButtonConnectFacebookInbox.Size = new Size(223, 44);
            this.radButtonConnectFacebookInbox.TabIndex = 75;
            this.radButtonConnectFacebookInbox.Text = "          Facebook Messenger Direct Chat";
            this.radButtonConnectFacebookInbox.Click += new System.EventHandler(this.RadButtonConnectFacebookInbox_Click);
            // 
            // SupportControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.radButtonConnectFacebookInbox);
            this.Name = "SupportControl";
            this.Size = new Size(244, 194);
            ((ISupportInitialize)this.radButtonConnectFacebookInbox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

// Declare that this file belongs to the norraren namespace
namespace norraren
{
    // Declare a public class named WatchTutorial that inherits from UserControl
    public class WatchTutorial : UserControl
    {
        private Label label28;
        private RadButton radButtonTutorial;

        // Declare a public string variable named TutorialLink with a default website address
        public string TutorialLink = "https://www.vendor.example/";

        private IContainer components = null;

        // Declare a constructor for the WatchTutorial class that calls the InitializeComponent method
        public WatchTutorial()
        {
            InitializeComponent();
        }

        // Declare an event handler for when the radButtonTutorial is clicked that opens the TutorialLink in a web browser
        private void RadButtonTutorial_Click(object sender, System.EventArgs e)
        {
            // TutorialLink is read at click time, so a host can change it any time before the
            // click; the value goes straight to Process.Start.
            Process.Start(TutorialLink);
        }

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // components stays null; the guard skips it and base.Dispose handles the child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Set up the layout and visual components
        private void InitializeComponent()
        {
            this.label28 = new Label();
            this.radButtonTutorial = new RadButton();
            ((ISupportInitialize)this.radButtonTutorial).BeginInit();
            this.SuspendLayout();
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.label28.ForeColor = SystemColors.Highlight;
            this.label28.ImageAlign = ContentAlignment.BottomRight;
            this.label28.Location = new Point(16, 2);
            this.label28.Name = "label28";
            this.label28.Size = new Size(170, 42);
            this.label28.TabIndex = 81;
            this.label28.Text = "Watch Video Tutorial\r\n(Recommended)";
            this.label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // radButtonTutorial
            // 
            this.radButtonTutorial.Cursor = Cursors.Hand;
            this.radButtonTutorial.Font = new Font("Segoe UI", 12F);
            this.radButtonTutorial.Image = Properties.Resources.iconfinder_YouTube_191274__1_;
            this.radButtonTutorial.Location = new Point(3, 47);
            this.radButtonTutorial.Name = "radButtonTutorial";
            this.radButtonTutorial.Padding = new Padding(10, 0, 0, 0);
            this.radButtonTutorial.Size = new Size(194, 54);
            this.radButtonTutorial.TabIndex = 80;
            this.radButtonTutorial.Text = "Click Here";
            this.radButtonTutorial.Click += new System.EventHandler(this.RadButtonTutorial_Click);
            // 
            // WatchTutorial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label28);
            this.Controls.Add(this.radButtonTutorial);
            this.Name = "WatchTutorial";
            this.Size = new Size(201, 104);
            ((ISupportInitialize)this.radButtonTutorial).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using LiteDB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace norraren
{
    // Define a public class named SendFeedBack inherited from UserControl
    public class SendFeedBack : UserControl
    {
        private Button buttonSend;
        private BackgroundWorker backgroundWorker1;
        private PictureBox pictureBoxloading;
        private IContainer components = null;

        // The logs server's base address; a host may point it elsewhere
        public string LogsServerUrl = @"https://api.vendor.example";

        // Constructor for the class
        public SendFeedBack()
        {
            // Set up the layout and add visual components
            InitializeComponent();
        }

        // An event handler to handle the click of buttonSend
        private async void ButtonSend_Click(object sender, EventArgs e)
        {
            // Covers the whole flow, including opening the database, so any failure lands in the
            // catch that restores the button and spinner.
            try
            {
                // Show message asking if the user wants to send logs and errors
                if (MessageBox.Show(
                    "Logs and Errors will be sent to our servers, this operation can't be stopped, " +
                    "are you sure you want to continue?",
                    "Thank you for Helping Us!",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Make pictureBoxloading visible and disable buttonSend
                    pictureBoxloading.Visible = true;
                    // Disabled while awaiting so a second click cannot start an overlapping send
                    // of the same records.
                    buttonSend.Enabled = false;

                    // Connect to the local database containing the log records
                    using var data = new LiteDatabase(@"Filename=_Log-data.db;Connection=shared");
                    // The relative file name resolves against the process's current directory, not
                    // the executable's folder.
                    var logs = data.GetCollection<LogRecord>("logs_data");

                    // Get all log records from the database, read once so Any below does not re-run the query
                    var logRecords = logs.FindAll().ToArray();
                    
                    // If there are log records, send them to the server and delete them from the database
                    if (logRecords.Any())
                    {
                        var sent = await SendLogsToServer(logRecords);
                        if (sent)
                        {
                            // Records are dropped only when the send reported success; otherwise
                            // they stay for the next attempt.
                            data.DropCollection("logs_data");
                        }
                        else
                        {
                            // The catch below tells the user that the logs server was not reached.
                            throw new HttpRequestException("The logs server did not take the records");
                        }
                    }
                    // Make pictureBoxloading invisible and enable buttonSend
                    pictureBoxloading.Visible = false;
                    buttonSend.Enabled = true;
                    
                    // Show success message box
                    MessageBox.Show(
                        "Thank You! Feedback Sent Successfully",
                        "Send Feedback",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch
            {
                // Handle any exceptions and show an error message box
                pictureBoxloading.Visible = false;
                // The reset at the end of the try is skipped when something throws, so it is
                // repeated here.
                buttonSend.Enabled = true;
                MessageBox.Show(
                    @"Error Contacting Logs Server",
                    @"Send Feedback Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        // A helper method to send log records to the server via HTTP POST
        private async Task<bool> SendLogsToServer(IReadOnlyCollection<LogRecord> logsToSend)
        {
            // Returns true only when the server answers with a success status. Any exception
            // becomes false, which the caller shows as an error.
            try
            {
                // Serialize the log records to JSON
                var jss = new JavaScriptSerializer();
                var myContent = jss.Serialize(logsToSend);

                // Create an HTTP client and set the server's address
                using var client = new HttpClient
                { BaseAddress = new Uri(LogsServerUrl) };

                // Set up the HTTP POST request
                using var request = new HttpRequestMessage(
                    HttpMethod.Post,
                    @"/logs/Savelogs");

                // Set up the request content with the serialized log records
                var requestContent = @"logsList=" + WebUtility.UrlEncode(myContent);

                // The body is one form field, logsList, holding the URL-encoded JSON array, e.g.
                // logsList=[{...},{...}].
                request.Content = new StringContent(requestContent, Encoding.UTF8, "application/x-www-form-urlencoded");

                // Send the request
                using var response = await client.SendAsync(request);

                // Return true when the server took the logs
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                // Return false if there was any issue sending logs to the server
                return false;
            }
        }

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this check keeps Dispose
            // from touching null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Set up the layout and visual components
        private void InitializeComponent()
        {
            this.backgroundWorker1 = new BackgroundWorker();
            this.pictureBoxloading = new PictureBox();
            this.buttonSend = new Button();
            ((ISupportInitialize)this.pictureBoxloading).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxloading
            // 
            this.pictureBoxloading.Image = Properties.Resources.Ndsyl;
            this.pictureBoxloading.Location = new Point(3, 55);
            this.pictureBoxloading.Name = "pictureBoxloading";
            this.pictureBoxloading.Size = new Size(187, 43);
            this.pictureBoxloading.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxloading.TabIndex = 57;
            this.pictureBoxloading.TabStop = false;
            this.pictureBoxloading.Visible = false;
            // 
            // buttonSend
            // 
            this.buttonSend.BackColor = Color.White;
            this.buttonSend.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            this.buttonSend.Image = Properties.Resources.iconfinder_feedback_88405;
            this.buttonSend.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSend.Location = new Point(3, 3);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Padding = new Padding(20, 0, 0, 0);
            this.buttonSend.Size = new Size(187, 46);
            this.buttonSend.TabIndex = 56;
            this.buttonSend.Text = "Send Feedback";
            this.buttonSend.UseVisualStyleBackColor = false;
            this.buttonSend.Click += new EventHandler(this.ButtonSend_Click);
            // 
            // SendFeedBack
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pictureBoxloading);
            this.Controls.Add(this.buttonSend);
            this.Name = "SendFeedBack";
            this.Size = new Size(195, 101);
            ((ISupportInitialize)this.pictureBoxloading).EndInit();
            this.ResumeLayout(false);
        }
    }
}

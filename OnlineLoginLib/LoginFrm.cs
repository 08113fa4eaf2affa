/*
 * Shows a sign-in window and checks the entered email and encoded password against a web service
 * on a background worker, so the window stays responsive. The login button captures the inputs and
 * starts the worker, which runs TryLogin up to twice and updates the status label and progress bar
 * through InvokeIfRequired. A successful answer fills the public fields with the user id and keys
 * from the service, sets Applogin and lets the completion handler close the window. Otherwise the
 * completion handler restores the controls for another attempt. The public fields are read by
 * LoginFrm_Load, so callers set them before the form is shown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using norraren;

namespace OnlineLoginLib
{
    public partial class LoginFrm : Form
    {
        // Helper Lib
        /// <summary>
        /// Provides Helper Methods.
        /// </summary>
        private readonly HelperMethods _helpers = new HelperMethods();

        // Variables
        public bool Applogin;
        public string FrmTitle = "Welcome!";
        public string UserEmail = string.Empty;
        public string UserPassword = string.Empty;
        public string KeywordToolApiKey = string.Empty;
        public string YtVidTokenKey = string.Empty;
        public string EmVOnline = string.Empty;
        public string EmVSingle = string.Empty;
        public string EmVSave = string.Empty;
        public string Validationkey = string.Empty;
        public string ApplicationUrl = "https://login-portal.example";
        public string AuthServiceUrl = "https://api.login-portal.example";
        public double CurrentVersion = 1.0;
        public int AppId = 1;
        /// <summary>
        /// Stays -1 until a parsed service answer supplies a user id.
        /// </summary>
        public int UserId = -1;


        public LoginFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends one GET request and returns the raw response text. On any failure (timeout,
        /// network or HTTP error) it returns "ERROR", which is not JSON, so parsing it in TryLogin
        /// throws and that attempt returns false.
        /// </summary>
        private string AuthenticateUser(string email, string password, int appId, double currentVersion)
        {
            // The version is formatted with the invariant culture so a value such as 1.5 is sent
            // as "1.5" rather than "1,5" under a comma-decimal culture. Email and password are
            // escaped so characters such as '&' or '+' cannot break the query.
            string getRequest = AuthServiceUrl + "/Auth/AuthUser?email=" + Uri.EscapeDataString(email ?? string.Empty) + "&hashedpass=" + Uri.EscapeDataString(password ?? string.Empty) + "&appid=" + appId + "&currentVersion=" + currentVersion.ToString(CultureInfo.InvariantCulture);
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(getRequest);
                // Ten seconds, in milliseconds.
                httpWebRequest.Timeout = 10000;
                httpWebRequest.Method = "GET";
                httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (var stream = httpResponse.GetResponseStream())
                    {
                        using (var reader = new StreamReader(stream ?? throw new InvalidOperationException()))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch
            {
                return "ERROR";
            }
        }
        /// <summary>
        /// Runs the action on the UI thread when called from the worker, so worker code can update
        /// controls.
        /// </summary>
        public void InvokeIfRequired(dynamic control, MethodInvoker action, Control parentControl = null)
        {
            _helpers.InvokeIfRequired(control, action, parentControl);
        }
        private void LoginFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Copies the values a caller set before showing the form into the title and text
                // boxes.
                this.Text = FrmTitle;
                textBoxEmail.Text = UserEmail;
                textBoxPassword.Text = UserPassword;

            }
            catch
            {
                MessageBox.Show(@"Error Loading Application, Please Contact Support", @"App Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                Close();
            }
        }
        private void PictureBox2_Click(object sender, EventArgs e)
        {
            Process.Start("https://login-portal.example");
        }
        /// <summary>
        /// Locks the button so a second worker run cannot start while this one is busy. It shows
        /// progress at 1 of the designer's maximum of 4. The password is encoded before it is
        /// stored and sent.
        /// </summary>
        private void ButtonLogin_Click(object sender, EventArgs e)
        {
            buttonLogin.Enabled = false;
            progressBarStart.Visible = true;
            progressBarStart.Value = 1;
            pictureBoxLoading.Visible = true;
            labelStatus.Visible = true;
            UserEmail = textBoxEmail.Text;
            UserPassword = _helpers.Encode(textBoxPassword.Text);

            // Start worker
            backgroundWorkerLogin.RunWorkerAsync();
        }
        /// <summary>
        /// Returns true once the attempt is finished, whether it was accepted, rejected, blocked by
        /// a required update or stopped by an empty email. It returns false only when an exception
        /// escapes, such as an unparseable answer or a missing field, and that is the only case the
        /// caller retries.
        /// </summary>
        private bool TryLogin()
        {
            try
            {
                InvokeIfRequired(labelStatus, delegate { labelStatus.Text = @"Checking Info..."; });

                if (UserEmail.Length == 0)
                {
                    MessageBox.Show(@"Please enter your Email", @"Login error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return true;
                }

                // Progress goes from 1 to 3. The later +2 would reach 5 but is clamped to the
                // maximum of 4.
                InvokeIfRequired(progressBarStart, delegate { progressBarStart.Increment(2); });

                InvokeIfRequired(labelStatus, delegate { labelStatus.Text = @"Authenticating..."; });

                var result = AuthenticateUser(UserEmail, UserPassword, AppId, CurrentVersion);

                InvokeIfRequired(progressBarStart, delegate { progressBarStart.Increment(2); });

                // The answer is read as a dynamic JSON object, so a missing or mistyped field
                // throws at the assignment that uses it and sends control to the catch below.
                dynamic o = JsonConvert.DeserializeObject(result);

                UserId = o.UserID;
                YtVidTokenKey = o.vqToken;
                KeywordToolApiKey = o.kapi;
                EmVOnline = o.EmVOnline;
                EmVSingle = o.EmVSingle;
                EmVSave = o.EmVSave;
                Validationkey = o.Validationkey;

                string status = o.Status;
                string rupdate = o.Rupdate;
                bool bugs = o.Bugs;

                // A bugs flag from the service stops the login even when the status is OK.
                if (bugs)
                {
                    MessageBox.Show(@"The Application Contains Some Bugs, and we are working on it, Please Try Again Later", @"Application Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return true;
                }

                switch (status)
                {
                    case "OK":
                        // When an update is required, both buttons end the attempt without setting
                        // Applogin. OK also opens the application page.
                        if (rupdate == "TRUE")
                        {
                            if (MessageBox.Show(@"Please Update The Software, a new version is released", @"Update Required!", MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                Process.Start(ApplicationUrl);
                                return true;
                            }
                            else
                            {
                                return true;
                            }
                        }

                        Applogin = true;

                        InvokeIfRequired(progressBarStart, delegate { progressBarStart.Increment(1); });
                        InvokeIfRequired(labelStatus, delegate
                        {
                            labelStatus.Text = @"Login ok";
                        });
                        // Holds the worker for a second so "Login ok" is visible before the
                        // completion handler closes the form.
                        Thread.Sleep(1000);
                        break;
                    default:
                        MessageBox.Show(@"ACCESS DENIED, Please Check Your Email And Password, And Try Again", @"Application Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        break;
                }
                return true;
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Runs off the UI thread. The UI updates go through InvokeIfRequired, and the result
        /// reaches the completion handler only through Applogin.
        /// </summary>
        private void BackgroundWorkerLogin_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (TryLogin()) return;

                // Resets progress before the retry so the second attempt counts up from 1 again.
                _helpers.InvokeIfRequired(progressBarStart, delegate { progressBarStart.Value = 1; }, null);

                // A second failed try, such as no answer from the service, is shown by the catch below.
                if (!TryLogin())
                    throw new WebException("No answer from the sign-in service");
            }
            catch
            {
                MessageBox.Show(@"Error communicating with the server...Please Try Again in Few Seconds, or Contact support",
                    @"Application Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Applogin = false;
            }
        }
        /// <summary>
        /// Runs after DoWork ends. On success it closes the form, and the public fields keep the
        /// values read from the service. On any other outcome it restores the controls from
        /// ButtonLogin_Click so the user can retry.
        /// </summary>
        private void BackgroundWorkerLogin_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (Applogin)
            {
                Close();
            }
            else
            {
                buttonLogin.Enabled = true;
                progressBarStart.Visible = false;
                // Back to 1, the value ButtonLogin_Click starts from.
                progressBarStart.Value = 1;
                pictureBoxLoading.Visible = false;
                labelStatus.Visible = false;
            }

        }
        private void LabelHelp_Click(object sender, EventArgs e)
        {
            var label = (Label)sender;

            // The point (0, label height) is the label's bottom-left corner. Converting it to
            // screen coordinates makes the menu open just under the label.
            var p = new Point(0, label.Height);
            p = label.PointToScreen(p);

            contextMenuStripHelp.Show(p);
        }
        private void SupportEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the address to the clipboard, then confirms it to the user.
            Clipboard.SetText(@"support@login-portal.example");
            MessageBox.Show(@"Support Email: support@login-portal.example, Copied To Clipboard, Feel Free To Send an Email any time", @"Support Email", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        private void DirectFBChatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://chat-link.example/fb-page-message");
        }
        private void LabelRegister_Click(object sender, EventArgs e)
        {
            Process.Start("https://api.login-portal.example/register");
        }
    }
}

/*
 * Collects a user's contact details, a problem description and a list of local files across three
 * wizard tab pages, then submits them in a fixed order: a notification email to a support mailbox,
 * an FTP-over-TLS upload of every listed file, and a confirmation email to the user with the team
 * addresses on CC. Contact fields, the team address list and the chosen SMTP port (25 or 8889) are
 * read from and written back through cSettings, so they persist between sessions. Navigation is
 * gated by validation: Next on step 1 needs a well-formed email, Next on step 2 needs four
 * non-empty text fields, and Send repeats those checks and also needs at least one file. The send
 * itself runs in timer1's Tick handler, which turns the timer off first, reports progress in the
 * status strip, and pumps messages with DoEvents because all work stays on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace DrareDor
{
    /// <summary>
    /// Apart from mailport, the state lives in the controls themselves: lvFiles holds the file
    /// paths, lstEmailAddress holds the team addresses and the text boxes hold the issue, so every
    /// handler reads them directly.
    /// </summary>
    public class uExpertEval : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owns timer1 and the tooltip created in localizeUI, and both are released when Dispose
        /// disposes this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel txtStatus;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        /// <summary>
        /// Supplies every localized caption and message by key; the designer uses a separate
        /// ComponentResourceManager only for the images.
        /// </summary>
        System.Resources.ResourceManager resx = DrareDor.Properties.Resources.ResourceManager;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem mnuPort8889;
        private System.Windows.Forms.ToolStripMenuItem mnuPort25;
        private Panel pnlMain;
        private TabControl tabWizard;
        private TabPage tabStep1;
        private Label lblHeading1;
        private TabPage tabStep2;
        private Panel panel2;
        private Label lblRequired;
        private Label lblName;
        private TextBox txtEmail;
        private TextBox txtPhone;
        private Label lblPhone;
        private TextBox txtName;
        private TextBox txtCompany;
        private Label lblCompany;
        private Label lblHeading2;
        private Panel panel3;
        private RichTextBox lblOverview1;
        private PictureBox picBox1;
        private Panel panel4;
        private Label lblCommunication;
        private Label lblAddAddress;
        private Button bRemoveEmail;
        private Button bAddEmail;
        private TabPage tabStep3;
        private Label lblStep1;
        private Button bPrev2;
        private Button bNext2;
        private Label lblStep2;
        private Button bPrev1;
        private Button bPrev3;
        private Button bNext3;
        private Label lblStep3;
        private Button bNext1;
        private Label lblHeading4;
        private Panel panel5;
        private Label lblSpecifics;
        private TextBox txtSpecifics;
        private TextBox txtEnvironment;
        private Label lblEnvironment;
        private TextBox txtDescription;
        private Label lblDescription;
        private TextBox txtTitle;
        private Label lblTitle;
        private Label lblHeading5;
        private Panel panel6;
        private RichTextBox rtxtStep2;
        private PictureBox pictureBox2;
        private Label lblHeading7;
        private Panel panel7;
        private RichTextBox rtxtStep3;
        private PictureBox pictureBox3;
        private Label lblHeading6;
        private Label lblHeading8;
        private Panel panel8;
        /// <summary>
        /// Each item's Text is a full local path. This list drives the upload loop, the progress
        /// bar maximum and the file lists written into both emails.
        /// </summary>
        private ListView lvFiles;
        private Button bRemove;
        private Button bClear;
        private Button bAdd;
        private Button bSend;
        /// <summary>
        /// Mirrors the "team" table of the settings store: Load fills it from there, and the add
        /// and remove handlers update both the list and the store.
        /// </summary>
        private ListBox lstEmailAddress;
        private TextBox txtAddEmail;
        private Label lblMemberList;
        private Label lblHeading3;
        private Label lblEmail;

        /// <summary>
        /// Starts at 25 and is overwritten in Load from the stored "mailport" value; the two port
        /// menu handlers change it and persist the choice.
        /// </summary>
        private int mailport = 25;
        /// <summary>
        /// Base URI only; CheckForFile builds one target URI per file from it.
        /// </summary>
        private string ftpServer = "ftp://www.solsavex.example";
        // The logins are settings of the program's configuration file, not of its code.
        private string username = ConfigurationManager.AppSettings["ftpUsername"];
        private string password = ConfigurationManager.AppSettings["ftpPassword"];

        /// <summary>
        /// Only builds the control tree; the saved settings are read later, in the Load handler.
        /// </summary>
        public uExpertEval()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Runs once when the control loads. It localizes the captions first, then fills the
        /// contact fields, the SMTP port and the team list from cSettings.
        /// </summary>
        private void uExpertEval_Load(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                localizeUI();
                // The single column is created here rather than in the designer, 25 pixels
                // narrower than the list; bAdd_Click re-applies the same width.
                lvFiles.Columns.Add(resx.GetString("RES_2051"), lvFiles.Width - 25);

                //load settings
                cSettings settings = new cSettings();
                // The keys and group names match what bNext1_Click passes to saveSetting, so the
                // contact values round-trip between sessions.
                txtName.Text = settings.loadSetting("name", "contact");
                txtCompany.Text = settings.loadSetting("company", "contact");
                txtEmail.Text = settings.loadSetting("email", "contact");
                txtPhone.Text = settings.loadSetting("phone", "contact");
                // Non-numeric text makes Convert.ToInt32 throw, which jumps to the catch below and
                // skips loading the team list and setting the menu checks.
                mailport = Convert.ToInt32(settings.loadSetting("mailport", "misc"));

                // The DataSet and its reader are both disposed by the using blocks, even if
                // reading a row throws.
                using (DataSet ds= settings.getDataSet())
                {
                    //Check for and load team members
                    using (DataTableReader dr = ds.CreateDataReader(ds.Tables["team"]))
                    {
                        if (dr.HasRows)
                        {   //members of team are on the list
                            while (dr.Read())
                            {
                                // Only the first column of each "team" row is used, as one address
                                // per row.
                                lstEmailAddress.Items.Add(dr.GetValue(0).ToString());
                            }
                        }
                        dr.Close();
                    }
                }

                settings = null;

                // Only 25 and 8889 change the checks. Any other stored value leaves the menu as
                // the designer set it, with port 25 checked, while mailport keeps the stored
                // number.
                if (mailport == 25)
                {
                    mnuPort25.Checked = true;
                    mnuPort8889.Checked = false;
                }
                else if (mailport == 8889)
                {
                    mnuPort25.Checked = false;
                    mnuPort8889.Checked = true;
                }
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The cursor is restored on the failure path too, so a failed load does not leave
                // the wait cursor showing.
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Validation runs on the UI thread. The actual sending is deferred to the timer, and Send,
        /// Remove and Clear stay disabled until the tick finishes or fails.
        /// </summary>
        private void bSend_Click(object sender, System.EventArgs e)
        {
            if (validateBeforeSend())
            {
                // bAdd stays enabled; only the controls named here are locked until timer1_Tick
                // re-enables them.
                bSend.Enabled = bRemove.Enabled = bClear.Enabled = false;
                // The Tick handler turns the timer off as its first step, so each successful
                // validation results in exactly one send.
                timer1.Enabled = true;
            }
        }


        /// <summary>
        /// Checks the fields in a fixed order and returns false at the first failure. The email
        /// check shows no message here, while each later check shows its own. The four text checks
        /// repeat bNext2_Click, and only this method requires a non-empty file list.
        /// </summary>
        private bool validateBeforeSend()
        {
            try
            {
                if (!IsValidEmailAddress(txtEmail.Text)) { return false; }
                if (txtTitle.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2022"), resx.GetString("RES_2021"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (txtDescription.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2025"), resx.GetString("RES_2024"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (txtEnvironment.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2028"), resx.GetString("RES_2027"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (txtSpecifics.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2031"), resx.GetString("RES_2030"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // The only place that requires files, so a user who never opens step 3's Add
                // dialog cannot submit.
                if (lvFiles.Items.Count < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2065"), resx.GetString("RES_2066"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Performs the whole submission in three stages: support email, file uploads, then
        /// confirmation email. A failure at any stage jumps to the catch, and the later stages do
        /// not run.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The timer is turned off before any DoEvents call, so pumped messages cannot raise
            // another Tick and start a second send.
            timer1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            progressBar.Minimum = 0;
            // With 3 files, Maximum is 5 and Value starts at 1. The support email steps it to 2,
            // and each upload steps it to 3, 4 and 5, so the bar is full once the last file is
            // uploaded.
            progressBar.Maximum = lvFiles.Items.Count + 2;
            progressBar.Step = 1;
            progressBar.Value = 1;
            progressBar.Visible = true;
            txtStatus.Text = resx.GetString("RES_2068");
            // All work runs on the UI thread, so DoEvents is what lets the status text and
            // progress bar repaint between stages.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                //send email problem notifications
                MailMessage msg = new MailMessage();
                msg.To.Add("support@solsavex.example");
                msg.Subject = "Performance Expert Issue Submitted";
                msg.From = new MailAddress("support@solsavex.example");
                msg.Body = "A performance issue has been submitted from:\r\n\n";
                // Carries the contact fields as currently typed on step 1; bNext1_Click saved them
                // when the user moved on.
                msg.Body = msg.Body + "Name: " + txtName.Text + "\r\nEmail: " + txtEmail.Text + "\r\nPhone: " + txtPhone.Text + "\r\nCompany: " + txtCompany.Text + "\r\n\n";

                //load license info to check for product type
                cLicense license = new cLicense();
                // draredor.lic is checked first; performanceexpert.lic is looked at only when
                // the first is not valid. With neither file valid, no license line is written.
                if (license.IsLicenseFileValid("draredor.lic"))
                {
                    msg.Body = msg.Body + "Enterprise License: " + license.GetLicense("draredor.lic") + "\r\n\n";
                }
                else if (license.IsLicenseFileValid("performanceexpert.lic"))
                {
                    msg.Body = msg.Body + "Expert License: " + license.GetLicense("performanceexpert.lic") + "\r\n\n";
                }
                license = null;   //dispose of object

                // In this first message the team addresses appear only as body text; they become
                // CC recipients only in the confirmation email.
                if (lstEmailAddress.Items.Count > 0) //any address loaded from xml settings file
                {
                    int i = 0;
                    msg.Body = msg.Body + "Include these additional email addresses on all communication:\r\n";
                    while (i < lstEmailAddress.Items.Count)
                    {
                        msg.Body = msg.Body + lstEmailAddress.Items[i].ToString() + "\r\n";
                        i = i + 1;
                    }
                    msg.Body = msg.Body + "\n";

                }

                // The body order (title, description, specifics, environment) differs from the
                // form order, where environment comes before specifics.
                msg.Body = msg.Body + "Title: " + txtTitle.Text + "\r\nProblem: " + txtDescription.Text + "\r\nQuestion: " + txtSpecifics.Text + "\r\nEnvironment: " + txtEnvironment.Text + "\r\n\n";
                msg.Body = msg.Body + "Uploaded Capture Files:\r\n";

                // This message lists only the bare file names, taken from the full paths with
                // Path.GetFileName; the confirmation email lists the full local paths instead.
                for (int i = 0; i < lvFiles.Items.Count; i++)
                {
                    msg.Body = msg.Body + Path.GetFileName(lvFiles.Items[i].Text) + "\r\n";
                }

                // Uses the port chosen in the menu, with SMTP credentials from the application
                // settings and TLS turned on. If Send throws, no files are uploaded and no
                // confirmation is sent.
                SmtpClient client = new SmtpClient("mail.solsavex.example", mailport);
                client.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["smtpUsername"], ConfigurationManager.AppSettings["smtpPassword"]);
                client.EnableSsl = true;
                client.Send(msg);

                // Counts the support email as the first progress step.
                progressBar.PerformStep();
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;

                //send files to QC ftp site
                CheckForFile();

                //mail copy to originating email address and CC to all addresses
                MailMessage newMsg = new MailMessage();
                // Reached only after every upload has succeeded, because CheckForFile rethrows any
                // failure to the catch at the end of this method.
                newMsg.To.Add(txtEmail.Text);
                // Each team address becomes a CC recipient, and the support mailbox is added after
                // them.
                for (int i = 0; i < lstEmailAddress.Items.Count; i++)
                {
                    newMsg.CC.Add(lstEmailAddress.Items[i].ToString());
                }
                newMsg.CC.Add("support@solsavex.example");
                newMsg.Subject = "Your SolsaVex Performance Expert issue has been submitted...";
                newMsg.From = new MailAddress("support@solsavex.example");
                newMsg.Body = "Hello -\r\n\nThank you for contacting a SolsaVex Performance Expert.  One of our Performance Experts will review your issue and quickly respond directly to you regarding this problem.\r\n\n";
                newMsg.Body = newMsg.Body + "If you need to contact us immediately, support@solsavex.example is usually the best 24x7 method.  You can also call us at (555) 555-0100 during normal business hours (Pacific Time).\r\n\n";
                newMsg.Body = newMsg.Body + "Your contact info was listed as follows:\r\n";
                newMsg.Body = newMsg.Body + "Name: " + txtName.Text + "\r\nEmail: " + txtEmail.Text + "\r\nPhone: " + txtPhone.Text + "\r\nCompany: " + txtCompany.Text + "\r\n\n";

                // Repeats the team address block from the first message so the user sees who is
                // included.
                if (lstEmailAddress.Items.Count > 0) //any address loaded from xml settings file
                {
                    int i = 0;
                    newMsg.Body = newMsg.Body + "Additional email addresses to be included on all communication:\r\n";
                    while (i < lstEmailAddress.Items.Count)
                    {
                        newMsg.Body = newMsg.Body + lstEmailAddress.Items[i].ToString() + "\r\n";
                        i = i + 1;
                    }
                    newMsg.Body = newMsg.Body + "\n";
                }

                newMsg.Body = newMsg.Body + "Problem Overview:\r\n";
                newMsg.Body = newMsg.Body + "Title: " + txtTitle.Text + "\r\nProblem: " + txtDescription.Text + "\r\nQuestion: " + txtSpecifics.Text + "\r\nEnvironment: " + txtEnvironment.Text + "\r\n\n";
                newMsg.Body = newMsg.Body + "Files Sent to SolsaVex:\r\n";

                for (int i = 0; i < lvFiles.Items.Count; i++)
                {
                    // Full local paths here, unlike the bare names sent to support.
                    newMsg.Body = newMsg.Body + lvFiles.Items[i].Text + "\r\n";
                }
                // A second client is built with the same port, credentials and TLS setting as the
                // first.
                SmtpClient newClient = new SmtpClient("mail.solsavex.example", mailport);
                newClient.Credentials = new System.Net.NetworkCredential(ConfigurationManager.AppSettings["smtpUsername"], ConfigurationManager.AppSettings["smtpPassword"]);
                newClient.EnableSsl = true;
                newClient.Send(newMsg);

                //send thank-you
                MessageBox.Show(this, resx.GetString("RES_2072") + "\r\n\n" + resx.GetString("RES_2073"), resx.GetString("RES_2000"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // On success only the issue fields and the file list are reset. The contact
                // details and team list stay, since they are already stored in the settings.
                txtStatus.Text = resx.GetString("RES_2074");
                progressBar.Visible = false;
                bSend.Enabled = bRemove.Enabled = bClear.Enabled = true;
                txtTitle.Text = "";
                txtDescription.Text = "";
                txtSpecifics.Text = "";
                txtEnvironment.Text = "";
                lvFiles.Items.Clear();

                Application.DoEvents();
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // On failure the message is shown twice, in a dialog and in the status bar. The
                // issue fields and file list are kept so the user can retry; files uploaded before
                // the failure stay on the server, and a retry uploads them again under new
                // tick-prefixed names.
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtStatus.Text = "Status: Error - " + ex.Message + "  Please contact SolsaVex Support.";
                progressBar.Visible = false;
                bSend.Enabled = bRemove.Enabled = bClear.Enabled = true;
                Cursor.Current = Cursors.Default;
            }

        }


        /// <summary>
        /// Uploads each file in lvFiles, in list order, as one FTP request per file. It returns
        /// true when all uploads finish and otherwise leaves by exception, which the caller's catch
        /// reports.
        /// </summary>
        private bool CheckForFile()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Declared outside the loop so the finally block can close the streams of a file whose
            // upload was interrupted.
            Stream requestStream = null;
            FileStream fileStream = null;

            try
            {
                FtpWebRequest r = (FtpWebRequest)WebRequest.Create(ftpServer);
                NetworkCredential serverCredential = new NetworkCredential(username, password);
                r.Credentials = serverCredential;

                //upload each file in ListView
                for (int i = 0; i < lvFiles.Items.Count; i++)
                {
                    // The target is the base URI, "//", the current DateTime.Now.Ticks, a space
                    // and the file name. Ticks count in units of 100 nanoseconds, so the same file
                    // sent in two submissions gets two different remote names.
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "//" + DateTime.Now.Ticks + " " + Path.GetFileName(lvFiles.Items[i].Text));
                    NetworkCredential credential = new NetworkCredential(username, password);
                    request.Credentials = credential;

                    // KeepAlive false closes the control connection after each file. A null Proxy
                    // sends the request directly rather than through the default proxy. The login
                    // and the file go over TLS.
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.KeepAlive = false;
                    request.Proxy = null;
                    request.EnableSsl = true;

                    // Fills the RES_2069 format with the 1-based position, the total and the full
                    // path; for the second of three files these are "2", "3" and that path.
                    txtStatus.Text = string.Format(resx.GetString("RES_2069"), Convert.ToString(i + 1), lvFiles.Items.Count.ToString(), lvFiles.Items[i].Text);
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;
                    // The request stream is opened before the local file, so a local file that
                    // cannot be opened fails after the FTP transfer has already begun.
                    requestStream = request.GetRequestStream();
                    fileStream = File.Open(lvFiles.Items[i].Text, FileMode.Open, FileAccess.Read);
                    // Copies in 1 KB chunks until Read returns 0, which marks the end of the file;
                    // each Write sends only the bytesRead bytes actually filled.
                    byte[] buffer = new byte[1024];

                    while (true)
                    {
                        int bytesRead = fileStream.Read(buffer, 0, buffer.Length);

                        if (bytesRead == 0)
                            break;

                        requestStream.Write(buffer, 0, bytesRead);
                    }
                    // The request stream must be closed to finish the transfer before GetResponse
                    // reads the server's reply; FtpWebRequest reports an error reply by throwing
                    // WebException there.
                    requestStream.Close();

                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    response.Close();

                    // Close streams
                    if (requestStream != null)
                        requestStream.Close();

                    // Closing here releases each file before the next one opens. The finally block
                    // closes the last streams again, which has no effect on a stream that is
                    // already closed.
                    if (fileStream != null)
                        fileStream.Close();

                    txtStatus.Text = string.Format(resx.GetString("RES_2070"), lvFiles.Items[i].Text);
                    // One progress step per uploaded file, following the step taken for the
                    // support email.
                    progressBar.PerformStep();
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;
                }
                txtStatus.Text = resx.GetString("RES_2071");
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                return true;
            }
            catch (UriFormatException e)
            {
                // Every catch rethrows, so any failure reaches timer1_Tick's catch, which shows
                // the message and re-enables the buttons.
                throw e;
            }
            catch (WebException e)
            {
                throw e;
            }
            catch (IOException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs on both success and failure, so the last opened file handle is released
                // even when an upload is interrupted.
                if (requestStream != null)
                    requestStream.Close();

                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Adds each picked file unless the same path string is already listed.
        /// </summary>
        private void bAdd_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                OpenFileDialog AddFile = new OpenFileDialog();

                AddFile.Title = resx.GetString("RES_0901");
                AddFile.Filter = resx.GetString("RES_0900");

                // FilterIndex is 1-based, so the dialog opens with the fourth filter pair of the
                // RES_0900 string preselected.
                AddFile.FilterIndex = 4;
                AddFile.Multiselect = true;

                if (AddFile.ShowDialog() == DialogResult.OK)
                {
                    Application.DoEvents();
                    string[] filenames = AddFile.FileNames;
                    lvFiles.Columns[0].Width = lvFiles.Width - 25;

                    foreach (string s in filenames)
                    {
                        bool found = false;

                        //check for dupes
                        for (int i = 0; i < lvFiles.Items.Count; i++)
                        {
                            // The comparison is exact and case-sensitive, so the same path typed
                            // with different letter case would be listed twice; bAddEmail_Click,
                            // in contrast, compares addresses case-insensitively.
                            if (s == lvFiles.Items[i].Text)
                            {
                                found = true;
                            }
                        }
                        if (found == false)
                        {
                            // The item text is the full path, which CheckForFile later opens and
                            // uploads.
                            ListViewItem item = new ListViewItem(s, 0);
                            lvFiles.Items.Add(item);
                        }
                    }

                }
                Cursor.Current = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }

        }

        private void bClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (lvFiles.Items.Count > 0)
                {
                    // Asks only when there is something to clear; the default button is No, so
                    // pressing Enter keeps the list.
                    DialogResult Answer = MessageBox.Show(resx.GetString("RES_2054"), resx.GetString("RES_2055"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (Answer == DialogResult.Yes)
                    {
                        lvFiles.Items.Clear();
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedIndices.Count > 0) //something is selected, delete it!
                {
                    // lvFiles has MultiSelect off, so SelectedItems[0] is the only selected item,
                    // and it is both named in the prompt and removed.
                    DialogResult Answer = MessageBox.Show(string.Format(resx.GetString("RES_2056"), lvFiles.SelectedItems[0].Text), resx.GetString("RES_2057"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (Answer == DialogResult.Yes)
                    {
                        lvFiles.SelectedItems[0].Remove();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Whatever CheckOnClick toggled, both check states are set explicitly, so clicking the
        /// already-checked item leaves it checked and the two items stay exclusive.
        /// </summary>
        private void mnuPort25_Click(object sender, EventArgs e)
        {
            try
            {
                mailport = 25;
                mnuPort25.Checked = true;
                mnuPort8889.Checked = false;
                cSettings settings = new cSettings();
                // Stored as text; the Load handler converts it back with Convert.ToInt32 on the
                // next start.
                settings.saveSetting("25", "mailport", "misc");
                settings = null;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuPort8889_Click(object sender, EventArgs e)
        {
            try
            {
                mailport = 8889;
                mnuPort8889.Checked = true;
                mnuPort25.Checked = false;
                cSettings settings = new cSettings();
                settings.saveSetting("8889", "mailport", "misc");
                settings = null;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Sets every caption and tooltip from resx by key, which is why the designer captions are
        /// just the control names. It must run before the Load handler shows the form's data.
        /// </summary>
        private void localizeUI()
        {
            tabStep1.Text = resx.GetString("RES_2004");
            tabStep2.Text = resx.GetString("RES_2005");
            tabStep3.Text = resx.GetString("RES_2006");
            txtStatus.Text = resx.GetString("RES_2074");
            bPrev1.Text = resx.GetString("RES_2001");
            bNext1.Text = resx.GetString("RES_2002");
            bPrev2.Text = resx.GetString("RES_2001");
            bNext2.Text = resx.GetString("RES_2002");
            bPrev3.Text = resx.GetString("RES_2001");
            bNext3.Text = resx.GetString("RES_2002");
            bAddEmail.Text = resx.GetString("RES_2011");
            bRemoveEmail.Text = resx.GetString("RES_2012");
            // Three resource strings are joined with blank lines between them, after a leading
            // line break.
            lblOverview1.Text = "\r\n" + resx.GetString("RES_2017") + "\r\n\n" + resx.GetString("RES_2018") + "\r\n\n" + resx.GetString("RES_2019");
            lblHeading1.Text = " " + resx.GetString("RES_2007");
            lblHeading2.Text = " " + resx.GetString("RES_2008");
            lblHeading3.Text = " " + resx.GetString("RES_2009");
            // RES_2003 is used as a format string with the step number as its argument, and the
            // same key serves all three step labels.
            lblStep1.Text = " " + string.Format(resx.GetString("RES_2003"), "1");
            lblCommunication.Text = "\r\n" + resx.GetString("RES_2016");
            lblRequired.Text = resx.GetString("RES_2010");
            lblName.Text = resx.GetString("RES_2032");
            lblCompany.Text = resx.GetString("RES_2034");
            lblEmail.Text = resx.GetString("RES_2036");
            lblPhone.Text = resx.GetString("RES_2038");
            lblAddAddress.Text = resx.GetString("RES_2040");
            lblMemberList.Text = resx.GetString("RES_2043");

            lblTitle.Text = resx.GetString("RES_2020");
            lblDescription.Text = resx.GetString("RES_2023");
            lblEnvironment.Text = resx.GetString("RES_2026");
            lblSpecifics.Text = resx.GetString("RES_2029");
            lblHeading4.Text = " " + resx.GetString("RES_2044");
            lblHeading5.Text = " " + resx.GetString("RES_2045");
            lblStep2.Text = " " + string.Format(resx.GetString("RES_2003"), "2");
            rtxtStep2.Text = "\r\n" + resx.GetString("RES_2046");

            lblHeading6.Text = " " + resx.GetString("RES_2013");
            lblHeading7.Text = " " + resx.GetString("RES_2014");
            lblHeading8.Text = " " + resx.GetString("RES_2015");
            lblStep3.Text = " " + string.Format(resx.GetString("RES_2003"), "3");
            bAdd.Text = resx.GetString("RES_2047");
            bRemove.Text = resx.GetString("RES_2048");
            bClear.Text = resx.GetString("RES_2049");
            bSend.Text = resx.GetString("RES_2052");
            rtxtStep3.Text = "\r\n" + resx.GetString("RES_2053");

            //tooltips
            ToolTip toolTip1 = new System.Windows.Forms.ToolTip(components);
            // Delays of 1 ms make the tips appear almost immediately on hover.
            toolTip1.ReshowDelay = 1;
            toolTip1.InitialDelay = 1;
            toolTip1.SetToolTip(txtName, resx.GetString("RES_2033"));
            toolTip1.SetToolTip(txtCompany, resx.GetString("RES_2035"));
            toolTip1.SetToolTip(txtEmail, resx.GetString("RES_2037"));
            toolTip1.SetToolTip(txtPhone, resx.GetString("RES_2039"));
            toolTip1.SetToolTip(txtAddEmail, resx.GetString("RES_2041"));
            toolTip1.SetToolTip(lstEmailAddress, resx.GetString("RES_2042"));
            toolTip1.SetToolTip(txtTitle, resx.GetString("RES_2022"));
            toolTip1.SetToolTip(txtDescription, resx.GetString("RES_2025"));
            toolTip1.SetToolTip(txtEnvironment, resx.GetString("RES_2028"));
            toolTip1.SetToolTip(txtSpecifics, resx.GetString("RES_2031"));
            toolTip1.SetToolTip(lvFiles, resx.GetString("RES_2050"));
            toolTip1 = null;
        }

        /// <summary>
        /// Moves to step 2 and saves the contact fields only when the email is well formed. Name,
        /// company and phone are saved even when empty.
        /// </summary>
        private void bNext1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (IsValidEmailAddress(txtEmail.Text))
                {
                    //save settings
                    cSettings settings = new cSettings();
                    settings.saveSetting(txtName.Text, "name", "contact");
                    settings.saveSetting(txtCompany.Text, "company", "contact");
                    settings.saveSetting(txtEmail.Text, "email", "contact");
                    settings.saveSetting(txtPhone.Text, "phone", "contact");

                    // Tab indexes are zero-based: 1 is the second page.
                    tabWizard.SelectTab(1); //goto step 2
                }
                else
                {
                    MessageBox.Show(this, resx.GetString("RES_2058"), resx.GetString("RES_2059"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the four issue fields in the same order and with the same messages as
        /// validateBeforeSend, and reports only the first empty one.
        /// </summary>
        private void bNext2_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtTitle.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2022"), resx.GetString("RES_2021"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (txtDescription.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2025"), resx.GetString("RES_2024"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (txtEnvironment.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2028"), resx.GetString("RES_2027"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (txtSpecifics.Text.Length < 1)
                {
                    MessageBox.Show(this, resx.GetString("RES_2031"), resx.GetString("RES_2030"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    tabWizard.SelectTab(2); //goto step 3
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Back buttons skip validation. bPrev1 and bNext3 start disabled in the designer and have
        /// no handlers.
        /// </summary>
        private void bPrev2_Click(object sender, EventArgs e)
        {
            tabWizard.SelectTab(0);
        }

        private void bPrev3_Click(object sender, EventArgs e)
        {
            tabWizard.SelectTab(1);
        }

        /// <summary>
        /// Returns false for null, for text that fails the pattern, or if the regex call throws.
        /// The pattern allows letters, digits, hyphens and dots, with an underscore or plus sign in
        /// the local part failing. The ending must be one of the listed lower-case domains or any
        /// two letters, so ".co.uk" passes through the two-letter rule while ".dev" and upper-case
        /// ".COM" fail.
        /// </summary>
        private bool IsValidEmailAddress(string sEmail)
        {
            try
            {
                if (sEmail == null)
                    return false;
                else
                    return Regex.IsMatch(sEmail, @"^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\.[-.a-zA-Z0-9]+)*\.(com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|us|[a-zA-Z]{2})$", RegexOptions.IgnorePatternWhitespace);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The duplicate check runs before the format check and ignores case via ToUpper. A valid
        /// new address is added to both the list and the settings store, and the text box is
        /// cleared only on success.
        /// </summary>
        private void bAddEmail_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < lstEmailAddress.Items.Count; i++)
                {
                    if (lstEmailAddress.Items[i].ToString().ToUpper() == txtAddEmail.Text.ToUpper())
                    {
                        MessageBox.Show(this, resx.GetString("RES_2060"), resx.GetString("RES_2061"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                if (IsValidEmailAddress(txtAddEmail.Text))
                {
                    lstEmailAddress.Items.Add(txtAddEmail.Text);

                    //save setting
                    cSettings settings = new cSettings();
                    settings.addTeamMember(txtAddEmail.Text);
                    settings = null;

                    txtAddEmail.Clear();
                }
                else
                {
                    MessageBox.Show(this, resx.GetString("RES_2058"), resx.GetString("RES_2059"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requires a selection and confirms with No as the default button.
        /// </summary>
        private void bRemoveEmail_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstEmailAddress.SelectedIndex < 0)
                {
                    MessageBox.Show(this, resx.GetString("RES_2063"), resx.GetString("RES_2062"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                DialogResult Answer = MessageBox.Show(this, resx.GetString("RES_2064"), resx.GetString("RES_2062"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (Answer == DialogResult.Yes)
                {
                    //delete setting
                    cSettings settings = new cSettings();
                    // The store is updated before the list, because RemoveAt changes the selection
                    // and SelectedItem would then no longer name the deleted address.
                    settings.delTeamMember(lstEmailAddress.SelectedItem.ToString());
                    settings = null;

                    lstEmailAddress.Items.RemoveAt(lstEmailAddress.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, resx.GetString("RES_0005"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposing the components container also disposes timer1 and the tooltip from localizeUI,
        /// before the base class releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and wires every handler used above: Load, timer1.Tick, the button
        /// Clicks and the two port menu items. mnuPort25 starts checked, which matches mailport's
        /// initial value of 25.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uExpertEval));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.mnuPort25 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPort8889 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tabWizard = new System.Windows.Forms.TabControl();
            this.tabStep1 = new System.Windows.Forms.TabPage();
            this.bNext1 = new System.Windows.Forms.Button();
            this.bPrev1 = new System.Windows.Forms.Button();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblMemberList = new System.Windows.Forms.Label();
            this.txtAddEmail = new System.Windows.Forms.TextBox();
            this.lblCommunication = new System.Windows.Forms.Label();
            this.lblAddAddress = new System.Windows.Forms.Label();
            this.bRemoveEmail = new System.Windows.Forms.Button();
            this.lstEmailAddress = new System.Windows.Forms.ListBox();
            this.bAddEmail = new System.Windows.Forms.Button();
            this.lblHeading3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblRequired = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblHeading2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblOverview1 = new System.Windows.Forms.RichTextBox();
            this.picBox1 = new System.Windows.Forms.PictureBox();
            this.lblHeading1 = new System.Windows.Forms.Label();
            this.tabStep2 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblSpecifics = new System.Windows.Forms.Label();
            this.txtSpecifics = new System.Windows.Forms.TextBox();
            this.txtEnvironment = new System.Windows.Forms.TextBox();
            this.lblEnvironment = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblHeading5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rtxtStep2 = new System.Windows.Forms.RichTextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblHeading4 = new System.Windows.Forms.Label();
            this.bPrev2 = new System.Windows.Forms.Button();
            this.bNext2 = new System.Windows.Forms.Button();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.tabStep3 = new System.Windows.Forms.TabPage();
            this.lblHeading8 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.bRemove = new System.Windows.Forms.Button();
            this.bClear = new System.Windows.Forms.Button();
            this.bAdd = new System.Windows.Forms.Button();
            this.bSend = new System.Windows.Forms.Button();
            this.lblHeading7 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rtxtStep3 = new System.Windows.Forms.RichTextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblHeading6 = new System.Windows.Forms.Label();
            this.bPrev3 = new System.Windows.Forms.Button();
            this.bNext3 = new System.Windows.Forms.Button();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tabWizard.SuspendLayout();
            this.tabStep1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox1)).BeginInit();
            this.tabStep2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabStep3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtStatus,
            this.progressBar,
            this.toolStripSplitButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 524);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(774, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 75;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.Color.Transparent;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(727, 17);
            this.txtStatus.Spring = true;
            this.txtStatus.Text = "txtStatus";
            this.txtStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(100, 19);
            this.progressBar.Visible = false;
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPort25,
            this.mnuPort8889});
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 20);
            this.toolStripSplitButton1.Text = "toolStripSplitButton1";
            // 
            // mnuPort25
            // 
            this.mnuPort25.Checked = true;
            this.mnuPort25.CheckOnClick = true;
            this.mnuPort25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuPort25.Name = "mnuPort25";
            this.mnuPort25.Size = new System.Drawing.Size(198, 22);
            this.mnuPort25.Text = "Send Issue on Port 25";
            this.mnuPort25.Click += new System.EventHandler(this.mnuPort25_Click);
            // 
            // mnuPort8889
            // 
            this.mnuPort8889.CheckOnClick = true;
            this.mnuPort8889.Name = "mnuPort8889";
            this.mnuPort8889.Size = new System.Drawing.Size(198, 22);
            this.mnuPort8889.Text = "Send Issue on Port 8889";
            this.mnuPort8889.Click += new System.EventHandler(this.mnuPort8889_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabWizard);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Size = new System.Drawing.Size(774, 524);
            this.pnlMain.TabIndex = 86;
            // 
            // tabWizard
            // 
            this.tabWizard.Controls.Add(this.tabStep1);
            this.tabWizard.Controls.Add(this.tabStep2);
            this.tabWizard.Controls.Add(this.tabStep3);
            this.tabWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWizard.Location = new System.Drawing.Point(10, 10);
            this.tabWizard.Multiline = true;
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.Padding = new System.Drawing.Point(12, 8);
            this.tabWizard.SelectedIndex = 0;
            this.tabWizard.ShowToolTips = true;
            this.tabWizard.Size = new System.Drawing.Size(754, 504);
            this.tabWizard.TabIndex = 86;
            this.tabWizard.TabStop = false;
            // 
            // tabStep1
            // 
            this.tabStep1.Controls.Add(this.bNext1);
            this.tabStep1.Controls.Add(this.bPrev1);
            this.tabStep1.Controls.Add(this.lblStep1);
            this.tabStep1.Controls.Add(this.panel4);
            this.tabStep1.Controls.Add(this.lblHeading3);
            this.tabStep1.Controls.Add(this.panel2);
            this.tabStep1.Controls.Add(this.lblHeading2);
            this.tabStep1.Controls.Add(this.panel3);
            this.tabStep1.Controls.Add(this.lblHeading1);
            this.tabStep1.Location = new System.Drawing.Point(4, 32);
            this.tabStep1.Name = "tabStep1";
            this.tabStep1.Padding = new System.Windows.Forms.Padding(3);
            this.tabStep1.Size = new System.Drawing.Size(746, 468);
            this.tabStep1.TabIndex = 0;
            this.tabStep1.Text = "tabStep1";
            this.tabStep1.UseVisualStyleBackColor = true;
            // 
            // bNext1
            // 
            this.bNext1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bNext1.Location = new System.Drawing.Point(660, 438);
            this.bNext1.Name = "bNext1";
            this.bNext1.Size = new System.Drawing.Size(80, 25);
            this.bNext1.TabIndex = 8;
            this.bNext1.Text = "bNext1";
            this.bNext1.UseVisualStyleBackColor = true;
            this.bNext1.Click += new System.EventHandler(this.bNext1_Click);
            // 
            // bPrev1
            // 
            this.bPrev1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrev1.Enabled = false;
            this.bPrev1.Location = new System.Drawing.Point(574, 438);
            this.bPrev1.Name = "bPrev1";
            this.bPrev1.Size = new System.Drawing.Size(80, 25);
            this.bPrev1.TabIndex = 7;
            this.bPrev1.Text = "bPrev1";
            this.bPrev1.UseVisualStyleBackColor = true;
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblStep1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStep1.Location = new System.Drawing.Point(3, 435);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(740, 30);
            this.lblStep1.TabIndex = 96;
            this.lblStep1.Text = "lblStep1";
            this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblMemberList);
            this.panel4.Controls.Add(this.txtAddEmail);
            this.panel4.Controls.Add(this.lblCommunication);
            this.panel4.Controls.Add(this.lblAddAddress);
            this.panel4.Controls.Add(this.bRemoveEmail);
            this.panel4.Controls.Add(this.lstEmailAddress);
            this.panel4.Controls.Add(this.bAddEmail);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 290);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(740, 159);
            this.panel4.TabIndex = 95;
            // 
            // lblMemberList
            // 
            this.lblMemberList.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblMemberList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMemberList.Location = new System.Drawing.Point(15, 70);
            this.lblMemberList.Name = "lblMemberList";
            this.lblMemberList.Size = new System.Drawing.Size(408, 22);
            this.lblMemberList.TabIndex = 106;
            this.lblMemberList.Text = "lblMemberList";
            this.lblMemberList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAddEmail
            // 
            this.txtAddEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddEmail.Location = new System.Drawing.Point(144, 42);
            this.txtAddEmail.Name = "txtAddEmail";
            this.txtAddEmail.Size = new System.Drawing.Size(279, 20);
            this.txtAddEmail.TabIndex = 4;
            // 
            // lblCommunication
            // 
            this.lblCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommunication.Location = new System.Drawing.Point(12, 0);
            this.lblCommunication.Name = "lblCommunication";
            this.lblCommunication.Size = new System.Drawing.Size(728, 39);
            this.lblCommunication.TabIndex = 104;
            this.lblCommunication.Text = "lblCommunication";
            // 
            // lblAddAddress
            // 
            this.lblAddAddress.AutoSize = true;
            this.lblAddAddress.Location = new System.Drawing.Point(12, 46);
            this.lblAddAddress.Name = "lblAddAddress";
            this.lblAddAddress.Size = new System.Drawing.Size(74, 13);
            this.lblAddAddress.TabIndex = 103;
            this.lblAddAddress.Text = "lblAddAddress";
            this.lblAddAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bRemoveEmail
            // 
            this.bRemoveEmail.Location = new System.Drawing.Point(429, 69);
            this.bRemoveEmail.Name = "bRemoveEmail";
            this.bRemoveEmail.Size = new System.Drawing.Size(110, 25);
            this.bRemoveEmail.TabIndex = 6;
            this.bRemoveEmail.Text = "bRemoveEmail";
            this.bRemoveEmail.UseVisualStyleBackColor = true;
            this.bRemoveEmail.Click += new System.EventHandler(this.bRemoveEmail_Click);
            // 
            // lstEmailAddress
            // 
            this.lstEmailAddress.FormattingEnabled = true;
            this.lstEmailAddress.Location = new System.Drawing.Point(15, 91);
            this.lstEmailAddress.Name = "lstEmailAddress";
            this.lstEmailAddress.Size = new System.Drawing.Size(408, 56);
            this.lstEmailAddress.TabIndex = 101;
            this.lstEmailAddress.TabStop = false;
            // 
            // bAddEmail
            // 
            this.bAddEmail.Location = new System.Drawing.Point(429, 40);
            this.bAddEmail.Name = "bAddEmail";
            this.bAddEmail.Size = new System.Drawing.Size(110, 25);
            this.bAddEmail.TabIndex = 5;
            this.bAddEmail.Text = "bAddEmail";
            this.bAddEmail.UseVisualStyleBackColor = true;
            this.bAddEmail.Click += new System.EventHandler(this.bAddEmail_Click);
            // 
            // lblHeading3
            // 
            this.lblHeading3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHeading3.Location = new System.Drawing.Point(3, 260);
            this.lblHeading3.Name = "lblHeading3";
            this.lblHeading3.Size = new System.Drawing.Size(740, 30);
            this.lblHeading3.TabIndex = 94;
            this.lblHeading3.Text = "lblHeading3";
            this.lblHeading3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblRequired);
            this.panel2.Controls.Add(this.lblName);
            this.panel2.Controls.Add(this.txtEmail);
            this.panel2.Controls.Add(this.txtPhone);
            this.panel2.Controls.Add(this.lblEmail);
            this.panel2.Controls.Add(this.lblPhone);
            this.panel2.Controls.Add(this.txtName);
            this.panel2.Controls.Add(this.txtCompany);
            this.panel2.Controls.Add(this.lblCompany);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 185);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(740, 75);
            this.panel2.TabIndex = 2;
            // 
            // lblRequired
            // 
            this.lblRequired.AutoSize = true;
            this.lblRequired.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblRequired.Location = new System.Drawing.Point(691, 15);
            this.lblRequired.Name = "lblRequired";
            this.lblRequired.Size = new System.Drawing.Size(60, 13);
            this.lblRequired.TabIndex = 95;
            this.lblRequired.Text = "lblRequired";
            this.lblRequired.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(26, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 13);
            this.lblName.TabIndex = 90;
            this.lblName.Text = "lblName";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.Location = new System.Drawing.Point(458, 11);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(227, 20);
            this.txtEmail.TabIndex = 2;
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.Location = new System.Drawing.Point(458, 43);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(227, 20);
            this.txtPhone.TabIndex = 3;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(367, 15);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(42, 13);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "lblEmail";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(367, 47);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(48, 13);
            this.lblPhone.TabIndex = 94;
            this.lblPhone.Text = "lblPhone";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(100, 11);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(226, 20);
            this.txtName.TabIndex = 0;
            // 
            // txtCompany
            // 
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.Location = new System.Drawing.Point(100, 43);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(226, 20);
            this.txtCompany.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(26, 47);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(61, 13);
            this.lblCompany.TabIndex = 93;
            this.lblCompany.Text = "lblCompany";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeading2
            // 
            this.lblHeading2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHeading2.Location = new System.Drawing.Point(3, 155);
            this.lblHeading2.Name = "lblHeading2";
            this.lblHeading2.Size = new System.Drawing.Size(740, 30);
            this.lblHeading2.TabIndex = 90;
            this.lblHeading2.Text = "lblHeading2";
            this.lblHeading2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblOverview1);
            this.panel3.Controls.Add(this.picBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(740, 121);
            this.panel3.TabIndex = 89;
            // 
            // lblOverview1
            // 
            this.lblOverview1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblOverview1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblOverview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOverview1.Location = new System.Drawing.Point(60, 0);
            this.lblOverview1.Name = "lblOverview1";
            this.lblOverview1.ReadOnly = true;
            this.lblOverview1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.lblOverview1.Size = new System.Drawing.Size(680, 121);
            this.lblOverview1.TabIndex = 92;
            this.lblOverview1.TabStop = false;
            this.lblOverview1.Text = "lblOverview1";
            // 
            // picBox1
            // 
            this.picBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.picBox1.Image = ((System.Drawing.Image)(resources.GetObject("picBox1.Image")));
            this.picBox1.Location = new System.Drawing.Point(0, 0);
            this.picBox1.Name = "picBox1";
            this.picBox1.Size = new System.Drawing.Size(60, 121);
            this.picBox1.TabIndex = 91;
            this.picBox1.TabStop = false;
            // 
            // lblHeading1
            // 
            this.lblHeading1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading1.Location = new System.Drawing.Point(3, 3);
            this.lblHeading1.Name = "lblHeading1";
            this.lblHeading1.Size = new System.Drawing.Size(740, 31);
            this.lblHeading1.TabIndex = 88;
            this.lblHeading1.Text = "lblHeading1";
            this.lblHeading1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabStep2
            // 
            this.tabStep2.Controls.Add(this.panel5);
            this.tabStep2.Controls.Add(this.lblHeading5);
            this.tabStep2.Controls.Add(this.panel6);
            this.tabStep2.Controls.Add(this.lblHeading4);
            this.tabStep2.Controls.Add(this.bPrev2);
            this.tabStep2.Controls.Add(this.bNext2);
            this.tabStep2.Controls.Add(this.lblStep2);
            this.tabStep2.Location = new System.Drawing.Point(4, 32);
            this.tabStep2.Name = "tabStep2";
            this.tabStep2.Padding = new System.Windows.Forms.Padding(3);
            this.tabStep2.Size = new System.Drawing.Size(746, 468);
            this.tabStep2.TabIndex = 1;
            this.tabStep2.Text = "tabStep2";
            this.tabStep2.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblSpecifics);
            this.panel5.Controls.Add(this.txtSpecifics);
            this.panel5.Controls.Add(this.txtEnvironment);
            this.panel5.Controls.Add(this.lblEnvironment);
            this.panel5.Controls.Add(this.txtDescription);
            this.panel5.Controls.Add(this.lblDescription);
            this.panel5.Controls.Add(this.txtTitle);
            this.panel5.Controls.Add(this.lblTitle);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 123);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(740, 312);
            this.panel5.TabIndex = 114;
            // 
            // lblSpecifics
            // 
            this.lblSpecifics.AutoSize = true;
            this.lblSpecifics.Location = new System.Drawing.Point(17, 201);
            this.lblSpecifics.Name = "lblSpecifics";
            this.lblSpecifics.Size = new System.Drawing.Size(60, 13);
            this.lblSpecifics.TabIndex = 107;
            this.lblSpecifics.Text = "lblSpecifics";
            this.lblSpecifics.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpecifics
            // 
            this.txtSpecifics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpecifics.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpecifics.Location = new System.Drawing.Point(100, 198);
            this.txtSpecifics.Multiline = true;
            this.txtSpecifics.Name = "txtSpecifics";
            this.txtSpecifics.Size = new System.Drawing.Size(640, 76);
            this.txtSpecifics.TabIndex = 12;
            // 
            // txtEnvironment
            // 
            this.txtEnvironment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEnvironment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEnvironment.Location = new System.Drawing.Point(100, 116);
            this.txtEnvironment.Multiline = true;
            this.txtEnvironment.Name = "txtEnvironment";
            this.txtEnvironment.Size = new System.Drawing.Size(640, 76);
            this.txtEnvironment.TabIndex = 11;
            // 
            // lblEnvironment
            // 
            this.lblEnvironment.AutoSize = true;
            this.lblEnvironment.Location = new System.Drawing.Point(17, 119);
            this.lblEnvironment.Name = "lblEnvironment";
            this.lblEnvironment.Size = new System.Drawing.Size(76, 13);
            this.lblEnvironment.TabIndex = 104;
            this.lblEnvironment.Text = "lblEnvironment";
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Location = new System.Drawing.Point(100, 34);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(640, 76);
            this.txtDescription.TabIndex = 10;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(17, 37);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 60;
            this.lblDescription.Text = "lblDescription";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitle.Location = new System.Drawing.Point(100, 8);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(640, 20);
            this.txtTitle.TabIndex = 9;
            this.txtTitle.WordWrap = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(17, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(37, 13);
            this.lblTitle.TabIndex = 52;
            this.lblTitle.Text = "lblTitle";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeading5
            // 
            this.lblHeading5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading5.Location = new System.Drawing.Point(3, 92);
            this.lblHeading5.Name = "lblHeading5";
            this.lblHeading5.Size = new System.Drawing.Size(740, 31);
            this.lblHeading5.TabIndex = 113;
            this.lblHeading5.Text = "lblHeading5";
            this.lblHeading5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rtxtStep2);
            this.panel6.Controls.Add(this.pictureBox2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 34);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(740, 58);
            this.panel6.TabIndex = 112;
            // 
            // rtxtStep2
            // 
            this.rtxtStep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtxtStep2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtStep2.Location = new System.Drawing.Point(60, 0);
            this.rtxtStep2.Name = "rtxtStep2";
            this.rtxtStep2.ReadOnly = true;
            this.rtxtStep2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtxtStep2.Size = new System.Drawing.Size(680, 58);
            this.rtxtStep2.TabIndex = 92;
            this.rtxtStep2.TabStop = false;
            this.rtxtStep2.Text = "rtxtStep2";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 58);
            this.pictureBox2.TabIndex = 91;
            this.pictureBox2.TabStop = false;
            // 
            // lblHeading4
            // 
            this.lblHeading4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading4.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading4.Location = new System.Drawing.Point(3, 3);
            this.lblHeading4.Name = "lblHeading4";
            this.lblHeading4.Size = new System.Drawing.Size(740, 31);
            this.lblHeading4.TabIndex = 109;
            this.lblHeading4.Text = " lblHeading4";
            this.lblHeading4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bPrev2
            // 
            this.bPrev2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrev2.Location = new System.Drawing.Point(574, 438);
            this.bPrev2.Name = "bPrev2";
            this.bPrev2.Size = new System.Drawing.Size(80, 25);
            this.bPrev2.TabIndex = 13;
            this.bPrev2.Text = "bPrev2";
            this.bPrev2.UseVisualStyleBackColor = true;
            this.bPrev2.Click += new System.EventHandler(this.bPrev2_Click);
            // 
            // bNext2
            // 
            this.bNext2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bNext2.Location = new System.Drawing.Point(660, 438);
            this.bNext2.Name = "bNext2";
            this.bNext2.Size = new System.Drawing.Size(80, 25);
            this.bNext2.TabIndex = 14;
            this.bNext2.Text = "bNext2";
            this.bNext2.UseVisualStyleBackColor = true;
            this.bNext2.Click += new System.EventHandler(this.bNext2_Click);
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblStep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStep2.Location = new System.Drawing.Point(3, 435);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(740, 30);
            this.lblStep2.TabIndex = 105;
            this.lblStep2.Text = "lblStep2";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabStep3
            // 
            this.tabStep3.Controls.Add(this.lblHeading8);
            this.tabStep3.Controls.Add(this.panel8);
            this.tabStep3.Controls.Add(this.bSend);
            this.tabStep3.Controls.Add(this.lblHeading7);
            this.tabStep3.Controls.Add(this.panel7);
            this.tabStep3.Controls.Add(this.lblHeading6);
            this.tabStep3.Controls.Add(this.bPrev3);
            this.tabStep3.Controls.Add(this.bNext3);
            this.tabStep3.Controls.Add(this.lblStep3);
            this.tabStep3.Location = new System.Drawing.Point(4, 32);
            this.tabStep3.Name = "tabStep3";
            this.tabStep3.Padding = new System.Windows.Forms.Padding(3);
            this.tabStep3.Size = new System.Drawing.Size(746, 468);
            this.tabStep3.TabIndex = 2;
            this.tabStep3.Text = "tabStep3";
            this.tabStep3.UseVisualStyleBackColor = true;
            // 
            // lblHeading8
            // 
            this.lblHeading8.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading8.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading8.Location = new System.Drawing.Point(3, 291);
            this.lblHeading8.Name = "lblHeading8";
            this.lblHeading8.Size = new System.Drawing.Size(740, 31);
            this.lblHeading8.TabIndex = 120;
            this.lblHeading8.Text = "lblHeading8";
            this.lblHeading8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lvFiles);
            this.panel8.Controls.Add(this.bRemove);
            this.panel8.Controls.Add(this.bClear);
            this.panel8.Controls.Add(this.bAdd);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 123);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(740, 168);
            this.panel8.TabIndex = 119;
            // 
            // lvFiles
            // 
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.GridLines = true;
            this.lvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFiles.Location = new System.Drawing.Point(13, 13);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(429, 141);
            this.lvFiles.TabIndex = 124;
            this.lvFiles.TabStop = false;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            // 
            // bRemove
            // 
            this.bRemove.Location = new System.Drawing.Point(448, 98);
            this.bRemove.Name = "bRemove";
            this.bRemove.Size = new System.Drawing.Size(80, 25);
            this.bRemove.TabIndex = 16;
            this.bRemove.Text = "bRemove";
            this.bRemove.UseVisualStyleBackColor = true;
            this.bRemove.Click += new System.EventHandler(this.bRemove_Click);
            // 
            // bClear
            // 
            this.bClear.Location = new System.Drawing.Point(448, 129);
            this.bClear.Name = "bClear";
            this.bClear.Size = new System.Drawing.Size(80, 25);
            this.bClear.TabIndex = 17;
            this.bClear.Text = "bClear";
            this.bClear.UseVisualStyleBackColor = true;
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(448, 13);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(80, 25);
            this.bAdd.TabIndex = 15;
            this.bAdd.Text = "bAdd";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bSend
            // 
            this.bSend.Location = new System.Drawing.Point(16, 338);
            this.bSend.Name = "bSend";
            this.bSend.Size = new System.Drawing.Size(429, 25);
            this.bSend.TabIndex = 18;
            this.bSend.Text = "bSend";
            this.bSend.UseVisualStyleBackColor = true;
            this.bSend.Click += new System.EventHandler(this.bSend_Click);
            // 
            // lblHeading7
            // 
            this.lblHeading7.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading7.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading7.Location = new System.Drawing.Point(3, 92);
            this.lblHeading7.Name = "lblHeading7";
            this.lblHeading7.Size = new System.Drawing.Size(740, 31);
            this.lblHeading7.TabIndex = 115;
            this.lblHeading7.Text = "lblHeading7";
            this.lblHeading7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rtxtStep3);
            this.panel7.Controls.Add(this.pictureBox3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 34);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(740, 58);
            this.panel7.TabIndex = 114;
            // 
            // rtxtStep3
            // 
            this.rtxtStep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.rtxtStep3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtStep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtStep3.Location = new System.Drawing.Point(60, 0);
            this.rtxtStep3.Name = "rtxtStep3";
            this.rtxtStep3.ReadOnly = true;
            this.rtxtStep3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtxtStep3.Size = new System.Drawing.Size(680, 58);
            this.rtxtStep3.TabIndex = 92;
            this.rtxtStep3.TabStop = false;
            this.rtxtStep3.Text = "rtxtStep3";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 58);
            this.pictureBox3.TabIndex = 91;
            this.pictureBox3.TabStop = false;
            // 
            // lblHeading6
            // 
            this.lblHeading6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblHeading6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeading6.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading6.Location = new System.Drawing.Point(3, 3);
            this.lblHeading6.Name = "lblHeading6";
            this.lblHeading6.Size = new System.Drawing.Size(740, 31);
            this.lblHeading6.TabIndex = 113;
            this.lblHeading6.Text = "lblHeading6";
            this.lblHeading6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bPrev3
            // 
            this.bPrev3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrev3.Location = new System.Drawing.Point(574, 438);
            this.bPrev3.Name = "bPrev3";
            this.bPrev3.Size = new System.Drawing.Size(80, 25);
            this.bPrev3.TabIndex = 19;
            this.bPrev3.Text = "bPrev3";
            this.bPrev3.UseVisualStyleBackColor = true;
            this.bPrev3.Click += new System.EventHandler(this.bPrev3_Click);
            // 
            // bNext3
            // 
            this.bNext3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bNext3.Enabled = false;
            this.bNext3.Location = new System.Drawing.Point(660, 438);
            this.bNext3.Name = "bNext3";
            this.bNext3.Size = new System.Drawing.Size(80, 25);
            this.bNext3.TabIndex = 20;
            this.bNext3.Text = "bNext3";
            this.bNext3.UseVisualStyleBackColor = true;
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblStep3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStep3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStep3.Location = new System.Drawing.Point(3, 435);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(740, 30);
            this.lblStep3.TabIndex = 105;
            this.lblStep3.Text = "lblStep3";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uExpertEval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.statusStrip1);
            this.Name = "uExpertEval";
            this.Size = new System.Drawing.Size(774, 546);
            this.Load += new System.EventHandler(this.uExpertEval_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.tabWizard.ResumeLayout(false);
            this.tabStep1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBox1)).EndInit();
            this.tabStep2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabStep3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}

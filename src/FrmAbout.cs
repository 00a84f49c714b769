/*
 * Shows the About window with the product's terms of use and licensing text. The constructor
 * builds the fixed-size layout, and the Load handler wired there defers filling the text to
 * FunctionOnLoad. FunctionOnLoad fills the read-only rich text box segment by segment, switching
 * the selection font before each append to get bold headings and italic names. Clicking the top
 * picture hands a web address to the shell to open in the default browser. Failures are caught and
 * shown in message boxes instead of being thrown.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using WebLinkCSI.Properties;

namespace WebLinkCSI
{
    /// <summary>
    /// Only richTextBox1 and pictureBox1 are used outside InitializeComponent: the first receives
    /// the terms text and the second reacts to clicks, while the labels and second picture are
    /// static.
    /// </summary>
    public class FrmAbout : Form
    {
        #region "About form events
        /// <summary>
        /// InitializeComponent must run first, since it creates every control and attaches the Load
        /// and Click handlers; none of the control fields are set until it returns.
        /// </summary>
        public FrmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load hands the text filling to a separate thread, which posts FunctionOnLoad back to the
        /// form's own thread with BeginInvoke, since only that thread may touch the box: filled from
        /// another thread, it is drawn garbled or hangs under Mono's X11 driver.
        /// Start returns at once, so Load
        /// finishes without waiting for the text. This catch covers only creating and starting the
        /// thread. Errors inside FunctionOnLoad are reported by its own handler under a different
        /// code.
        /// </summary>
        private void FrmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                //Instance and launch a thread for the Load function
                System.Threading.Thread trdOnLoad = new System.Threading.Thread(
                        () =>
                        {
                            // BeginInvoke only queues FunctionOnLoad and returns, so the thread
                            // ends almost at once; it needs the form's window handle, which
                            // already exists when Load is raised.
                            BeginInvoke(new MethodInvoker(FunctionOnLoad));
                        }
                        );
                trdOnLoad.Priority = System.Threading.ThreadPriority.Normal;
                // SetApartmentState has to come before Start, because calling it on a started
                // thread throws. The thread runs no UI code itself, so the multithreaded apartment
                // is enough.
                trdOnLoad.SetApartmentState(System.Threading.ApartmentState.MTA);
                // The return skips the catch block on success; once started, the thread's outcome
                // is not awaited or checked here.
                trdOnLoad.Start(); return;
            }
            catch (Exception ex)
            {
                // The MNAbt0x01 code marks a failure to create or start the thread; the message
                // box is owned by whatever form is active at that moment.
                MessageBox.Show(Form.ActiveForm, "Err: MNAbt0x01 " + ex.Message.Trim(), "WebLinkCSI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //On Load
        private void FunctionOnLoad()
        {
            // One try covers every append, so an exception partway through stops there, leaves the
            // box holding only the sections already written, and reports MNAbt0x02.
            try
            {
                //Initialize and set the content of the Terms of Service (ToS) text area
                richTextBox1.Clear();
                // With the caret at the end of the box, SelectionFont applies to the text appended
                // next. Each styled run is followed by a switch back to Regular, so this bold
                // title is followed by a regular paragraph rather than bold body text. The new
                // Font keeps the box's family and size and changes only the style.
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
                // Two line breaks end the title and leave one blank line before the paragraph;
                // every section below ends the same way.
                richTextBox1.AppendText("• End-user Terms of Use and Licensing Agreement (EULA) •\r\n\r\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText("This End-User License Agreement (EULA) is a legal " +
                    "agreement between you (either an individual or individual operating on behalf of another entity) "+
                    "and Larkspur Digital, LLC. " +
                    "This EULA governs your use of the software ");
                // Italic is set just for the product name in the middle of the sentence, and
                // Regular is restored on the next line so the sentence continues unstyled.
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
                richTextBox1.AppendText("Web Link Communications Security Inspector");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText(", the (Application), along with the associated " +
                    "documentation, proprietary & intellectual property. You are bound by the terms " +
                    "of this EULA when you check the box below, indicating that you have read and agree to these terms " +
                    "then click or press [Accept] or you otherwise make use of the Application. "+
                    "If you do not agree to the terms of this EULA, you must select [Decline] " +
                    "and you must not use the Application.\r\n\r\n");

                // Each section repeats the same steps: a bold bracketed heading with one line
                // break, then Regular, then the paragraph closed by a blank line.
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
                richTextBox1.AppendText("[Licensing, Application Use]\r\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText("The Application is licensed per-computer. Upon your accepting all terms of " +
                    "this EULA, Larkspur Digital grants you a limited, non-exclusive, non-transferable, " +
                    "non-sublicensable, revocable, perpetual end-user license to use this Application at no cost " +
                    "on this computer. The computer running the Application is also referred to as the 'client' computer. "+
                    "The license file for this Application, WebLinkCSI.ini, gets written to " +
                    "the Application's working directory after you accept this EULA. " +
                    "The product key contained in the license file is unique and matched to a single " +
                    "computer and serves to confirm your acceptance of these terms of use. " +
                    "The license file must be in the working directory for the Application to function. " +
                    "To use this application, after accepting these terms, " +
                    "simply run it interactively in a Windows desktop environment. No installation is needed. " +
                    "Application usage tips can be found in the ");
                // The italic guide title is spliced into the running sentence; the regular append
                // after it supplies the rest of that sentence.
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
                richTextBox1.AppendText("User's Guide");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText(" bundled with this Application on https://www.larkspurdigital.example/.\r\n\r\n");

                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
                richTextBox1.AppendText("[Intellectual Property Notice]\r\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText("This Application is proprietary. It is not open source. "+
                    "The application provides a small sample of the technologies leveraged in customized "+
                    "software products that result from any custom engagements you may enter into with Larkspur Digital, LLC. "+
                    "You are not obligated to enter into a custom engagement with Larkspur Digital, LLC, to use this paticular Application, however. "+
                    "You are not permitted to lease, rent, sublicense, "+
                    "sell, modify, reverse engineer, decompile, create derivative works from, or "+
                    "attempt to derive the source code of the Application. "+
                    "This EULA does not grant you any rights to Larkspur Digital's trademarks, "+
                    "service marks, logos, proprietary, or other intellectual property. " +
                    "Larkspur Digital reserves all rights, title, interest, and license "+
                    "(express or implied) to the Application. " +
                    "You must not inhibit the Application from displaying all proprietary notices, markings, "+
                    "and branding associated with the Application.\r\n\r\n");

                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
                richTextBox1.AppendText("[Privacy]\r\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText("Larkspur Digital retains all communications received related to this Application "+
                    "which consitutes a necessary part of doing business. "+
                    "Larkspur Digital will not sell your personal information or provide it to marketing entities. "+
                    "The Application does not collect or otherwise access, store, or forward any of your personal data. " +
                    "The Application may communicate automatically with Microsoft only for download of the .NET 6 "+
                    "desktop runtime if it is needed by your client. The Application does not send browser cookies or any other identity data when conducting " +
                    "its inspections of the host communications identified in web links you provide. "+
                    "This Application checks connectivity to remote endpoints identified in web links " +
                    "without transmitting any personally identifying information. " +
                    "Stream versioning and protocol integrity are checked anonymously. Remote host " +
                    "certificate information is retrieved through a standard application request to " +
                    "Internet Root CA servers. This Application does not involve any browser " +
                    "functions or automation with other applications during inspection of web links. " +
                    "The completely self-contained analyses conducted by this Application makes " +
                    "it ideal for safe checking of the security and integrity of a link's network " +
                    "communications without exposing or passing any of your personally identifying " +
                    "information such as can sometimes happen when using a web browser. " +
                    "Any authentication tokens or sensitive data found when inspecting the web link " +
                    "you provide are noted in the inspection output area only. Sensitive data is in no " +
                    "way used in the inspection checks run by this Application.\r\n\r\n");

                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
                richTextBox1.AppendText("[Disclaimer & Indemnification]\r\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText("The Application is provided without warranty. There is no guarantee that " +
                    "the Application is free from bugs and/or program limitations. "+
                    "You agree to hold harmless Larkspur Digital, LLC, Morgan Reyes, from any loss, cost, " +
                    "liability or damages (including legal fees) arising from or relating to any " +
                    "claim or grievance in connection with the use of this Application. " +
                    "You agree to use this Application only in an ethical manner and for lawful purposes.\r\n\r\n");

                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
                richTextBox1.AppendText("[Application Support]\r\n");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText("Application support questions and other Cybersecurity incident and custom " +
                    "product engagement questions may be sent via email to: ");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
                richTextBox1.AppendText("AppSupport@larkspurdigital.example");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText(". I believe this application to be easy to understand and "+
                    "straightforward to use by individuals possessing at least a basic level of "+
                    "technical proficiency in matters of Cybersecurity, Network Support, or Web Systems Support. "+
                    "An updated ");
                // The same italic-then-regular splice wraps the guide title here and each web
                // address below.
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
                richTextBox1.AppendText("Application User's Guide");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText(" is included in each .zip archive containing " +
                    "Application version updates distributed on ");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
                richTextBox1.AppendText("https://www.larkspurdigital.example");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                richTextBox1.AppendText(
                    ". Automatic tips are built into the Application, providing insight to its functions. "+
                    "If you have an application question, I am usually able to respond within 2 days from the " +
                    "time the email arrives in my inbox. I will try to respond to all serious email requests "+
                    "regarding this Application as soon as possible. Please check back to ");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
                richTextBox1.AppendText("https://www.larkspurdigital.example");
                richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
                // The last append has no trailing line break, so the box ends on the final
                // sentence.
                richTextBox1.AppendText(" from time to time as updated Application releases may be available.");

                // After the appends the caret sits at the end; Select(0, 0) moves it to the start
                // with nothing selected. Its own empty catch keeps a failure here from being
                // reported as a text-loading error once all text is already in place.
                try
                {
                    //Do not start with text selected
                    richTextBox1.Select(0, 0);
                }
                catch(Exception)
                {

                }
            }
            catch(Exception ex)
            {
                // MNAbt0x02 separates failures while writing the text from the thread start
                // failure reported as MNAbt0x01.
                MessageBox.Show(Form.ActiveForm, "Err: MNAbt0x02 " + ex.Message.Trim(), "WebLinkCSI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region "Handler events"
        /// <summary>
        /// Runs when the top picture is clicked; its Hand cursor, set in InitializeComponent, is
        /// the only visual cue that it is clickable.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                //Visit the developer's website in the default browser
                string strCALLARELWebsiteURL = "https://www.larkspurdigital.example";
                Process proc = new();
                // With UseShellExecute on, the web address is handed to the shell, which opens it
                // with the default browser; with it off, Start would try to launch the address as
                // a program file.
                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.FileName = strCALLARELWebsiteURL;
                proc.StartInfo.CreateNoWindow = true;
                // If the shell cannot find a handler, Start throws Win32Exception; that case and
                // any other exception both end in the same warning naming the site to visit by
                // hand, so a failed click never leaves this handler with an exception.
                proc.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                //Notify on OS integration error - retain control
                MessageBox.Show(Form.ActiveForm, "Browser error: Please visit https://www.larkspurdigital.example", "WebLinkCSI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                //Notify on other errors - retain control
                MessageBox.Show(Form.ActiveForm, "Browser error: Please visit https://www.larkspurdigital.example", "WebLinkCSI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region "Designer supplied"
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// dispose its child controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit on the pictures and SuspendLayout and ResumeLayout on the form
        /// bracket the property settings so layout runs once at the end rather than after each
        /// change. Equal minimum and maximum sizes of 800 by 450 pin the window size. DetectUrls is
        /// off, so web addresses in the terms text stay plain text rather than links.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = WebLinkCSI.Properties.Resources.imgCALLARELLogoSplScn00;
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox1.Location = new System.Drawing.Point(4, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(502, 130);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.MidnightBlue;
            label1.Location = new System.Drawing.Point(321, 137);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(402, 27);
            label1.TabIndex = 1;
            label1.Text = "Web Link Communications Security Inspector • WebLinkCSI v1.3.2.0";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox2
            // 
            pictureBox2.BackgroundImage = WebLinkCSI.Properties.Resources.WebLinkCSI01_128x128;
            pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pictureBox2.Location = new System.Drawing.Point(578, 5);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(128, 128);
            pictureBox2.TabIndex = 2;
            pictureBox2.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(62, 143);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(210, 15);
            label2.TabIndex = 3;
            label2.Text = "Terms of Use and Licensing (reference)";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // richTextBox1
            // 
            richTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richTextBox1.BackColor = System.Drawing.Color.White;
            richTextBox1.DetectUrls = false;
            richTextBox1.ForeColor = System.Drawing.Color.Black;
            richTextBox1.Location = new System.Drawing.Point(4, 171);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new System.Drawing.Size(774, 234);
            richTextBox1.TabIndex = 4;
            richTextBox1.Text = "";
            // 
            // FrmAbout
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(780, 407);
            Controls.Add(richTextBox1);
            Controls.Add(label2);
            Controls.Add(pictureBox2);
            Controls.Add(label1);
            Controls.Add(pictureBox1);
            ForeColor = System.Drawing.Color.Black;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(800, 450);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(800, 450);
            Name = "FrmAbout";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About WebLinkCSI";
            Load += FrmAbout_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PictureBox pictureBox1;
        private Label label1;
        private PictureBox pictureBox2;
        private Label label2;
        /// <summary>
        /// Receives all of FunctionOnLoad's output; it is read-only, so the user can select and
        /// copy the text but not edit it.
        /// </summary>
        private RichTextBox richTextBox1;
        #endregion
    }
}

/*
 * Shows the licence agreement and records the user's answer in the shared static flag
 * ClsWebLinkCSIMain.blToUAccepted. The agreement text is filled on the form's own thread: Load
 * starts a short-lived thread whose only job is to post FunctionOnLoad back with BeginInvoke.
 * FunctionOnLoad first sets the flag to false, then builds the text one styled run at a time.
 * After that, only the two buttons change the flag. Accept sets it to true only when the checkbox
 * is ticked, and every other way out of the buttons leaves it false. Failures during start-up set
 * a distinct exit code and end the application.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WebLinkCSI
{
  public partial class FrmToULic : Form
  {
    /// <summary>
    /// InitializeComponent creates the controls and wires Load and both button Click handlers, so
    /// it must run before any of those handlers can fire.
    /// </summary>
    public FrmToULic()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Load hands the text filling to a separate thread and returns without waiting for it, so the
    /// form can appear before the agreement text is filled in. That thread posts FunctionOnLoad back
    /// to the form's own thread with BeginInvoke, since only that thread may touch the box: filled
    /// from another thread, it is drawn garbled or hangs under Mono's X11 driver.
    /// This catch only covers creating and
    /// starting that thread. Errors inside FunctionOnLoad are handled there with exit code 2, so
    /// exit code 1 means the thread could not be started.
    /// </summary>
    private void FrmToULic_Load(object sender, EventArgs e)
    {
      try
      {
        // The thread body only queues the call and then ends, because BeginInvoke does not wait
        // for FunctionOnLoad to run. The form's window handle already exists when Load fires,
        // which BeginInvoke needs in order to post to the form's message loop.
        var tStartThread = new Thread(() => { BeginInvoke(new MethodInvoker(FunctionOnLoad)); });
        tStartThread.Priority = ThreadPriority.Normal;
        // Apartment state can only be set before Start; calling SetApartmentState after the thread
        // has started throws. The thread makes no UI or COM calls itself, so MTA is enough for it.
        tStartThread.SetApartmentState(ApartmentState.MTA);
        tStartThread.Start();
      }
      catch (Exception ex)
      {
        MessageBox.Show(Form.ActiveForm, "Err: MNToU0x01 " + ex.Message.Trim(), "WebLinkCSI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // The exit code is set before Application.Exit so the process reports 1 for this path once
        // the message loop ends.
        Environment.ExitCode = 1;
        Application.Exit();
      }
    }

    /// <summary>
    /// Runs on the form's thread through the posted call and builds the whole agreement in the
    /// read-only box; any exception in it goes to the exit-code-2 handler below.
    /// </summary>
    private void FunctionOnLoad()
    {
      try
      {
        // The flag is cleared before any text appears, so an acceptance left from earlier cannot
        // carry over into this showing of the form.
        ClsWebLinkCSIMain.blToUAccepted = false;
        // Clearing first keeps the text from being appended twice if this method runs again on the
        // same box.
        richTextBox1.Clear();
        // Each run follows one pattern: set SelectionFont at the insertion point, then AppendText,
        // so the appended run takes that style. Every font is built from richTextBox1.Font, so
        // only the style changes and the family and size stay the same. For example, Bold and the
        // heading are followed by Regular and the body, so only the heading is bold.
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
        // The string plus char concatenation adds CR and LF one after the other. A single pair
        // ends the line, and a double pair, as after the second heading, leaves a blank line
        // between sections.
        richTextBox1.AppendText("• IMPORTANT - READ FIRST •" + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
        richTextBox1.AppendText("• End-user Terms of Use and Licensing Agreement (EULA) •" + '\r' + '\n' + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText("This End-User License Agreement (EULA) is a legal agreement between you (either an individual or individual operating on behalf of another entity) and Brightfield Software, LLC. This EULA governs your use of the software ");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
        // A short italic run between two Regular runs sets off a name inside a sentence. The
        // Regular font must be set again afterwards, or the rest of the paragraph would stay
        // italic.
        richTextBox1.AppendText("Web Link Communications Security Inspector");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText(", the (Application), along with the associated documentation, proprietary & intellectual property. You are bound by the terms of this EULA when you check the box below, indicating that you have read and agree to these terms then click or press [Accept] or you otherwise make use of the Application. If you do not agree to the terms of this EULA, you must select [Decline] and you must not use the Application." + '\r' + '\n' + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
        // Section headings use the same pattern: a bold bracketed title with one line break, then
        // the Regular body text ending in two line breaks.
        richTextBox1.AppendText("[Licensing, Application Use]" + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText("The Application is licensed per-computer. Upon your accepting all terms of this EULA, Brightfield Software grants you a limited, non-exclusive, non-transferable, non-sublicensable, revocable, perpetual end-user license to use this Application at no cost on this computer. The computer running the Application is also referred to as the 'client' computer. The license file for this Application, WebLinkCSI.ini, gets written to the Application's working directory after you accept this EULA. The product key contained in the license file is unique and matched to a single computer and serves to confirm your acceptance of these terms of use. The license file must be in the working directory for the Application to function. To use this application, after accepting these terms, simply run it interactively in a Windows desktop environment. No installation is needed. Application usage tips can be found in the ");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
        richTextBox1.AppendText("User's Guide");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText(" bundled with this Application on https://www.brightfieldsoftware.example/." + '\r' + '\n' + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
        richTextBox1.AppendText("[Intellectual Property Notice]" + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText("This Application is proprietary. It is not open source. The application provides a small sample of the technologies leveraged in customized software products that result from any custom engagements you may enter into with Brightfield Software, LLC. You are not obligated to enter into a custom engagement with Brightfield Software, LLC, to use this paticular Application, however. You are not permitted to lease, rent, sublicense, sell, modify, reverse engineer, decompile, create derivative works from, or attempt to derive the source code of the Application. This EULA does not grant you any rights to Brightfield Software's trademarks, service marks, logos, proprietary, or other intellectual property. Brightfield Software reserves all rights, title, interest, and license (express or implied) to the Application. You must not inhibit the Application from displaying all proprietary notices, markings, and branding associated with the Application." + '\r' + '\n' + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
        richTextBox1.AppendText("[Privacy]" + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText("Brightfield Software retains all communications received related to this Application which consitutes a necessary part of doing business. Brightfield Software will not sell your personal information or provide it to marketing entities. The Application does not collect or otherwise access, store, or forward any of your personal data. The Application may communicate automatically with Microsoft only for download of the .NET 6 desktop runtime if it is needed by your client. The Application does not send browser cookies or any other identity data when conducting its inspections of the host communications identified in web links you provide. This Application checks connectivity to remote endpoints identified in web links without transmitting any personally identifying information. Stream versioning and protocol integrity are checked anonymously. Remote host certificate information is retrieved through a standard application request to Internet Root CA servers. This Application does not involve any browser functions or automation with other applications during inspection of web links. The completely self-contained analyses conducted by this Application makes it ideal for safe checking of the security and integrity of a link's network communications without exposing or passing any of your personally identifying information such as can sometimes happen when using a web browser. Any authentication tokens or sensitive data found when inspecting the web link you provide are noted in the inspection output area only. Sensitive data is in no way used in the inspection checks run by this Application." + '\r' + '\n' + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
        richTextBox1.AppendText("[Disclaimer & Indemnification]" + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText("The Application is provided without warranty. There is no guarantee that the Application is free from bugs and/or program limitations. You agree to hold harmless Brightfield Software, LLC, Alex Morgan, from any loss, cost, liability or damages (including legal fees) arising from or relating to any claim or grievance in connection with the use of this Application. You agree to use this Application only in an ethical manner and for lawful purposes." + '\r' + '\n' + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Bold);
        richTextBox1.AppendText("[Application Support]" + '\r' + '\n');
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText("Application support questions and other Cybersecurity incident and custom product engagement questions may be sent via email to: ");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
        richTextBox1.AppendText("AppSupport@brightfieldsoftware.example");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText(". I believe this application to be easy to understand and straightforward to use by individuals possessing at least a basic level of technical proficiency in matters of Cybersecurity, Network Support, or Web Systems Support. An updated ");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
        richTextBox1.AppendText("Application User's Guide");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText(" is included in each .zip archive containing Application version updates distributed on ");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
        richTextBox1.AppendText("https://www.brightfieldsoftware.example");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        richTextBox1.AppendText(". Automatic tips are built into the Application, providing insight to its functions. If you have an application question, I am usually able to respond within 2 days from the time the email arrives in my inbox. I will try to respond to all serious email requests regarding this Application as soon as possible. Please check back to ");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Italic);
        richTextBox1.AppendText("https://www.brightfieldsoftware.example");
        richTextBox1.SelectionFont = new Font(richTextBox1.Font, FontStyle.Regular);
        // The final run has no trailing line break, so the text ends on its last sentence.
        richTextBox1.AppendText(" from time to time as updated Application releases may be available.");

        // AppendText leaves the caret at the end of the text. Moving it to position 0 puts the
        // caret back at the start, and its own empty catch means a failure here cannot reach the
        // outer handler and exit the application.
        try { richTextBox1.Select(0, 0); } catch (Exception) { }
        return;
      }
      catch (Exception ex)
      {
        MessageBox.Show(Form.ActiveForm, "Err: MNToU0x02 " + ex.Message.Trim(), "WebLinkCSI", MessageBoxButtons.OK, MessageBoxIcon.Error);
        Environment.ExitCode = 2;
        Application.Exit();
      }
    }

    /// <summary>
    /// Accept records acceptance only when checkBox1 is ticked. Otherwise the flag is kept false
    /// and the form either stays open for a retry or closes, depending on the user's answer to the
    /// warning.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      if (!checkBox1.Checked)
      {
        ClsWebLinkCSIMain.blToUAccepted = false;
        // Traced: with the box unticked, pressing OK returns DialogResult.OK, so the form stays
        // open for the user to tick the box and click Accept again. Pressing Cancel, or dismissing
        // the message box any other way, closes the form with the flag false, which has the same
        // outcome as Decline.
        if (MessageBox.Show(Form.ActiveForm, "If you have read and agree to this 'Terms of Use and Licensing Agreement' and intend to proceed with using the Application, please check the box and retry the [Accept] button.", "WebLinkCSI", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) this.Close();
      }
      else
      {
        // The flag is set before Close, so it already holds true when the form starts closing.
        ClsWebLinkCSIMain.blToUAccepted = true;
        this.Close();
      }
    }

    /// <summary>
    /// Decline always clears the flag and closes. With FormBorderStyle None the form has no title
    /// bar, so this button and Accept are the visible ways to close it.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
      ClsWebLinkCSIMain.blToUAccepted = false;
      this.Close();
    }

  }
}

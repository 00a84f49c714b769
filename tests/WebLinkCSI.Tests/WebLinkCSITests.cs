/*
 * Drives the application's WinForms forms and its licence gate from xUnit on the test thread, with
 * no user present. Forms are shown and the message loop is pumped until their text has loaded.
 * Modal steps such as the gate's Application.Run or a warning box are answered by a WinForms
 * timer, whose ticks still arrive inside those nested loops. Tests share the static acceptance
 * flag in ClsWebLinkCSIMain and the process working directory, so each test sets the flag itself
 * and the gate runs in its own fresh directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WebLinkCSI;
using Xunit;

// The forms share one display, and the licence gate uses the working directory
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebLinkCSI.Tests
{
    public class WebLinkCSITests
    {
        #region "Helpers"
        //Only the thread that made a form may touch its controls, as on Windows under a debugger
        static WebLinkCSITests() => Control.CheckForIllegalCrossThreadCalls = true;

        //Pump the message loop until blDone holds, for at most ten seconds
        private static void Pump(Func<bool> blDone)
        {
            Stopwatch swWait = Stopwatch.StartNew();
            // A timeout ends the wait without failing, so callers assert the outcome afterwards.
            while (!blDone() && swWait.ElapsedMilliseconds < 10000) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        //Show a form and wait until its text box holds strHeading
        private static T ShowLoaded<T>(T frm, string strHeading) where T : Form
        {
            frm.Show();
            Pump(() => frm.Controls["richTextBox1"].Text.Contains(strHeading));
            // Fails here if the ten-second wait in Pump ran out before the heading appeared.
            Assert.Contains(strHeading, frm.Controls["richTextBox1"].Text);
            return frm;
        }

        /// <summary>
        /// The control is looked up by designer name and cast, so a missing or non-Button control
        /// throws.
        /// </summary>
        private static void Click(Form frm, string strName) => ((Button)frm.Controls[strName]).PerformClick();

        //Answer the first open form that a WinForms timer finds with fnAnswer, while fnRun runs
        private static void Answer(Func<Form, bool> fnAnswer, Action fnRun)
        {
            // The using block disposes the timer once fnRun returns, so it cannot answer forms
            // opened by a later test.
            using (Timer tmrAnswer = new Timer { Interval = 50 })
            {
                tmrAnswer.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList because answering can close a form and
                    // change the collection while it is being walked.
                    foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                        if (fnAnswer(frm)) { tmrAnswer.Stop(); return; }
                };
                tmrAnswer.Start();
                fnRun();
            }
        }

        //Run the licence gate in strDir as the working directory; the agreement, if shown, is
        //ticked and accepted or declined
        private static bool RunGate(string strDir, bool blAccept, out bool blShown)
        {
            bool blFound = false, blLicensed = false;
            string strWasDir = Environment.CurrentDirectory;
            // The gate reads and writes its licence file by relative name, so the working
            // directory decides which file it sees; the finally block puts it back even if the
            // gate throws.
            Environment.CurrentDirectory = strDir;
            try
            {
                Answer(frm =>
                {
                    // Waiting for the [Privacy] heading means the agreement text has loaded before
                    // the box is ticked and a button is clicked.
                    if (!(frm is FrmToULic) || !frm.Controls["richTextBox1"].Text.Contains("[Privacy]")) return false;
                    blFound = true;
                    ((CheckBox)frm.Controls["checkBox1"]).Checked = true;
                    Click(frm, blAccept ? "button1" : "button2");
                    return true;
                }, () => blLicensed = Program.blToULicGate());
            }
            finally { Environment.CurrentDirectory = strWasDir; }
            // Stays false when the gate returned without showing the agreement, for example
            // because a matching key was already on file.
            blShown = blFound;
            return blLicensed;
        }

        private static string NewDir()
        {
            // The "N" format gives 32 hex digits with no dashes, so each test gets its own empty
            // directory.
            string strDir = Path.Combine(Path.GetTempPath(), "WebLinkCSI-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            return strDir;
        }
        #endregion

        #region "Product key"
        [Fact]
        public void ProdID_IsReversedUppercaseSha1OfSeed_NullSeedAsEmpty()
        {
            // Fixed expected keys pin the derivation, and the null case shows that a null seed
            // yields a key instead of throwing.
            Assert.Equal("EC7307D67717EEBAB32837AD21628DC43974F03E", new ClsGenProdID("DESKTOP-01").strThisCompUniqueProdID);
            Assert.Equal("3993B16900BC6219855BF12543022EB036D26EDC", new ClsGenProdID(null).strThisCompUniqueProdID);
        }
        #endregion

        #region "Terms of Use form"
        [Fact]
        public void ToULic_LoadsAgreement_TickedAcceptAcceptsAndCloses()
        {
            FrmToULic frm = ShowLoaded(new FrmToULic(), "[Licensing, Application Use]");
            ((CheckBox)frm.Controls["checkBox1"]).Checked = true;
            Click(frm, "button1");
            Assert.True(ClsWebLinkCSIMain.blToUAccepted);
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void ToULic_TickedDeclineDeclinesAndCloses()
        {
            FrmToULic frm = ShowLoaded(new FrmToULic(), "[Application Support]");
            // Setting the flag first proves that declining clears it, not that it was left false
            // by an earlier test.
            ClsWebLinkCSIMain.blToUAccepted = true;
            ((CheckBox)frm.Controls["checkBox1"]).Checked = true;
            Click(frm, "button2");
            Assert.False(ClsWebLinkCSIMain.blToUAccepted);
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void ToULic_UntickedAcceptWarns_OKKeepsOpen_CancelClosesDeclined()
        {
            FrmToULic frm = ShowLoaded(new FrmToULic(), "[Privacy]");
            // OK runs first because it leaves the form open, so the Cancel pass can reuse the same
            // form.
            foreach (string strAnswer in new[] { "OK", "Cancel" })
            {
                bool blWarned = false;
                ClsWebLinkCSIMain.blToUAccepted = true;
                Answer(frmBox =>
                {
                    // The warning is spotted as any open form other than frm that has a button
                    // with the wanted text.
                    Button btnAnswer = frmBox.Controls.OfType<Button>().FirstOrDefault(b => b.Text == strAnswer);
                    if (frmBox == frm || btnAnswer == null) return false;
                    blWarned = true;
                    btnAnswer.PerformClick();
                    return true;
                }, () => Click(frm, "button1"));
                Assert.True(blWarned);
                Assert.False(ClsWebLinkCSIMain.blToUAccepted);
                Assert.Equal(strAnswer == "Cancel", frm.IsDisposed);
            }
        }
        #endregion

        #region "Licence gate"
        [Fact]
        public void Gate_AcceptWritesLicence_NextStartGoesStraightOn()
        {
            string strDir = NewDir();
            Assert.True(RunGate(strDir, true, out bool blShown));
            Assert.True(blShown);
            Assert.NotEqual("", File.ReadAllText(Path.Combine(strDir, "WebLinkCSI.ini")).Trim());
            // The second run finds its own key in the file and goes straight on, so the agreement
            // is never shown.
            Assert.True(RunGate(strDir, true, out blShown));
            Assert.False(blShown);
        }

        [Fact]
        public void Gate_NoOrOtherLicence_ShowsAgreement_DeclineWritesNothing()
        {
            string strDir = NewDir(), strIni = Path.Combine(strDir, "WebLinkCSI.ini");
            Assert.False(RunGate(strDir, false, out bool blShown));
            Assert.True(blShown);
            Assert.False(File.Exists(strIni));
            // A key that does not match this computer's is treated like no licence, and declining
            // leaves the file as it was.
            File.WriteAllText(strIni, "another computer's key");
            Assert.False(RunGate(strDir, false, out blShown));
            Assert.True(blShown);
            Assert.Equal("another computer's key", File.ReadAllText(strIni));
        }
        #endregion

        #region "About form"
        [Fact]
        public void About_LoadsReferenceText_AndItsImages()
        {
            FrmAbout frm = ShowLoaded(new FrmAbout(), "[Disclaimer & Indemnification]");
            // These sizes match the placeholder images named in Resources.
            Assert.Equal(new System.Drawing.Size(502, 130), frm.Controls["pictureBox1"].BackgroundImage.Size);
            Assert.Equal(new System.Drawing.Size(128, 128), frm.Controls["pictureBox2"].BackgroundImage.Size);
            Assert.Equal(32, frm.Icon.Width);
            frm.Close();
        }
        #endregion
    }
}

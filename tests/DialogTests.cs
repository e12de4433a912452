/*
 * Drives the Tools > Options, Help > About and Help > Feedback forms inside the test process. Get
 * reads their private fields and Click calls their private handlers through reflection. Answering
 * answers modal dialogs while an action runs, using a WinForms timer whose ticks keep arriving
 * while the dialog's modal loop pumps messages, and Queue drains a signal queue. Each test sets
 * registry values first and then checks the registry, the signal queues, the PSA helper's answer
 * or a local HTTP listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using EPPgui;
using EPPutilCore;
using Xunit;

namespace EPP.Tests
{
    // Tools > Options, Help > About and Help > Feedback, driven through their own handlers as clicks
    // would drive them (needs an X display, e.g. xvfb-run).
    [Collection("EPP")]
    public class DialogTests
    {
        static readonly string Bin = Path.GetDirectoryName(typeof(DialogTests).Assembly.Location);
        /// <summary>
        /// The repository root, three folders above the test assembly's folder.
        /// </summary>
        static readonly string Repo = Path.GetFullPath(Path.Combine(Bin, "../../.."));

        /// <summary>
        /// GetField gives null for a wrong name, so a misspelt field makes the cast or the GetValue
        /// call throw.
        /// </summary>
        static T Get<T>(Form f, string name) =>
            (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// The handler is called with the form itself as sender and EventArgs.Empty, as a click
        /// with no data.
        /// </summary>
        static void Click(Form f, string handler) =>
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });

        // Runs act while every dialog it opens modally is answered: a message box by the named
        // button, any other form by inspect. Gives what each message box said.
        static List<string> Answering(string button, Action act, Action<Form> inspect = null)
        {
            var said = new List<string>();
            // Forms that were open before the action; only forms opened after it are closed at the
            // deadline.
            var initial = Application.OpenForms.Cast<Form>().ToList();
            // Forms already handled, so each new dialog is answered only once even though the
            // timer keeps ticking while it is open.
            var open = initial.ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(60);
            timer.Tick += (s, e) =>
            {
                // a dialog left open past the deadline is closed, so that the test fails, not hangs
                if (DateTime.Now > deadline)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !initial.Contains(f)).ToList()) f.Close();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !open.Contains(f) && f.Visible).ToList())
                {
                    open.Add(f);
                    // A form counts as a message box when it has a private msgbox_text field. Any
                    // other new form goes to inspect, which must be given when the action can open
                    // such a form.
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null) { inspect(f); continue; }
                    said.Add((string)text.GetValue(f));
                    // The button is matched by its text with any & mnemonic removed; First throws
                    // when no button has that text.
                    f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return said;
        }

        /// <summary>
        /// Collects only the signal names; each signal's value is read into value and dropped.
        /// </summary>
        static List<string> Queue(string q)
        {
            var sigs = new List<string>();
            string value = "", sig;
            while ((sig = Util.getSig(q, ref value, true)) != "EMPTYQUEUE") sigs.Add(sig);
            return sigs;
        }

        [Fact]
        public void PsaCredentialsAreSavedAsTheXmlThatThePsaHelperReads_AndTestedThroughIt()
        {
            // the PSA helper where the main window starts it, on a copy of the Autotask stand-in's data
            string data = Path.GetTempFileName();
            File.Copy(Path.Combine(Repo, "stubs/Autotask/data/autotask.xml"), data, true);
            Util.setToReg("Autotask DataFile", data);
            // InstallDir is saved here and restored at the end, since the cases below point it
            // elsewhere.
            string installDir = Util.getFromReg("InstallDir", "");
            // Cleared so that each pass's check reads what the dialog saved itself.
            Util.setToReg("xCreds", "");
            string helperDir = Path.Combine(Repo, "SelreNex/bin/Debug");
            // the last with no helper where InstallDir points
            foreach (var (password, result, dir) in new[] { ("Wrong", "Connection failed", helperDir), ("Secret123", "Connection OK", helperDir),
                                                            ("Secret123", "Connection failed", Path.Combine(Repo, "no-such-folder")) })
            {
                Util.setToReg("InstallDir", dir);
                // Both queues are emptied so that the dialog reads the answer to this pass's test
                // only.
                EPPFixture.Drain("EPPAUTOTASK"); EPPFixture.Drain("GUICONNECTION");
                using (var f = new ToolsOptions())
                {
                    f.Show();
                    Get<TextBox>(f, "usernameTextBox").Text = "api@example.test";
                    Get<TextBox>(f, "passwordTextBox").Text = password;
                    Click(f, "testPSAButton_Click");
                    var status = Get<Label>(f, "psaStatusLabel");
                    // Polls for at most 600 × 100 ms = 60 s while the label still reads "Testing
                    // ...", pumping messages so the form can update it.
                    for (int i = 0; i < 600 && status.Text == "Testing ..."; i++) { Application.DoEvents(); Thread.Sleep(100); }
                    Assert.Equal(result, status.Text);
                }
                // The credentials are saved on every pass, including the one with the wrong
                // password, as the dialog had them.
                var creds = XElement.Parse(Util.getFromReg("xCreds", ""));
                Assert.Equal("api@example.test", creds.Element("username").Value);
                Assert.Equal(password, Util.passDecode(creds.Element("password").Value));
            }
            // the saved credentials come back when the dialog opens again
            using (var f = new ToolsOptions())
                Assert.Equal("Secret123", Get<TextBox>(f, "passwordTextBox").Text);
            File.Delete(data);
            Util.setToReg("InstallDir", installDir);
        }

        [Fact]
        public void EraServersAreAddedAndEditedThroughTheServerDialog_AndRemovedKeepingTheListForm()
        {
            // the ERA helper where the server dialog starts it, on the ERA stand-in's example data
            string helper = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "/ESET/ESET PSA Plug-in/ESET6.3";
            // The ERA helper build is copied into a folder under Program Files (x86), where the
            // server dialog starts it.
            Directory.CreateDirectory(helper);
            foreach (string file in Directory.GetFiles(Path.Combine(Repo, "EPPeset/bin/Debug")))
                File.Copy(file, Path.Combine(helper, Path.GetFileName(file)), true);
            Util.setToReg("EraApiWrapper DataDir", Path.Combine(Repo, "stubs/EraApiWrapper/data"));
            // The server list is kept as names between pipes; it starts with one server.
            Util.setToReg("ERA Servers", "|a.example.test|");
            Util.setToReg("era6.example.test Domain Creds", "");
            EPPFixture.Drain("KRN");
            string seen = null;
            using (var f = new ToolsOptions())
            {
                f.Show();
                var list = Get<ListView>(f, "serversListView");
                // The listed server names joined by spaces, for comparing the list in one
                // assertion.
                Func<string> names = () => string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.Text));
                // added with the wrong password: refused; with the right one: stored
                var said = Answering("OK", () => Click(f, "addServerButton_Click"), d => d.BeginInvoke((Action)(() =>
                {
                    d.Controls["serverTextBox"].Text = "era6.example.test";
                    d.Controls["passwordTextBox"].Text = "Wrong";
                    ((Button)d.Controls["addSaveButton"]).PerformClick();
                    // seen records the stored list right after the refused save, which is then
                    // shown to have changed nothing.
                    seen = Util.getFromReg("ERA Servers", "");
                    d.Controls["passwordTextBox"].Text = "Era6Secret";
                    ((Button)d.Controls["addSaveButton"]).PerformClick();
                })));
                Assert.Equal("|a.example.test|", seen);
                // Only the first line of each message box is compared: one failure, then one
                // success.
                Assert.Equal(new[] { "Connection Failed", "Connection OK" }, said.Select(m => m.Split('\n')[0]));
                Assert.Equal("a.example.test era6.example.test", names());
                Assert.Equal("|a.example.test|era6.example.test|", Util.getFromReg("ERA Servers", ""));
                // The password is stored encoded under "<server> Password".
                Assert.Equal("Era6Secret", Util.passDecode(Util.getFromReg("era6.example.test Password", "")));
                // edited: the edit dialog opens on the selected server and saves over it
                list.Items[1].Selected = true;
                Answering("OK", () => Click(f, "editServerButton_Click"), d => d.BeginInvoke((Action)(() =>
                {
                    // seen records the server name, whether its box is read-only, and the
                    // prefilled password.
                    seen = $"{d.Controls["serverTextBox"].Text} {((TextBox)d.Controls["serverTextBox"]).ReadOnly} {d.Controls["passwordTextBox"].Text}";
                    ((CheckBox)d.Controls["domainCredsCheckBox"]).Checked = true;
                    ((Button)d.Controls["addSaveButton"]).PerformClick();
                })));
                Assert.Equal("era6.example.test True Era6Secret", seen);
                Assert.Equal("True", Util.getFromReg("era6.example.test Domain Creds", ""));
                Assert.Equal("|a.example.test|era6.example.test|", Util.getFromReg("ERA Servers", ""));
                // The two signals came after the successful add and the edit.
                Assert.Equal(new[] { "ESETSINGLEDOWNLOAD", "ESETSINGLEDOWNLOAD" }, Queue("KRN"));
                // removed: the list keeps its "|a|b|" form, down to the empty "|"
                Click(f, "removeServerButton_Click");
                Assert.Equal("a.example.test", names());
                Assert.Equal("|a.example.test|", Util.getFromReg("ERA Servers", ""));
                Assert.Equal("", Util.getFromReg("era6.example.test Password", ""));
                list.Items[0].Selected = true;
                Click(f, "removeServerButton_Click");
                // With the last server removed, the list is left as the single "|".
                Assert.Equal("|", Util.getFromReg("ERA Servers", ""));
            }
        }

        [Fact]
        public void IntervalChangesAreStoredAndSignalledToTheService_ZeroDisabling()
        {
            Util.setToReg("SyncIntervalSOLVEREN", "120");
            Util.setToReg("SyncIntervalPSA", "120");
            // Both intervals start at 120 and the queue is empty, so any signal that follows comes
            // from the dialog.
            EPPFixture.Drain("KRN");
            using (var f = new ToolsOptions())
            {
                f.Show();
                Assert.Empty(Queue("KRN"));   // opening the dialog changes nothing
                // Setting the value runs the dialog's change handler at once: the registry is
                // written and the service is signalled before the next line.
                Get<NumericUpDown>(f, "eraIntervalUpDown").Value = 30;
                Assert.Equal("30", Util.getFromReg("SyncIntervalSOLVEREN", ""));
                Assert.Equal(new[] { "USERUPDATEDESETSYNCINTERVAL" }, Queue("KRN"));
                // Zero is stored and signalled like any other value.
                Get<NumericUpDown>(f, "psaIntervalUpDown").Value = 0;
                Assert.Equal("0", Util.getFromReg("SyncIntervalPSA", ""));
                Assert.Equal(new[] { "USERUPDATEDPSASYNCINTERVAL" }, Queue("KRN"));
            }
        }

        [Fact]
        public void ActiveModeAndAutoSubmitAreSwitchedOnOnlyWithConsent()
        {
            // Each case gives the check box, its registry setting, the consent key, and the value
            // that means on. For active mode that value is READONLY = "FALSE", the reverse of the
            // other two.
            foreach (var (box, setting, consent, on) in new[] {
                ("activeModeCheckBox", "READONLY", "CONSENTACTIVE", "FALSE"),
                ("autoSubmitAlteringCheckBox", "AutoSubmitAltering", "CONSENTALTER", "TRUE"),
                ("autoSubmitDeletingCheckBox", "AutoSubmitDeleting", "CONSENTDELETE", "TRUE") })
            {
                string off = on == "TRUE" ? "FALSE" : "TRUE";
                Util.setToReg(setting, off);
                // The consent is cleared, so the first tick must ask.
                Util.setToReg(consent, "");
                using (var f = new ToolsOptions())
                {
                    f.Show();
                    var check = Get<CheckBox>(f, box);
                    // refused: the box unticks itself and the setting stays off
                    Assert.Single(Answering("No", () => check.Checked = true));
                    Assert.False(check.Checked);
                    Assert.Equal(off, Util.getFromReg(setting, ""));
                    Assert.Equal("FALSE", Util.getFromReg(consent, ""));
                    // given: switched on, and not asked again after that
                    Assert.Single(Answering("Yes", () => check.Checked = true));
                    Assert.Equal(on, Util.getFromReg(setting, ""));
                    check.Checked = false;
                    Assert.Equal(off, Util.getFromReg(setting, ""));
                    // With consent given, ticking again asks nothing and switches the setting on.
                    Assert.Empty(Answering("No", () => check.Checked = true));
                    Assert.Equal(on, Util.getFromReg(setting, ""));
                }
                using (var f = new ToolsOptions())
                    Assert.True(Get<CheckBox>(f, box).Checked);
                // The setting is put back off so the next case and later tests start from it.
                Util.setToReg(setting, off);
            }
        }

        [Fact]
        public void OptionsShowTheServiceFigures_AndOpenTheDownloadFilter()
        {
            // The dialog shows these registry values in its labels.
            Util.setToReg("Total Seat Count", "15");
            Util.setToReg("Total ERA servers", "2");
            using (var f = new ToolsOptions())
            {
                f.Show();
                Assert.Equal("Total Seat Count: 15", Get<Label>(f, "totalSeatsLabel").Text);
                Assert.Equal("Total ERA servers: 2", Get<Label>(f, "totalServersLabel").Text);
                string seen = null;
                // The download filter is not a message box, so inspect handles it: it records the
                // form's type name and closes it.
                Answering("OK", () => Click(f, "downloadFilterButton_Click"), d => { seen = d.GetType().Name; d.Close(); });
                Assert.Equal("DownloadFilter", seen);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndThePsa()
        {
            using (var f = new HelpAbout())
            {
                Assert.Equal("Plug-in version 6.3", Get<Label>(f, "versionLabel").Text);
                Assert.Equal("PSA: Autotask", Get<Label>(f, "psaLabel").Text);
            }
        }

        [Fact]
        public void FeedbackArrivesAtTheStatsServer_EmptyRefused_FailureReported()
        {
            // The stats URL points at the local listener started below.
            Util.setToReg("EStats URL", "http://127.0.0.1:8791/plugin_statistics/");
            Util.setToReg("ESTAT Installation Key", "TESTKEY");
            var posts = new List<string>();
            // Read by the listener thread for each response; the test sets it before each send.
            int status = 200;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:8791/");
                listener.Start();
                // A background thread answers requests and records each as path + "?" + body.
                // Stopping the listener makes GetContext throw, and the catch ends the loop.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var ctx = listener.GetContext();
                            using (var r = new StreamReader(ctx.Request.InputStream))
                                lock (posts) posts.Add(ctx.Request.Url.AbsolutePath + "?" + r.ReadToEnd());
                            ctx.Response.StatusCode = status;
                            ctx.Response.Close();
                        }
                    }
                    catch { }
                }) { IsBackground = true }.Start();

                using (var f = new HelpFeedback())
                {
                    f.Show();
                    // an empty body is refused before anything is sent
                    Assert.Single(Answering("OK", () => Click(f, "sendButton_Click")));
                    Assert.Empty(posts);
                    Get<ComboBox>(f, "typeComboBox").SelectedIndex = 1;
                    Get<TextBox>(f, "subjectTextBox").Text = "Subj";
                    Get<TextBox>(f, "bodyTextBox").Text = "Body text";
                    Get<TextBox>(f, "nameTextBox").Text = "Ann";
                    Get<TextBox>(f, "numberTextBox").Text = "555";
                    Get<TextBox>(f, "emailTextBox").Text = "ann@example.test";
                    // a failed send is reported and the dialog stays open
                    status = 500;
                    Assert.Contains("could not be sent", Answering("OK", () => Click(f, "sendButton_Click")).Single());
                    Assert.False(f.IsDisposed);
                    status = 200;
                    Assert.Contains("has been sent", Answering("OK", () => Click(f, "sendButton_Click")).Single());
                }
                listener.Stop();
            }
            // Two posts: the failed send and the successful one, which is posts[1].
            Assert.Equal(2, posts.Count);
            Assert.StartsWith("/plugin_statistics/TESTKEY?Messages=", posts[1]);
            // The part after the first '=' is URL-decoded, then Base64-decoded into UTF-8 JSON.
            string json = Encoding.UTF8.GetString(Convert.FromBase64String(WebUtility.UrlDecode(posts[1].Substring(posts[1].IndexOf('=') + 1))));
            // Type 1 is the combo box index set above.
            Assert.Contains("\"Type\":1", json);
            foreach (string s in new[] { "\"Subject\":\"Subj\"", "\"Body\":\"Body text\"", "\"Contact_Name\":\"Ann\"", "\"Contact_Number\":\"555\"", "\"Contact_Email\":\"ann@example.test\"" })
                Assert.Contains(s, json);
        }
    }
}

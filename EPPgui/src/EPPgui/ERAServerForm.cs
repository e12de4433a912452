/*
 * Dialog for adding a new server entry or editing an existing one. The constructor fills the
 * controls either with defaults or with stored settings keyed by the server name that arrives as
 * the operation string. Pressing Add or Save first runs the connection test. That test snapshots
 * the controls into fields and an XML string, posts the XML as a signal, launches the
 * version-specific EPPeset executable with /TestConnection, and polls the ESETCONNECTION queue for
 * a reply. Only when the test succeeds does the form append to the caller's list view, write the
 * settings through setToReg and post a download signal.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using EPPutilCore;
using System.Threading;

namespace EPPgui
{
    public partial class ERAServerForm : Form
    {
        /// <summary>
        /// List view items passed in by the caller; a newly added server is appended here so the
        /// caller's list shows it after the dialog closes.
        /// </summary>
        System.Windows.Forms.ListView.ListViewItemCollection collection;
        /// <summary>
        /// Pipe-delimited server names, read in the constructor and written back in addToRegistry.
        /// Duplicates are found by searching for "|name|", so the string must start and end with a
        /// pipe, which the "|" fallback satisfies; appending "b|" to "|a|" gives "|a|b|".
        /// </summary>
        String allServerNames;

        /// <summary>
        /// Either "Add" or, when editing, the name of the server being edited; the constructor and
        /// AddButton_Click both branch on it.
        /// </summary>
        string Op = "Add";
        string serverText = "";
        string serverName;
        string portText = "2223";
        string port;
        string erasVersion;
        string versionText = "6.3+";
        string usernameText = "";
        string username;
        string passwordText = "";
        string password;
        string domainText = "";
        string domainCreds;

        /// <summary>
        /// These flags are static, so their values are shared across instances of the form and
        /// outlive it; userChangedPort is reset only in the Add branch of the constructor.
        /// </summary>
        private static bool connectionOK = false;
        private static bool testConnectionSuccessful = false;
        private static bool userChangedPort = false;

        /// <summary>
        /// In edit mode the server box is read-only because the server name prefixes every stored
        /// key read here and written in addToRegistry.
        /// </summary>
        public ERAServerForm(string Operation, System.Windows.Forms.ListView.ListViewItemCollection servers, string serverNames)
        {
            InitializeComponent();
            collection = servers;
            allServerNames = Util.getFromReg("ERA Servers", "|");
            Op = Operation;
            if (Op.Equals("Add"))
            {
                serverTextBox.ReadOnly = false;
                portTextBox.Text = "2223";
                userChangedPort = false;
                usernameTextBox.Text = "Administrator";
                addSaveButton.Text = "Add";
            }
            else
            {
                string serverStr = Op;
                serverTextBox.Text = serverStr;
                serverTextBox.ReadOnly = true;
                portTextBox.Text = Util.getFromReg(serverStr + " Port", "2226");
                usernameTextBox.Text = Util.getFromReg(serverStr + " Username", "Administrator");
                EsetHidePasswordCB.Checked = true;
                passwordTextBox.PasswordChar = '*';
                passwordTextBox.UseSystemPasswordChar = true;
                passwordTextBox.Text = Util.passDecode(Util.getFromReg(serverStr + " Password", ""));
                versionComboBox.SelectedItem = Util.getFromReg(serverStr + " Version", "");
                // The flag is stored as the string form of a bool, so only the exact text "True"
                // checks the box.
                domainCredsCheckBox.Checked = Util.getFromReg(serverStr + " Domain Creds", "").Equals("True");
                addSaveButton.Text = "Save";
            }
        }
        /// <summary>
        /// Copies the control values into the text fields and their working copies, then builds the
        /// XML handed to the test. "6.3+" or "6.4" is sent as "6.3" and any other version text goes
        /// unchanged. The XML carries the password after passEncode, while the password field keeps
        /// the plain text for addToRegistry to encode.
        /// </summary>
        private string collect()
        {
            serverText = serverTextBox.Text;
            portText = portTextBox.Text;
            versionText = versionComboBox.Text;
            erasVersion = versionText;
            usernameText = usernameTextBox.Text;
            passwordText = passwordTextBox.Text;
            domainText = domainCredsCheckBox.Checked.ToString();

            serverName = serverText;
            port = portText;
            string tempVersion = versionText == "6.3+" || versionText == "6.4" ? "6.3" : versionText;

            username = usernameText;
            password = passwordText;
            domainCreds = domainText;

            return new XElement("server",
                                    new XElement("fqdn", serverName),
                                    new XElement("port", port),
                                    new XElement("version", tempVersion),
                                    new XElement("username", username),
                                    new XElement("password", Util.passEncode(password)),
                                    new XElement("isDomainCreds", domainCreds)).ToString();
        }
        /// <summary>
        /// Returns nothing: the result is left in the static connectionOK, which is cleared first
        /// so that a failed validation or a timeout reads as failure.
        /// </summary>
        private void connectionStatus(string serverXML)
        {
            connectionOK = false;
            if (!checkERASform())
                return;

            // OK, have a server and ERA server, let's see if they talk
            Util.sendSig("TESTCONNECTION", "EPPESET", 50, serverXML, false);
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.UseShellExecute = false;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.ErrorDialog = false;
            string tempVersion = erasVersion == "6.3+" || erasVersion == "6.4" ? "6.3" : erasVersion;
            // With erasVersion "6.3+", the working directory ends in ESET6.3 and the executable is
            // EPPeset6.3.exe inside it.
            startInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) +
                                             "\\ESET\\ESET PSA Plug-in\\ESET" + tempVersion;
            startInfo.FileName = (startInfo.WorkingDirectory + "\\EPPeset" + tempVersion + ".exe").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            startInfo.Arguments = "/TestConnection";
            string sigValue = "";
            string sig = "EMPTYQUEUE";
            // sig starts as EMPTYQUEUE so the polling loop runs at least once; the process name
            // EPPeset6.3 (for 6.3) is used only to kill leftovers on timeout.
            RunProcessAndWaitForResponse(startInfo, 5000,
                           string.Format("EPPeset{0}", tempVersion), ref sigValue, ref sig);
            connectionOK = sig == "CONNECTIONOK";
        }
        /// <summary>
        /// Calls purgeQueue on the reply queue before starting, so an earlier reply is not taken as
        /// this one. The process handle is disposed at once and never awaited; instead the queue is
        /// polled every 500 ms until getSig returns something other than EMPTYQUEUE or the deadline
        /// passes. Sleeping blocks the calling UI thread for up to about the timeout.
        /// </summary>
        private static void RunProcessAndWaitForResponse(ProcessStartInfo psi, 
                        int timeOutMilliSeconds, string processName, ref string sigValue, ref string sig)
        {
            Util.purgeQueue("ESETCONNECTION");
            DateTime quitByTime = DateTime.Now.AddMilliseconds(timeOutMilliSeconds);
            Util.Dbg(string.Format("Should finish by {0}", quitByTime));
            Process.Start(psi)?.Dispose();
            while (sig == "EMPTYQUEUE")
            {
                if (DateTime.Now.CompareTo(quitByTime) > 0)
                    break;
                Util.Dbg(string.Format("it is now {0}", DateTime.Now));
                Thread.Sleep(500);
                sig = Util.getSig("ESETCONNECTION", ref sigValue);
            }
            // On timeout, every running process with that name is killed, not only the one started
            // here.
            if (sig == "EMPTYQUEUE")
            {
                foreach (Process p in Process.GetProcessesByName(processName))
                {
                    p.Kill();
                    p.Dispose();
                }
            }
            Util.Dbg(string.Format("Sig = {0}, Value = {1}",sig,sigValue));
        }

        /// <summary>
        /// Both buttons are disabled and Refresh is called so the disabled state is painted before
        /// the blocking test runs. testConnectionSuccessful is the result AddButton_Click reads
        /// afterwards.
        /// </summary>
        private void TestConnectionButton_Click(object sender, EventArgs e)
        {
            testConnectionSuccessful = false; //reset
            string serverXML = collect();
            XElement server = XElement.Parse(serverXML);
            // collect always emits an fqdn element, so First() finds one even when the server box
            // is empty.
            string fqdn = server.Elements("fqdn").First().Value;
            testConnectionButton.Enabled = false;
            addSaveButton.Enabled = false;
            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            connectionStatus(serverXML);
            this.Cursor = Cursors.Default;
            ERASConnectionStatusLabel.Text = "";
            testConnectionButton.Enabled = true;
            addSaveButton.Enabled = true;
            this.Refresh();

            if (connectionOK)
            {
                testConnectionSuccessful = true;
                MessageBox.Show(string.Format("Connection OK\nServer: {0}", fqdn), "Connection OK", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                MessageBox.Show(string.Format("Connection Failed\nServer: {0}\nCheck credentials, port, and version number", fqdn), "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The connection test, with its message box, always runs before anything is saved; a
        /// failed test leaves the dialog open with nothing changed.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            TestConnectionButton_Click(sender, e);
            if (testConnectionSuccessful)
            {
                System.Windows.Forms.ListViewItem newServer = new System.Windows.Forms.ListViewItem();
                newServer.ImageIndex = 0;
                newServer.Text = serverName;
                // The duplicate check applies only in Add mode; in edit mode the name is already
                // listed and its settings are overwritten. serverName was set by collect during
                // the test just run.
                if (Op.Equals("Add") && allServerNames.Contains("|" + serverName + "|") )
                {
                        MessageBox.Show("This server has already been added", "Addition Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                }
                if (Op.Equals("Add"))
                {
                        collection.Add(newServer);
                        allServerNames += serverName + "|";
                }
                addToRegistry();
                ESETDownload(serverName);
                Close();
            }
        }
        /// <summary>
        /// Validates the text fields already copied from the controls, not the controls themselves.
        /// Empty server or username turns the matching boxes pink and lists all problems in one
        /// message box. White is restored before returning false, so the pink shows only while the
        /// box is open.
        /// </summary>
        private bool checkERASform()
        {
            string msg = "";
            serverTextBox.BackColor = Color.White;
            usernameTextBox.BackColor = Color.White;
            passwordTextBox.BackColor = Color.White;
            if (serverText == "")
            {
                msg += "Please set the server name (FQDN) or IP address\n";
                serverTextBox.BackColor = Color.LightPink;
            }
            if (usernameText == "")
            {
                msg += "Please set the username (and password if any)\n";
                usernameTextBox.BackColor = Color.LightPink;
                passwordTextBox.BackColor = Color.LightPink;
            }
            if (msg == "")
                return true;
            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            serverTextBox.BackColor = Color.White;
            usernameTextBox.BackColor = Color.White;
            passwordTextBox.BackColor = Color.White;
            return false;
        }
        /// <summary>
        /// Stores the version text as typed (for example "6.3+"), but the per-version flag uses the
        /// mapped value, so "6.3+" sets "ERAS6.3 used".
        /// </summary>
        private void addToRegistry()
        {
            Util.setToReg(serverName + " FQDN", serverName);
            Util.setToReg(serverName + " Port", port);
            Util.setToReg(serverName + " Username", username);
            Util.setToReg(serverName + " Password", Util.passEncode(password));
            Util.setToReg(serverName + " Version", erasVersion);
            Util.setToReg(serverName + " Domain Creds", domainCreds);
            string tempVersion = erasVersion == "6.3+" || erasVersion == "6.4" ? "6.3" : erasVersion;
            Util.setToReg("ERAS" + tempVersion + " used", "TRUE");
            Util.setToReg("ERA Servers", allServerNames);
        }
        private void ESETDownload(string serverName)
        {
            Util.sendSig("ESETSingleDownload", "KRN", 100, serverName, false);
        }

        /// <summary>
        /// Wired to the Leave event, so lowercasing happens when focus leaves the box; assigning
        /// Text then fires serverTextBox_TextChanged_1, which updates serverText.
        /// </summary>
        private void serverTextBox_TextChanged(object sender, EventArgs e)
        {
            serverTextBox.Text = serverTextBox.Text.ToLower();
        }

        private void EsetHidePasswordCB_CheckedChanged(object sender, EventArgs e)
        {
            if(EsetHidePasswordCB.Checked)
            {
                passwordTextBox.UseSystemPasswordChar = true;
                passwordTextBox.PasswordChar = '*';
            }
            else
            {
                // '\0' turns masking off; UseSystemPasswordChar is cleared too because it takes
                // precedence over PasswordChar while set.
                passwordTextBox.PasswordChar = '\0';
                passwordTextBox.UseSystemPasswordChar = false;
                if (passwordTextBox.Text == "")
                {
                    // Fills the box only when it is empty, reading the stored password for the
                    // name now in the server box.
                    passwordTextBox.Text = Util.passDecode(Util.getFromReg(serverTextBox.Text + " Password", ""));
                }
            }
        }

        /// <summary>
        /// Version text starting with "5" selects port 2226 and anything else 2223, unless the port
        /// box has been touched. Setting portTextBox.Text here does not reach
        /// portTextBox_ValueChanged, which is wired only to Enter, Leave and MouseUp.
        /// </summary>
        private void versionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (userChangedPort) // changed port manually
                return;
            if (versionComboBox.Text.StartsWith("5"))
            {
                portTextBox.Text = "2226";
            }else
            {
                portTextBox.Text = "2223";
            }
            userChangedPort = false;
            versionText = versionComboBox.Text;
        }
        private void portTextBox_TextChanged(object sender, EventArgs e)
        {
        }
        private void serverTextBox_TextChanged_1(object sender, EventArgs e)
        {
            serverText = serverTextBox.Text;
        }

        private void usernameTextBox_TextChanged(object sender, EventArgs e)
        {
            usernameText = usernameTextBox.Text;
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            passwordText = passwordTextBox.Text;
        }

        private void domainCredsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            domainText = domainCredsCheckBox.Checked.ToString();
        }

        /// <summary>
        /// Wired to the port box's Enter and Leave events, so merely focusing the box counts as a
        /// manual change and stops later version changes from resetting the port.
        /// </summary>
        private void portTextBox_ValueChanged(object sender, EventArgs e)
        {
            userChangedPort = true;
            portText = portTextBox.Text;
        }

        /// <summary>
        /// Same logic as the EventArgs overload; this one is bound to MouseUp because its parameter
        /// type matches MouseEventHandler exactly.
        /// </summary>
        private void portTextBox_ValueChanged(object sender, MouseEventArgs e)
        {
            userChangedPort = true;
            portText = portTextBox.Text;
        }


    }
}

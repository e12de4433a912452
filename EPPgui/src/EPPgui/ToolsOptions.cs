using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using EPPutilCore;

namespace EPPgui
{
    public partial class ToolsOptions : Form
    {
        /// <summary>
        /// Set while the constructor fills the controls, so that loading the stored values neither
        /// asks for consent nor signals the service.
        /// </summary>
        private bool loading = true;

        public ToolsOptions()
        {
            InitializeComponent();
            psaGroupBox.Text = Util.getFromReg("PSA", "") + " credentials";
            // xCreds is the XML that the PSA helper and tsmiToolsPSA_Click read: username, and
            // the password encoded with passEncode.
            string creds = Util.getFromReg("xCreds", "");
            if (creds != "")
            {
                var cred = XElement.Parse(creds);
                usernameTextBox.Text = cred.Elements("username").First().Value;
                passwordTextBox.Text = Util.passDecode(cred.Elements("password").First().Value);
            }
            // "ERA Servers" has the form "|a|b|"; the empty ends are skipped.
            foreach (string fqdn in Util.getFromReg("ERA Servers", "|").Split('|'))
            {
                if (fqdn != "")
                    serversListView.Items.Add(new ListViewItem(fqdn));
            }
            eraIntervalUpDown.Value = Int32.Parse(Util.getFromReg("SyncIntervalSOLVEREN", "120"));
            psaIntervalUpDown.Value = Int32.Parse(Util.getFromReg("SyncIntervalPSA", "120"));
            activeModeCheckBox.Checked = Util.getFromReg("READONLY", "TRUE") == "FALSE";
            autoSubmitAlteringCheckBox.Checked = Util.getFromReg("AutoSubmitAltering", "") == "TRUE";
            autoSubmitDeletingCheckBox.Checked = Util.getFromReg("AutoSubmitDeleting", "") == "TRUE";
            // The service stores these figures with each EStats report, for this panel.
            totalSeatsLabel.Text = "Total Seat Count: " + Util.getFromReg("Total Seat Count", "0");
            totalServersLabel.Text = "Total ERA servers: " + Util.getFromReg("Total ERA servers", "0");
            loading = false;
        }

        private void saveCredsButton_Click(object sender, EventArgs e)
        {
            Util.setToReg("xCreds", new XElement("creds",
                                        new XElement("username", usernameTextBox.Text),
                                        new XElement("password", Util.passEncode(passwordTextBox.Text))).ToString());
            psaStatusLabel.Text = "Saved";
        }

        /// <summary>
        /// The main window's test sends the stored xCreds, so the credentials are saved first.
        /// </summary>
        private async void testPSAButton_Click(object sender, EventArgs e)
        {
            saveCredsButton_Click(sender, e);
            testPSAButton.Enabled = false;
            psaStatusLabel.Text = "Testing ...";
            Cursor = Cursors.WaitCursor;
            var success = false;
            await Task.Run(() => { success = EPPguiMainScreen.PSATestConnection(); });
            Cursor = Cursors.Default;
            testPSAButton.Enabled = true;
            psaStatusLabel.Text = success ? "Connection OK" : "Connection failed";
        }

        private void addServerButton_Click(object sender, EventArgs e)
        {
            // ERAServerForm adds the new name to the list and to "ERA Servers" itself.
            using (var dialog = new ERAServerForm("Add", serversListView.Items, Util.getFromReg("ERA Servers", "|"))) dialog.ShowDialog();
        }

        private void editServerButton_Click(object sender, EventArgs e)
        {
            if (serversListView.SelectedItems.Count == 0)
                return;
            // In edit mode the operation string is the server name itself.
            using (var dialog = new ERAServerForm(serversListView.SelectedItems[0].Text, serversListView.Items, Util.getFromReg("ERA Servers", "|"))) dialog.ShowDialog();
        }

        private void removeServerButton_Click(object sender, EventArgs e)
        {
            if (serversListView.SelectedItems.Count == 0)
                return;
            string fqdn = serversListView.SelectedItems[0].Text;
            UtilGUI.removeServerFromReg(fqdn);
            // Replacing "|name|" by "|" keeps the "|a|b|" form.
            Util.setToReg("ERA Servers", Util.getFromReg("ERA Servers", "|").Replace("|" + fqdn + "|", "|"));
            serversListView.Items.Remove(serversListView.SelectedItems[0]);
        }

        private void eraIntervalUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            // 0 disables the sync; the service reads the value again on the signal.
            Util.setToReg("SyncIntervalSOLVEREN", ((int)eraIntervalUpDown.Value).ToString());
            Util.sendSig("USERUPDATEDESETSYNCINTERVAL", "KRN", 100, "", false);
        }

        private void psaIntervalUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            Util.setToReg("SyncIntervalPSA", ((int)psaIntervalUpDown.Value).ToString());
            Util.sendSig("USERUPDATEDPSASYNCINTERVAL", "KRN", 100, "", false);
        }

        /// <summary>
        /// Each option is switched on only with the user's consent; a refusal unticks the box
        /// again, which comes back here and stores the option as off.
        /// </summary>
        private void activeModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (activeModeCheckBox.Checked && !UtilGUI.getActiveConsent())
            {
                activeModeCheckBox.Checked = false;
                return;
            }
            Util.setToReg("READONLY", activeModeCheckBox.Checked ? "FALSE" : "TRUE");
        }

        private void autoSubmitAlteringCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (autoSubmitAlteringCheckBox.Checked && !UtilGUI.getAlterConsent())
            {
                autoSubmitAlteringCheckBox.Checked = false;
                return;
            }
            Util.setToReg("AutoSubmitAltering", autoSubmitAlteringCheckBox.Checked ? "TRUE" : "FALSE");
        }

        private void autoSubmitDeletingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            if (autoSubmitDeletingCheckBox.Checked && !UtilGUI.getDeleteConsent())
            {
                autoSubmitDeletingCheckBox.Checked = false;
                return;
            }
            Util.setToReg("AutoSubmitDeleting", autoSubmitDeletingCheckBox.Checked ? "TRUE" : "FALSE");
        }

        private void downloadFilterButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new DownloadFilter()) dialog.ShowDialog();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

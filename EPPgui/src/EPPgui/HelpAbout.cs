using System;
using System.Windows.Forms;
using EPPutilCore;

namespace EPPgui
{
    public partial class HelpAbout : Form
    {
        public HelpAbout()
        {
            InitializeComponent();
            // The service stores EPPversion on its first run; PSA is set by the installer.
            versionLabel.Text = "Plug-in version " + Util.getFromReg("EPPversion", "");
            psaLabel.Text = "PSA: " + Util.getFromReg("PSA", "");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Collects a feedback message and sends it through EStats. The send handler rejects a blank body,
 * builds one Message from the form fields and sends it under a key read from the registry. The
 * form closes only after a successful send, so a failed one leaves the entries in place for a
 * retry.
 */
using System;
using System.Windows.Forms;
using EPPutilCore;

namespace EPPgui
{
    public partial class HelpFeedback : Form
    {
        public HelpFeedback()
        {
            InitializeComponent();
            // Binding the enum values lets the send handler cast SelectedItem straight back to
            // Message_Type.
            typeComboBox.DataSource = Enum.GetValues(typeof(EStats.EStats.Message.Message_Type));
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as blank; the other fields may stay empty.
            if (bodyTextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please write your message before sending it.", "Feedback", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            var message = new EStats.EStats.Message((EStats.EStats.Message.Message_Type)typeComboBox.SelectedItem, bodyTextBox.Text,
                                                    subjectTextBox.Text, nameTextBox.Text, numberTextBox.Text, emailTextBox.Text);
            try
            {
                // The message goes out under the installation key that the service got from EStats.
                new EStats.EStats().Send(Util.getFromReg("ESTAT Installation Key", ""), new EStats.EStats.Message[] { message });
            }
            catch (Exception ex)
            {
                Util.Dbg("Feedback not sent: " + ex.Message);
                MessageBox.Show("Your message could not be sent: " + ex.Message, "Feedback", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("Thank you, your message has been sent.", "Feedback", MessageBoxButtons.OK, MessageBoxIcon.None);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

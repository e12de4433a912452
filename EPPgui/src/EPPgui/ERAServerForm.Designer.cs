namespace EPPgui
{
    partial class ERAServerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ERAServerForm));
            this.serverTextBox = new System.Windows.Forms.TextBox();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.domainCredsCheckBox = new System.Windows.Forms.CheckBox();
            this.versionComboBox = new System.Windows.Forms.ComboBox();
            this.testConnectionButton = new System.Windows.Forms.Button();
            this.ServerLabel = new System.Windows.Forms.Label();
            this.PortLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.addSaveButton = new System.Windows.Forms.Button();
            this.EsetHidePasswordCB = new System.Windows.Forms.CheckBox();
            this.ERASConnectionStatusLabel = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.portTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // serverTextBox
            // 
            this.serverTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serverTextBox.BackColor = System.Drawing.Color.White;
            this.serverTextBox.Location = new System.Drawing.Point(12, 28);
            this.serverTextBox.Name = "serverTextBox";
            this.serverTextBox.Size = new System.Drawing.Size(450, 22);
            this.serverTextBox.TabIndex = 0;
            this.serverTextBox.TextChanged += new System.EventHandler(this.serverTextBox_TextChanged_1);
            this.serverTextBox.Leave += new System.EventHandler(this.serverTextBox_TextChanged);
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usernameTextBox.Location = new System.Drawing.Point(12, 112);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(450, 22);
            this.usernameTextBox.TabIndex = 3;
            this.usernameTextBox.TextChanged += new System.EventHandler(this.usernameTextBox_TextChanged);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordTextBox.Location = new System.Drawing.Point(12, 154);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(450, 22);
            this.passwordTextBox.TabIndex = 4;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // domainCredsCheckBox
            // 
            this.domainCredsCheckBox.AutoSize = true;
            this.domainCredsCheckBox.Location = new System.Drawing.Point(12, 207);
            this.domainCredsCheckBox.Name = "domainCredsCheckBox";
            this.domainCredsCheckBox.Size = new System.Drawing.Size(123, 18);
            this.domainCredsCheckBox.TabIndex = 6;
            this.domainCredsCheckBox.Text = "&Domain Credentials";
            this.domainCredsCheckBox.UseVisualStyleBackColor = true;
            this.domainCredsCheckBox.CheckedChanged += new System.EventHandler(this.domainCredsCheckBox_CheckedChanged);
            // 
            // versionComboBox
            // 
            this.versionComboBox.FormattingEnabled = true;
            this.versionComboBox.Items.AddRange(new object[] {
            "6.3+"});
            this.versionComboBox.Location = new System.Drawing.Point(12, 70);
            this.versionComboBox.Name = "versionComboBox";
            this.versionComboBox.Size = new System.Drawing.Size(60, 22);
            this.versionComboBox.TabIndex = 1;
            this.versionComboBox.Text = "6.3+";
            this.versionComboBox.SelectedIndexChanged += new System.EventHandler(this.versionComboBox_SelectedIndexChanged);
            // 
            // testConnectionButton
            // 
            this.testConnectionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.testConnectionButton.Location = new System.Drawing.Point(183, 228);
            this.testConnectionButton.Name = "testConnectionButton";
            this.testConnectionButton.Size = new System.Drawing.Size(137, 25);
            this.testConnectionButton.TabIndex = 7;
            this.testConnectionButton.Text = "&Test Connection";
            this.testConnectionButton.UseVisualStyleBackColor = true;
            this.testConnectionButton.Click += new System.EventHandler(this.TestConnectionButton_Click);
            // 
            // ServerLabel
            // 
            this.ServerLabel.AutoSize = true;
            this.ServerLabel.Location = new System.Drawing.Point(9, 11);
            this.ServerLabel.Name = "ServerLabel";
            this.ServerLabel.Size = new System.Drawing.Size(170, 14);
            this.ServerLabel.TabIndex = 10;
            this.ServerLabel.Text = "ERA Server (FQDN or IP Address)";
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Location = new System.Drawing.Point(183, 53);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(46, 14);
            this.PortLabel.TabIndex = 12;
            this.PortLabel.Text = "API Port";
            // 
            // VersionLabel
            // 
            this.VersionLabel.AutoSize = true;
            this.VersionLabel.Location = new System.Drawing.Point(9, 53);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(101, 14);
            this.VersionLabel.TabIndex = 11;
            this.VersionLabel.Text = "ERA Server Version";
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.AutoSize = true;
            this.UsernameLabel.Location = new System.Drawing.Point(9, 95);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(58, 14);
            this.UsernameLabel.TabIndex = 13;
            this.UsernameLabel.Text = "Username";
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(9, 137);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(54, 14);
            this.PasswordLabel.TabIndex = 14;
            this.PasswordLabel.Text = "Password";
            // 
            // addSaveButton
            // 
            this.addSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addSaveButton.Location = new System.Drawing.Point(325, 228);
            this.addSaveButton.Name = "addSaveButton";
            this.addSaveButton.Size = new System.Drawing.Size(137, 25);
            this.addSaveButton.TabIndex = 8;
            this.addSaveButton.Text = "&Add";
            this.addSaveButton.UseVisualStyleBackColor = true;
            this.addSaveButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // EsetHidePasswordCB
            // 
            this.EsetHidePasswordCB.AutoSize = true;
            this.EsetHidePasswordCB.Checked = true;
            this.EsetHidePasswordCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EsetHidePasswordCB.Location = new System.Drawing.Point(12, 182);
            this.EsetHidePasswordCB.Name = "EsetHidePasswordCB";
            this.EsetHidePasswordCB.Size = new System.Drawing.Size(99, 18);
            this.EsetHidePasswordCB.TabIndex = 5;
            this.EsetHidePasswordCB.Text = "&Hide password";
            this.EsetHidePasswordCB.UseVisualStyleBackColor = true;
            this.EsetHidePasswordCB.CheckedChanged += new System.EventHandler(this.EsetHidePasswordCB_CheckedChanged);
            // 
            // ERASConnectionStatusLabel
            // 
            this.ERASConnectionStatusLabel.AutoSize = true;
            this.ERASConnectionStatusLabel.Location = new System.Drawing.Point(183, 209);
            this.ERASConnectionStatusLabel.Name = "ERASConnectionStatusLabel";
            this.ERASConnectionStatusLabel.Size = new System.Drawing.Size(0, 14);
            this.ERASConnectionStatusLabel.TabIndex = 20;
            // 
            // portTextBox
            // 
            this.portTextBox.Location = new System.Drawing.Point(186, 71);
            this.portTextBox.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portTextBox.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.Size = new System.Drawing.Size(56, 22);
            this.portTextBox.TabIndex = 21;
            this.portTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.portTextBox.Value = new decimal(new int[] {
            2223,
            0,
            0,
            0});
            this.portTextBox.Enter += new System.EventHandler(this.portTextBox_ValueChanged);
            this.portTextBox.Leave += new System.EventHandler(this.portTextBox_ValueChanged);
            this.portTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.portTextBox_ValueChanged);
            // 
            // ERAServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 267);
            this.Controls.Add(this.portTextBox);
            this.Controls.Add(this.ERASConnectionStatusLabel);
            this.Controls.Add(this.EsetHidePasswordCB);
            this.Controls.Add(this.addSaveButton);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.UsernameLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.ServerLabel);
            this.Controls.Add(this.testConnectionButton);
            this.Controls.Add(this.versionComboBox);
            this.Controls.Add(this.domainCredsCheckBox);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.serverTextBox);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(490, 306);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(490, 306);
            this.Name = "ERAServerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ESET Remote Administrator Server";
            ((System.ComponentModel.ISupportInitialize)(this.portTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox serverTextBox;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.CheckBox domainCredsCheckBox;
        private System.Windows.Forms.ComboBox versionComboBox;
        private System.Windows.Forms.Button testConnectionButton;
        private System.Windows.Forms.Label ServerLabel;
        private System.Windows.Forms.Label PortLabel;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label UsernameLabel;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Button addSaveButton;
        private System.Windows.Forms.CheckBox EsetHidePasswordCB;
        private System.Windows.Forms.Label ERASConnectionStatusLabel;
        private System.Windows.Forms.NumericUpDown portTextBox;
    }
}

namespace EPPgui
{
    partial class ToolsOptions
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
            this.psaGroupBox = new System.Windows.Forms.GroupBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.saveCredsButton = new System.Windows.Forms.Button();
            this.testPSAButton = new System.Windows.Forms.Button();
            this.psaStatusLabel = new System.Windows.Forms.Label();
            this.eraGroupBox = new System.Windows.Forms.GroupBox();
            this.serversListView = new System.Windows.Forms.ListView();
            this.addServerButton = new System.Windows.Forms.Button();
            this.editServerButton = new System.Windows.Forms.Button();
            this.removeServerButton = new System.Windows.Forms.Button();
            this.syncGroupBox = new System.Windows.Forms.GroupBox();
            this.eraIntervalLabel = new System.Windows.Forms.Label();
            this.eraIntervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.psaIntervalLabel = new System.Windows.Forms.Label();
            this.psaIntervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.modeGroupBox = new System.Windows.Forms.GroupBox();
            this.activeModeCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSubmitAlteringCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSubmitDeletingCheckBox = new System.Windows.Forms.CheckBox();
            this.totalSeatsLabel = new System.Windows.Forms.Label();
            this.totalServersLabel = new System.Windows.Forms.Label();
            this.downloadFilterButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.psaGroupBox.SuspendLayout();
            this.eraGroupBox.SuspendLayout();
            this.syncGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eraIntervalUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psaIntervalUpDown)).BeginInit();
            this.modeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // psaGroupBox
            // 
            this.psaGroupBox.Controls.Add(this.usernameLabel);
            this.psaGroupBox.Controls.Add(this.usernameTextBox);
            this.psaGroupBox.Controls.Add(this.passwordLabel);
            this.psaGroupBox.Controls.Add(this.passwordTextBox);
            this.psaGroupBox.Controls.Add(this.saveCredsButton);
            this.psaGroupBox.Controls.Add(this.testPSAButton);
            this.psaGroupBox.Controls.Add(this.psaStatusLabel);
            this.psaGroupBox.Location = new System.Drawing.Point(12, 12);
            this.psaGroupBox.Name = "psaGroupBox";
            this.psaGroupBox.Size = new System.Drawing.Size(496, 112);
            this.psaGroupBox.TabIndex = 0;
            this.psaGroupBox.TabStop = false;
            this.psaGroupBox.Text = "PSA credentials";
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(10, 24);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(61, 14);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "&Username";
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(100, 21);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(384, 22);
            this.usernameTextBox.TabIndex = 1;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(10, 52);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(58, 14);
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "&Password";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(100, 49);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(384, 22);
            this.passwordTextBox.TabIndex = 3;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // saveCredsButton
            // 
            this.saveCredsButton.Location = new System.Drawing.Point(100, 78);
            this.saveCredsButton.Name = "saveCredsButton";
            this.saveCredsButton.Size = new System.Drawing.Size(90, 25);
            this.saveCredsButton.TabIndex = 4;
            this.saveCredsButton.Text = "&Save";
            this.saveCredsButton.UseVisualStyleBackColor = true;
            this.saveCredsButton.Click += new System.EventHandler(this.saveCredsButton_Click);
            // 
            // testPSAButton
            // 
            this.testPSAButton.Location = new System.Drawing.Point(196, 78);
            this.testPSAButton.Name = "testPSAButton";
            this.testPSAButton.Size = new System.Drawing.Size(120, 25);
            this.testPSAButton.TabIndex = 5;
            this.testPSAButton.Text = "&Test Connection";
            this.testPSAButton.UseVisualStyleBackColor = true;
            this.testPSAButton.Click += new System.EventHandler(this.testPSAButton_Click);
            // 
            // psaStatusLabel
            // 
            this.psaStatusLabel.AutoSize = true;
            this.psaStatusLabel.Location = new System.Drawing.Point(326, 83);
            this.psaStatusLabel.Name = "psaStatusLabel";
            this.psaStatusLabel.Size = new System.Drawing.Size(0, 14);
            this.psaStatusLabel.TabIndex = 6;
            // 
            // eraGroupBox
            // 
            this.eraGroupBox.Controls.Add(this.serversListView);
            this.eraGroupBox.Controls.Add(this.addServerButton);
            this.eraGroupBox.Controls.Add(this.editServerButton);
            this.eraGroupBox.Controls.Add(this.removeServerButton);
            this.eraGroupBox.Location = new System.Drawing.Point(12, 130);
            this.eraGroupBox.Name = "eraGroupBox";
            this.eraGroupBox.Size = new System.Drawing.Size(496, 124);
            this.eraGroupBox.TabIndex = 1;
            this.eraGroupBox.TabStop = false;
            this.eraGroupBox.Text = "ERA Servers";
            // 
            // serversListView
            // 
            this.serversListView.HideSelection = false;
            this.serversListView.Location = new System.Drawing.Point(10, 21);
            this.serversListView.MultiSelect = false;
            this.serversListView.Name = "serversListView";
            this.serversListView.Size = new System.Drawing.Size(372, 93);
            this.serversListView.TabIndex = 0;
            this.serversListView.UseCompatibleStateImageBehavior = false;
            this.serversListView.View = System.Windows.Forms.View.List;
            // 
            // addServerButton
            // 
            this.addServerButton.Location = new System.Drawing.Point(394, 21);
            this.addServerButton.Name = "addServerButton";
            this.addServerButton.Size = new System.Drawing.Size(90, 25);
            this.addServerButton.TabIndex = 1;
            this.addServerButton.Text = "&Add...";
            this.addServerButton.UseVisualStyleBackColor = true;
            this.addServerButton.Click += new System.EventHandler(this.addServerButton_Click);
            // 
            // editServerButton
            // 
            this.editServerButton.Location = new System.Drawing.Point(394, 55);
            this.editServerButton.Name = "editServerButton";
            this.editServerButton.Size = new System.Drawing.Size(90, 25);
            this.editServerButton.TabIndex = 2;
            this.editServerButton.Text = "&Edit...";
            this.editServerButton.UseVisualStyleBackColor = true;
            this.editServerButton.Click += new System.EventHandler(this.editServerButton_Click);
            // 
            // removeServerButton
            // 
            this.removeServerButton.Location = new System.Drawing.Point(394, 89);
            this.removeServerButton.Name = "removeServerButton";
            this.removeServerButton.Size = new System.Drawing.Size(90, 25);
            this.removeServerButton.TabIndex = 3;
            this.removeServerButton.Text = "&Remove";
            this.removeServerButton.UseVisualStyleBackColor = true;
            this.removeServerButton.Click += new System.EventHandler(this.removeServerButton_Click);
            // 
            // syncGroupBox
            // 
            this.syncGroupBox.Controls.Add(this.eraIntervalLabel);
            this.syncGroupBox.Controls.Add(this.eraIntervalUpDown);
            this.syncGroupBox.Controls.Add(this.psaIntervalLabel);
            this.syncGroupBox.Controls.Add(this.psaIntervalUpDown);
            this.syncGroupBox.Location = new System.Drawing.Point(12, 260);
            this.syncGroupBox.Name = "syncGroupBox";
            this.syncGroupBox.Size = new System.Drawing.Size(496, 80);
            this.syncGroupBox.TabIndex = 2;
            this.syncGroupBox.TabStop = false;
            this.syncGroupBox.Text = "Sync intervals (minutes, 0 disables)";
            // 
            // eraIntervalLabel
            // 
            this.eraIntervalLabel.AutoSize = true;
            this.eraIntervalLabel.Location = new System.Drawing.Point(10, 24);
            this.eraIntervalLabel.Name = "eraIntervalLabel";
            this.eraIntervalLabel.Size = new System.Drawing.Size(100, 14);
            this.eraIntervalLabel.TabIndex = 0;
            this.eraIntervalLabel.Text = "ERA sync interval";
            // 
            // eraIntervalUpDown
            // 
            this.eraIntervalUpDown.Location = new System.Drawing.Point(180, 21);
            this.eraIntervalUpDown.Maximum = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.eraIntervalUpDown.Name = "eraIntervalUpDown";
            this.eraIntervalUpDown.Size = new System.Drawing.Size(80, 22);
            this.eraIntervalUpDown.TabIndex = 1;
            this.eraIntervalUpDown.ValueChanged += new System.EventHandler(this.eraIntervalUpDown_ValueChanged);
            // 
            // psaIntervalLabel
            // 
            this.psaIntervalLabel.AutoSize = true;
            this.psaIntervalLabel.Location = new System.Drawing.Point(10, 52);
            this.psaIntervalLabel.Name = "psaIntervalLabel";
            this.psaIntervalLabel.Size = new System.Drawing.Size(100, 14);
            this.psaIntervalLabel.TabIndex = 2;
            this.psaIntervalLabel.Text = "PSA sync interval";
            // 
            // psaIntervalUpDown
            // 
            this.psaIntervalUpDown.Location = new System.Drawing.Point(180, 49);
            this.psaIntervalUpDown.Maximum = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.psaIntervalUpDown.Name = "psaIntervalUpDown";
            this.psaIntervalUpDown.Size = new System.Drawing.Size(80, 22);
            this.psaIntervalUpDown.TabIndex = 3;
            this.psaIntervalUpDown.ValueChanged += new System.EventHandler(this.psaIntervalUpDown_ValueChanged);
            // 
            // modeGroupBox
            // 
            this.modeGroupBox.Controls.Add(this.activeModeCheckBox);
            this.modeGroupBox.Controls.Add(this.autoSubmitAlteringCheckBox);
            this.modeGroupBox.Controls.Add(this.autoSubmitDeletingCheckBox);
            this.modeGroupBox.Location = new System.Drawing.Point(12, 346);
            this.modeGroupBox.Name = "modeGroupBox";
            this.modeGroupBox.Size = new System.Drawing.Size(496, 98);
            this.modeGroupBox.TabIndex = 3;
            this.modeGroupBox.TabStop = false;
            this.modeGroupBox.Text = "Mode";
            // 
            // activeModeCheckBox
            // 
            this.activeModeCheckBox.AutoSize = true;
            this.activeModeCheckBox.Location = new System.Drawing.Point(10, 22);
            this.activeModeCheckBox.Name = "activeModeCheckBox";
            this.activeModeCheckBox.Size = new System.Drawing.Size(300, 18);
            this.activeModeCheckBox.TabIndex = 0;
            this.activeModeCheckBox.Text = "A&ctive mode (changes are written to the PSA)";
            this.activeModeCheckBox.UseVisualStyleBackColor = true;
            this.activeModeCheckBox.CheckedChanged += new System.EventHandler(this.activeModeCheckBox_CheckedChanged);
            // 
            // autoSubmitAlteringCheckBox
            // 
            this.autoSubmitAlteringCheckBox.AutoSize = true;
            this.autoSubmitAlteringCheckBox.Location = new System.Drawing.Point(10, 46);
            this.autoSubmitAlteringCheckBox.Name = "autoSubmitAlteringCheckBox";
            this.autoSubmitAlteringCheckBox.Size = new System.Drawing.Size(300, 18);
            this.autoSubmitAlteringCheckBox.TabIndex = 1;
            this.autoSubmitAlteringCheckBox.Text = "Auto-submit a&ltering adjustments";
            this.autoSubmitAlteringCheckBox.UseVisualStyleBackColor = true;
            this.autoSubmitAlteringCheckBox.CheckedChanged += new System.EventHandler(this.autoSubmitAlteringCheckBox_CheckedChanged);
            // 
            // autoSubmitDeletingCheckBox
            // 
            this.autoSubmitDeletingCheckBox.AutoSize = true;
            this.autoSubmitDeletingCheckBox.Location = new System.Drawing.Point(10, 70);
            this.autoSubmitDeletingCheckBox.Name = "autoSubmitDeletingCheckBox";
            this.autoSubmitDeletingCheckBox.Size = new System.Drawing.Size(300, 18);
            this.autoSubmitDeletingCheckBox.TabIndex = 2;
            this.autoSubmitDeletingCheckBox.Text = "Auto-submit &deleting adjustments";
            this.autoSubmitDeletingCheckBox.UseVisualStyleBackColor = true;
            this.autoSubmitDeletingCheckBox.CheckedChanged += new System.EventHandler(this.autoSubmitDeletingCheckBox_CheckedChanged);
            // 
            // totalSeatsLabel
            // 
            this.totalSeatsLabel.AutoSize = true;
            this.totalSeatsLabel.Location = new System.Drawing.Point(12, 456);
            this.totalSeatsLabel.Name = "totalSeatsLabel";
            this.totalSeatsLabel.Size = new System.Drawing.Size(100, 14);
            this.totalSeatsLabel.TabIndex = 4;
            this.totalSeatsLabel.Text = "Total Seat Count:";
            // 
            // totalServersLabel
            // 
            this.totalServersLabel.AutoSize = true;
            this.totalServersLabel.Location = new System.Drawing.Point(12, 476);
            this.totalServersLabel.Name = "totalServersLabel";
            this.totalServersLabel.Size = new System.Drawing.Size(100, 14);
            this.totalServersLabel.TabIndex = 5;
            this.totalServersLabel.Text = "Total ERA servers:";
            // 
            // downloadFilterButton
            // 
            this.downloadFilterButton.Location = new System.Drawing.Point(262, 458);
            this.downloadFilterButton.Name = "downloadFilterButton";
            this.downloadFilterButton.Size = new System.Drawing.Size(130, 25);
            this.downloadFilterButton.TabIndex = 6;
            this.downloadFilterButton.Text = "Download &Filter...";
            this.downloadFilterButton.UseVisualStyleBackColor = true;
            this.downloadFilterButton.Click += new System.EventHandler(this.downloadFilterButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(406, 458);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(102, 25);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = "Cl&ose";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // ToolsOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(520, 496);
            this.Controls.Add(this.psaGroupBox);
            this.Controls.Add(this.eraGroupBox);
            this.Controls.Add(this.syncGroupBox);
            this.Controls.Add(this.modeGroupBox);
            this.Controls.Add(this.totalSeatsLabel);
            this.Controls.Add(this.totalServersLabel);
            this.Controls.Add(this.downloadFilterButton);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToolsOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.psaGroupBox.ResumeLayout(false);
            this.psaGroupBox.PerformLayout();
            this.eraGroupBox.ResumeLayout(false);
            this.syncGroupBox.ResumeLayout(false);
            this.syncGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eraIntervalUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psaIntervalUpDown)).EndInit();
            this.modeGroupBox.ResumeLayout(false);
            this.modeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox psaGroupBox;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button saveCredsButton;
        private System.Windows.Forms.Button testPSAButton;
        private System.Windows.Forms.Label psaStatusLabel;
        private System.Windows.Forms.GroupBox eraGroupBox;
        private System.Windows.Forms.ListView serversListView;
        private System.Windows.Forms.Button addServerButton;
        private System.Windows.Forms.Button editServerButton;
        private System.Windows.Forms.Button removeServerButton;
        private System.Windows.Forms.GroupBox syncGroupBox;
        private System.Windows.Forms.Label eraIntervalLabel;
        private System.Windows.Forms.NumericUpDown eraIntervalUpDown;
        private System.Windows.Forms.Label psaIntervalLabel;
        private System.Windows.Forms.NumericUpDown psaIntervalUpDown;
        private System.Windows.Forms.GroupBox modeGroupBox;
        private System.Windows.Forms.CheckBox activeModeCheckBox;
        private System.Windows.Forms.CheckBox autoSubmitAlteringCheckBox;
        private System.Windows.Forms.CheckBox autoSubmitDeletingCheckBox;
        private System.Windows.Forms.Label totalSeatsLabel;
        private System.Windows.Forms.Label totalServersLabel;
        private System.Windows.Forms.Button downloadFilterButton;
        private System.Windows.Forms.Button closeButton;
    }
}

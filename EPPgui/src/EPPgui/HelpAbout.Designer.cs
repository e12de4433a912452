namespace EPPgui
{
    partial class HelpAbout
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
            this.versionLabel = new System.Windows.Forms.Label();
            this.psaLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(12, 16);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(100, 14);
            this.versionLabel.TabIndex = 1;
            this.versionLabel.Text = "Version";
            // 
            // psaLabel
            // 
            this.psaLabel.AutoSize = true;
            this.psaLabel.Location = new System.Drawing.Point(12, 40);
            this.psaLabel.Name = "psaLabel";
            this.psaLabel.Size = new System.Drawing.Size(100, 14);
            this.psaLabel.TabIndex = 2;
            this.psaLabel.Text = "PSA:";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(212, 70);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 25);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // HelpAbout
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(304, 107);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.psaLabel);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label psaLabel;
        private System.Windows.Forms.Button okButton;
    }
}

namespace EPPgui
{
    partial class DownloadFilter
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadFilter));
            this.DFstatusStrip = new System.Windows.Forms.StatusStrip();
            this.DFtoolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DFtreeView = new System.Windows.Forms.TreeView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.DFdataGridView = new System.Windows.Forms.DataGridView();
            this.DFtoolStrip = new System.Windows.Forms.ToolStrip();
            this.DFShow = new System.Windows.Forms.ToolStripButton();
            this.DFHide = new System.Windows.Forms.ToolStripButton();
            this.DFInvertSelection = new System.Windows.Forms.ToolStripButton();
            this.DFSelectAll = new System.Windows.Forms.ToolStripButton();
            this.DFstatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DFdataGridView)).BeginInit();
            this.DFtoolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // DFstatusStrip
            // 
            this.DFstatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DFtoolStripStatusLabel});
            this.DFstatusStrip.Location = new System.Drawing.Point(0, 523);
            this.DFstatusStrip.Name = "DFstatusStrip";
            this.DFstatusStrip.Size = new System.Drawing.Size(564, 22);
            this.DFstatusStrip.TabIndex = 0;
            this.DFstatusStrip.Text = "statusStrip1";
            // 
            // DFtoolStripStatusLabel
            // 
            this.DFtoolStripStatusLabel.BackColor = System.Drawing.Color.White;
            this.DFtoolStripStatusLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DFtoolStripStatusLabel.Name = "DFtoolStripStatusLabel";
            this.DFtoolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DFtreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.DFdataGridView);
            this.splitContainer1.Panel2.Controls.Add(this.DFtoolStrip);
            this.splitContainer1.Size = new System.Drawing.Size(564, 523);
            this.splitContainer1.SplitterDistance = 188;
            this.splitContainer1.TabIndex = 1;
            // 
            // DFtreeView
            // 
            this.DFtreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DFtreeView.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DFtreeView.HideSelection = false;
            this.DFtreeView.HotTracking = true;
            this.DFtreeView.Indent = 16;
            this.DFtreeView.ItemHeight = 25;
            this.DFtreeView.Location = new System.Drawing.Point(3, 52);
            this.DFtreeView.Name = "DFtreeView";
            this.DFtreeView.ShowLines = false;
            this.DFtreeView.Size = new System.Drawing.Size(185, 467);
            this.DFtreeView.TabIndex = 0;
            this.DFtreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.DFtreeView_NodeMouseClick);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(4, 1);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(557, 48);
            this.textBox1.TabIndex = 14;
            this.textBox1.TabStop = false;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // DFdataGridView
            // 
            this.DFdataGridView.AllowUserToAddRows = false;
            this.DFdataGridView.AllowUserToDeleteRows = false;
            this.DFdataGridView.AllowUserToOrderColumns = true;
            this.DFdataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DFdataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DFdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DFdataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.DFdataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DFdataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DFdataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DFdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DFdataGridView.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DFdataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.DFdataGridView.Location = new System.Drawing.Point(-1, 74);
            this.DFdataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.DFdataGridView.Name = "DFdataGridView";
            this.DFdataGridView.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DFdataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DFdataGridView.RowHeadersVisible = false;
            this.DFdataGridView.Size = new System.Drawing.Size(369, 446);
            this.DFdataGridView.TabIndex = 13;
            this.DFdataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DFdataGridView_CellClick);
            this.DFdataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DFdataGridView_CellDoubleClick);
            // 
            // DFtoolStrip
            // 
            this.DFtoolStrip.AllowItemReorder = true;
            this.DFtoolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DFtoolStrip.AutoSize = false;
            this.DFtoolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.DFtoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.DFtoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DFShow,
            this.DFHide,
            this.DFInvertSelection,
            this.DFSelectAll});
            this.DFtoolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.DFtoolStrip.Location = new System.Drawing.Point(0, 52);
            this.DFtoolStrip.MinimumSize = new System.Drawing.Size(230, 0);
            this.DFtoolStrip.Name = "DFtoolStrip";
            this.DFtoolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.DFtoolStrip.Size = new System.Drawing.Size(368, 19);
            this.DFtoolStrip.Stretch = true;
            this.DFtoolStrip.TabIndex = 0;
            // 
            // DFShow
            // 
            this.DFShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DFShow.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DFShow.Image = ((System.Drawing.Image)(resources.GetObject("DFShow.Image")));
            this.DFShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DFShow.Margin = new System.Windows.Forms.Padding(0);
            this.DFShow.Name = "DFShow";
            this.DFShow.Size = new System.Drawing.Size(38, 18);
            this.DFShow.Text = "Show";
            this.DFShow.Click += new System.EventHandler(this.DFShow_Click);
            // 
            // DFHide
            // 
            this.DFHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DFHide.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.DFHide.Image = ((System.Drawing.Image)(resources.GetObject("DFHide.Image")));
            this.DFHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DFHide.Margin = new System.Windows.Forms.Padding(0);
            this.DFHide.Name = "DFHide";
            this.DFHide.Size = new System.Drawing.Size(34, 18);
            this.DFHide.Text = "Hide";
            this.DFHide.Click += new System.EventHandler(this.DFHide_Click);
            // 
            // DFInvertSelection
            // 
            this.DFInvertSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DFInvertSelection.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.DFInvertSelection.Image = ((System.Drawing.Image)(resources.GetObject("DFInvertSelection.Image")));
            this.DFInvertSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DFInvertSelection.Margin = new System.Windows.Forms.Padding(0);
            this.DFInvertSelection.Name = "DFInvertSelection";
            this.DFInvertSelection.Size = new System.Drawing.Size(85, 18);
            this.DFInvertSelection.Text = "Invert Selected";
            this.DFInvertSelection.Click += new System.EventHandler(this.DFInvertSelection_Click);
            // 
            // DFSelectAll
            // 
            this.DFSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DFSelectAll.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.DFSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("DFSelectAll.Image")));
            this.DFSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DFSelectAll.Margin = new System.Windows.Forms.Padding(0);
            this.DFSelectAll.Name = "DFSelectAll";
            this.DFSelectAll.Size = new System.Drawing.Size(54, 18);
            this.DFSelectAll.Text = "Show All";
            this.DFSelectAll.Click += new System.EventHandler(this.DFShowAll_Click);
            // 
            // DownloadFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(564, 545);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.DFstatusStrip);
            this.Name = "DownloadFilter";
            this.Text = "DownloadFilter";
            this.DFstatusStrip.ResumeLayout(false);
            this.DFstatusStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DFdataGridView)).EndInit();
            this.DFtoolStrip.ResumeLayout(false);
            this.DFtoolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip DFstatusStrip;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView DFtreeView;
        private System.Windows.Forms.ToolStripStatusLabel DFtoolStripStatusLabel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DataGridView DFdataGridView;
        private System.Windows.Forms.ToolStrip DFtoolStrip;
        private System.Windows.Forms.ToolStripButton DFShow;
        private System.Windows.Forms.ToolStripButton DFHide;
        private System.Windows.Forms.ToolStripButton DFInvertSelection;
        private System.Windows.Forms.ToolStripButton DFSelectAll;
    }
}

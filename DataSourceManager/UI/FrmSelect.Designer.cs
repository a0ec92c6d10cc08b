namespace DataSourceManager.UI
{
    partial class FrmSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelect));
            this.BtnCancelsel = new System.Windows.Forms.Button();
            this.Close = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tvConnectionItem = new System.Windows.Forms.TreeView();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.cboTable = new System.Windows.Forms.ComboBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.DgvTableContain = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.btnReQuery = new System.Windows.Forms.Button();
            this.BtnReConn = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvTableContain)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancelsel
            // 
            this.BtnCancelsel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.BtnCancelsel, "BtnCancelsel");
            this.BtnCancelsel.FlatAppearance.BorderSize = 0;
            this.BtnCancelsel.Name = "BtnCancelsel";
            this.BtnCancelsel.UseVisualStyleBackColor = false;
            this.BtnCancelsel.Click += new System.EventHandler(this.BtnCancelsel_Click);
            // 
            // Close
            // 
            this.Close.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Close, "Close");
            this.Close.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.Close.Name = "Close";
            this.Close.UseVisualStyleBackColor = false;
            this.Close.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(214, 220, 230);
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.tvConnectionItem);
            this.panel6.Controls.Add(this.BtnCancelsel);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // tvConnectionItem
            // 
            this.tvConnectionItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tvConnectionItem, "tvConnectionItem");
            this.tvConnectionItem.Name = "tvConnectionItem";
            this.tvConnectionItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvConnectionItem_AfterSelect);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblStatus.Name = "lblStatus";
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.panel3);
            this.panel8.Controls.Add(this.DgvTableContain);
            this.panel8.Controls.Add(this.label1);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(239, 240, 243);
            this.panel3.Controls.Add(this.lblDataSource);
            this.panel3.Controls.Add(this.lblTable);
            this.panel3.Controls.Add(this.cboTable);
            this.panel3.Controls.Add(this.lblTips);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblDataSource
            // 
            this.lblDataSource.BackColor = System.Drawing.Color.FromArgb(239, 240, 243);
            resources.ApplyResources(this.lblDataSource, "lblDataSource");
            this.lblDataSource.Name = "lblDataSource";
            // 
            // lblTable
            // 
            resources.ApplyResources(this.lblTable, "lblTable");
            this.lblTable.Name = "lblTable";
            // 
            // cboTable
            // 
            this.cboTable.BackColor = System.Drawing.Color.White;
            this.cboTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboTable, "cboTable");
            this.cboTable.FormattingEnabled = true;
            this.cboTable.Name = "cboTable";
            this.cboTable.SelectionChangeCommitted += new System.EventHandler(this.cboTable_SelectionChangeCommitted);
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.Color.FromArgb(239, 240, 243);
            resources.ApplyResources(this.lblTips, "lblTips");
            this.lblTips.Name = "lblTips";
            // 
            // DgvTableContain
            // 
            this.DgvTableContain.AllowUserToAddRows = false;
            this.DgvTableContain.AllowUserToDeleteRows = false;
            this.DgvTableContain.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.DgvTableContain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DgvTableContain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.DgvTableContain, "DgvTableContain");
            this.DgvTableContain.Name = "DgvTableContain";
            this.DgvTableContain.ReadOnly = true;
            this.DgvTableContain.RowTemplate.Height = 23;
            this.DgvTableContain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 53, 145);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnReQuery
            // 
            resources.ApplyResources(this.btnReQuery, "btnReQuery");
            this.btnReQuery.ForeColor = System.Drawing.Color.FromArgb(0, 53, 145);
            this.btnReQuery.Name = "btnReQuery";
            this.btnReQuery.UseVisualStyleBackColor = true;
            this.btnReQuery.Click += new System.EventHandler(this.btnReQuery_Click);
            // 
            // BtnReConn
            // 
            this.BtnReConn.BackColor = System.Drawing.Color.FromArgb(0, 53, 145);
            resources.ApplyResources(this.BtnReConn, "BtnReConn");
            this.BtnReConn.ForeColor = System.Drawing.Color.White;
            this.BtnReConn.Name = "BtnReConn";
            this.BtnReConn.UseVisualStyleBackColor = false;
            this.BtnReConn.Click += new System.EventHandler(this.BtnReConn_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.BtnReConn);
            this.panel5.Controls.Add(this.btnReQuery);
            this.panel5.Controls.Add(this.panel8);
            this.panel5.Controls.Add(this.lblStatus);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.Close);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // FrmSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelect";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSelect_FormClosed);
            this.Load += new System.EventHandler(this.FrmSelect_Load);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvTableContain)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button BtnCancelsel;
        private System.Windows.Forms.Button Close;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TreeView tvConnectionItem;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.ComboBox cboTable;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.DataGridView DgvTableContain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnReQuery;
        private System.Windows.Forms.Button BtnReConn;
        private System.Windows.Forms.Panel panel5;
    }
}

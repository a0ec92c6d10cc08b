namespace DataSourceManager.UI
{
    partial class FrmDsconn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDsconn));
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.grpSql = new System.Windows.Forms.GroupBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.cboServer = new System.Windows.Forms.ComboBox();
            this.rbWinLogin = new System.Windows.Forms.RadioButton();
            this.rbSqlLogin = new System.Windows.Forms.RadioButton();
            this.lblUser = new System.Windows.Forms.Label();
            this.cboUser = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.cboDatabase = new System.Windows.Forms.ComboBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.grpExcel = new System.Windows.Forms.GroupBox();
            this.lblExcel = new System.Windows.Forms.Label();
            this.cboExcel = new System.Windows.Forms.ComboBox();
            this.btnExcel = new System.Windows.Forms.Button();
            this.grpAccess = new System.Windows.Forms.GroupBox();
            this.lblAccess = new System.Windows.Forms.Label();
            this.txtAccess = new System.Windows.Forms.TextBox();
            this.btnAccess = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grpSql.SuspendLayout();
            this.grpExcel.SuspendLayout();
            this.grpAccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.FormattingEnabled = true;
            this.cboType.Name = "cboType";
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // grpSql
            // 
            this.grpSql.Controls.Add(this.lblServer);
            this.grpSql.Controls.Add(this.cboServer);
            this.grpSql.Controls.Add(this.rbWinLogin);
            this.grpSql.Controls.Add(this.rbSqlLogin);
            this.grpSql.Controls.Add(this.lblUser);
            this.grpSql.Controls.Add(this.cboUser);
            this.grpSql.Controls.Add(this.lblPassword);
            this.grpSql.Controls.Add(this.txtPassword);
            this.grpSql.Controls.Add(this.lblDatabase);
            this.grpSql.Controls.Add(this.cboDatabase);
            this.grpSql.Controls.Add(this.btnTest);
            resources.ApplyResources(this.grpSql, "grpSql");
            this.grpSql.Name = "grpSql";
            this.grpSql.TabStop = false;
            // 
            // lblServer
            // 
            resources.ApplyResources(this.lblServer, "lblServer");
            this.lblServer.Name = "lblServer";
            // 
            // cboServer
            // 
            resources.ApplyResources(this.cboServer, "cboServer");
            this.cboServer.FormattingEnabled = true;
            this.cboServer.Name = "cboServer";
            // 
            // rbWinLogin
            // 
            resources.ApplyResources(this.rbWinLogin, "rbWinLogin");
            this.rbWinLogin.Name = "rbWinLogin";
            this.rbWinLogin.UseVisualStyleBackColor = true;
            this.rbWinLogin.CheckedChanged += new System.EventHandler(this.rbWinLogin_CheckedChanged);
            // 
            // rbSqlLogin
            // 
            resources.ApplyResources(this.rbSqlLogin, "rbSqlLogin");
            this.rbSqlLogin.Checked = true;
            this.rbSqlLogin.Name = "rbSqlLogin";
            this.rbSqlLogin.TabStop = true;
            this.rbSqlLogin.UseVisualStyleBackColor = true;
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // cboUser
            // 
            resources.ApplyResources(this.cboUser, "cboUser");
            this.cboUser.FormattingEnabled = true;
            this.cboUser.Name = "cboUser";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblDatabase
            // 
            resources.ApplyResources(this.lblDatabase, "lblDatabase");
            this.lblDatabase.Name = "lblDatabase";
            // 
            // cboDatabase
            // 
            resources.ApplyResources(this.cboDatabase, "cboDatabase");
            this.cboDatabase.FormattingEnabled = true;
            this.cboDatabase.Name = "cboDatabase";
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // grpExcel
            // 
            this.grpExcel.Controls.Add(this.lblExcel);
            this.grpExcel.Controls.Add(this.cboExcel);
            this.grpExcel.Controls.Add(this.btnExcel);
            resources.ApplyResources(this.grpExcel, "grpExcel");
            this.grpExcel.Name = "grpExcel";
            this.grpExcel.TabStop = false;
            // 
            // lblExcel
            // 
            resources.ApplyResources(this.lblExcel, "lblExcel");
            this.lblExcel.Name = "lblExcel";
            // 
            // cboExcel
            // 
            resources.ApplyResources(this.cboExcel, "cboExcel");
            this.cboExcel.FormattingEnabled = true;
            this.cboExcel.Name = "cboExcel";
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // grpAccess
            // 
            this.grpAccess.Controls.Add(this.lblAccess);
            this.grpAccess.Controls.Add(this.txtAccess);
            this.grpAccess.Controls.Add(this.btnAccess);
            resources.ApplyResources(this.grpAccess, "grpAccess");
            this.grpAccess.Name = "grpAccess";
            this.grpAccess.TabStop = false;
            // 
            // lblAccess
            // 
            resources.ApplyResources(this.lblAccess, "lblAccess");
            this.lblAccess.Name = "lblAccess";
            // 
            // txtAccess
            // 
            resources.ApplyResources(this.txtAccess, "txtAccess");
            this.txtAccess.Name = "txtAccess";
            // 
            // btnAccess
            // 
            resources.ApplyResources(this.btnAccess, "btnAccess");
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.UseVisualStyleBackColor = true;
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(0, 53, 145);
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDsconn
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.grpSql);
            this.Controls.Add(this.grpExcel);
            this.Controls.Add(this.grpAccess);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDsconn";
            this.Load += new System.EventHandler(this.FrmDsconn_Load);
            this.grpSql.ResumeLayout(false);
            this.grpSql.PerformLayout();
            this.grpExcel.ResumeLayout(false);
            this.grpExcel.PerformLayout();
            this.grpAccess.ResumeLayout(false);
            this.grpAccess.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.GroupBox grpSql;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.ComboBox cboServer;
        private System.Windows.Forms.RadioButton rbWinLogin;
        private System.Windows.Forms.RadioButton rbSqlLogin;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.ComboBox cboUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.ComboBox cboDatabase;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.GroupBox grpExcel;
        private System.Windows.Forms.Label lblExcel;
        private System.Windows.Forms.ComboBox cboExcel;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.GroupBox grpAccess;
        private System.Windows.Forms.Label lblAccess;
        private System.Windows.Forms.TextBox txtAccess;
        private System.Windows.Forms.Button btnAccess;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}

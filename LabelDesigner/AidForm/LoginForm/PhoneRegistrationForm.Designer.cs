namespace LabelDesigner.AidForm.LoginForm
{
    partial class PhoneRegistrationForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneRegistrationForm));
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.CellPhoneNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.MailBox = new System.Windows.Forms.LinkLabel();
            this.Registered = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Account = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.Label();
            this.VerificationCode = new System.Windows.Forms.TextBox();
            this.SetPassword = new System.Windows.Forms.TextBox();
            this.ConfirmPassword = new System.Windows.Forms.TextBox();
            this.GetCode = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.CloseWindow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel6.Name = "panel6";
            // 
            // CellPhoneNumber
            // 
            resources.ApplyResources(this.CellPhoneNumber, "CellPhoneNumber");
            this.CellPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CellPhoneNumber.ForeColor = System.Drawing.Color.Gray;
            this.CellPhoneNumber.Name = "CellPhoneNumber";
            this.CellPhoneNumber.TextChanged += new System.EventHandler(this.CellPhoneNumber_TextChanged);
            this.CellPhoneNumber.Enter += new System.EventHandler(this.CellPhoneNumber_Enter);
            this.CellPhoneNumber.Leave += new System.EventHandler(this.CellPhoneNumber_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel4.Name = "panel4";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel3.Name = "panel3";
            // 
            // MailBox
            // 
            resources.ApplyResources(this.MailBox, "MailBox");
            this.MailBox.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.MailBox.Name = "MailBox";
            this.MailBox.TabStop = true;
            this.MailBox.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MailBox_LinkClicked);
            // 
            // Registered
            // 
            resources.ApplyResources(this.Registered, "Registered");
            this.Registered.BackColor = System.Drawing.Color.Black;
            this.Registered.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.Registered.FlatAppearance.BorderSize = 0;
            this.Registered.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.Registered.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.Registered.ForeColor = System.Drawing.Color.White;
            this.Registered.Name = "Registered";
            this.Registered.UseVisualStyleBackColor = false;
            this.Registered.Click += new System.EventHandler(this.Registered_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel1.Name = "panel1";
            // 
            // Account
            // 
            resources.ApplyResources(this.Account, "Account");
            this.Account.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Account.ForeColor = System.Drawing.Color.Gray;
            this.Account.Name = "Account";
            this.Account.TextChanged += new System.EventHandler(this.Account_TextChanged);
            this.Account.Enter += new System.EventHandler(this.Account_Enter);
            this.Account.Leave += new System.EventHandler(this.Account_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            // 
            // VerificationCode
            // 
            resources.ApplyResources(this.VerificationCode, "VerificationCode");
            this.VerificationCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VerificationCode.ForeColor = System.Drawing.Color.Gray;
            this.VerificationCode.Name = "VerificationCode";
            this.VerificationCode.TextChanged += new System.EventHandler(this.VerificationCode_TextChanged);
            this.VerificationCode.Enter += new System.EventHandler(this.VerificationCode_Enter);
            this.VerificationCode.Leave += new System.EventHandler(this.VerificationCode_Leave);
            // 
            // SetPassword
            // 
            resources.ApplyResources(this.SetPassword, "SetPassword");
            this.SetPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SetPassword.ForeColor = System.Drawing.Color.Gray;
            this.SetPassword.Name = "SetPassword";
            this.SetPassword.TextChanged += new System.EventHandler(this.SetPassword_TextChanged);
            this.SetPassword.Enter += new System.EventHandler(this.SetPassword_Enter);
            this.SetPassword.Leave += new System.EventHandler(this.SetPassword_Leave);
            // 
            // ConfirmPassword
            // 
            resources.ApplyResources(this.ConfirmPassword, "ConfirmPassword");
            this.ConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ConfirmPassword.ForeColor = System.Drawing.Color.Gray;
            this.ConfirmPassword.Name = "ConfirmPassword";
            this.ConfirmPassword.Enter += new System.EventHandler(this.ConfirmPassword_Enter);
            this.ConfirmPassword.Leave += new System.EventHandler(this.ConfirmPassword_Leave);
            // 
            // GetCode
            // 
            resources.ApplyResources(this.GetCode, "GetCode");
            this.GetCode.FlatAppearance.BorderSize = 0;
            this.GetCode.Name = "GetCode";
            this.GetCode.UseVisualStyleBackColor = true;
            this.GetCode.Click += new System.EventHandler(this.GetCode_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.label2.Name = "label2";
            // 
            // CloseWindow
            // 
            resources.ApplyResources(this.CloseWindow, "CloseWindow");
            this.CloseWindow.BackgroundImage = global::ValmeLio.Properties.Resources.Close_n;
            this.CloseWindow.FlatAppearance.BorderSize = 0;
            this.CloseWindow.Name = "CloseWindow";
            this.CloseWindow.UseVisualStyleBackColor = true;
            this.CloseWindow.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // PhoneRegistrationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CloseWindow);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.CellPhoneNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.MailBox);
            this.Controls.Add(this.Registered);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Account);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.VerificationCode);
            this.Controls.Add(this.SetPassword);
            this.Controls.Add(this.ConfirmPassword);
            this.Controls.Add(this.GetCode);
            this.Controls.Add(this.label2);
            this.Name = "PhoneRegistrationForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox CellPhoneNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel MailBox;
        private System.Windows.Forms.Button Registered;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox Account;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label txtTitle;
        private System.Windows.Forms.TextBox VerificationCode;
        private System.Windows.Forms.TextBox SetPassword;
        private System.Windows.Forms.TextBox ConfirmPassword;
        private System.Windows.Forms.Button GetCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CloseWindow;
    }
}

/*
 * Edits the access-control settings of a DrawToolLib ComRFID object in a borderless dialog. On
 * Load, the object's fields are copied into the controls, and only BtnOK_Click copies them back.
 * BtnClose also returns DialogResult.OK but writes nothing back, while BtnCancel returns
 * DialogResult.No. The five area combo boxes share ComboBox_TextChanged, which uses each box's Tag
 * (0–4) as an index into the AccessPasswords flags and then calls AccessPasswordControl to show or
 * hide the new and old password boxes. The two check boxes show or hide the rows below them in a
 * similar way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DockForms.Forms
{
    /// <summary>
    /// RFID参数设置属性窗口
    /// </summary>
    public class RFIDDialog : Form
    {
        //读写器
        public DrawToolLib.Componet.ComRFID RFID;
        private Label label1;
        private Label label2;
        private ComboBox CmbEPCArea;
        private ComboBox CmbUserArea;
        private ComboBox CmbTIDArea;
        private ComboBox CmbAccessPassword;
        private ComboBox CmbkillPassword;
        private Label label3;
        private Label label4;
        private Label TxtEPCArea;
        private Label TxtUserArea;
        private Label TxtTIDArea;
        private Label TxtAccessPassword;
        private Label TxtkillPassword;
        private Label TxtNewPassword;
        private Label TxtOldPassword;
        private ComboBox CmbProtocolControl;
        private Button BtnCancel;
        private Button BtnOK;
        private Label label12;
        private CheckBox CheNewkillPassword;
        private CheckBox CheProtocolControl;
        private Label TxtNewkillPassword;
        private Label label14;
        private Button BtnClose;
        private TextBox TbNewPassword;
        private TextBox TbOldPassword;

        //实际背景颜色是240，加边框变成 ，217
        private Color Background = Color.FromArgb(240, 240, 240);

        private TextBox CmbNewkillPassword;
        //存放标志
        private List<bool> AccessPasswords = new List<bool>() { false, false, false, false, false, false, false, false, false, false };
        private Panel Bg;
        private Button BtnRandomCode1;
        private Button BtnRandomCode;
        private Panel panel1;
        private Panel panel9;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        /// <summary>
        /// 所需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 参数对话框构造函数
        /// </summary>
        /// <param name="rfid">参数化设置</param>
        public RFIDDialog(DrawToolLib.Componet.ComRFID rfid)
        {
            InitializeComponent();
            // RFID_Load reads every field of this object, so it must be set to a non-null instance
            // before the form is shown.
            RFID = rfid;
        }

        private void RFIDDialog_Load(object sender, EventArgs e)
        {
            // Forcing Checked to true first means a stored false is a real change, so
            // CheckedChanged fires, hides the kill-password box and greys panel8. Without this, a
            // stored false would raise no event and leave that row in its designer state.
            CheNewkillPassword.Checked = true;
            // Each SelectedIndex must be from -1 to 6 (each box has seven items), or WinForms
            // throws ArgumentOutOfRangeException. Selecting an item changes the box text, which
            // raises ComboBox_TextChanged, so the password flags are rebuilt from the loaded
            // values.
            CmbEPCArea.SelectedIndex = RFID.EPCArea;
            CmbUserArea.SelectedIndex = RFID.UserArea;
            CmbTIDArea.SelectedIndex = RFID.TIDArea;
            CmbAccessPassword.SelectedIndex = RFID.AccessPassword;
            CmbkillPassword.SelectedIndex = RFID.killPassword;
            TbNewPassword.Text = RFID.NewPassword;
            TbOldPassword.Text = RFID.OldPassword;
            CheNewkillPassword.Checked = RFID.CheNewkillPassword;
            CmbNewkillPassword.Text = RFID.NewkillPassword;
            CheProtocolControl.Checked = RFID.CheProtocolControl;
            CmbProtocolControl.SelectedIndex = RFID.ProtocolControl;
        }

        /// <summary>
        /// Closes with OK like the confirm button but skips the write-back, so the RFID object
        /// keeps the values it had when the dialog opened.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void Control()
        {
            if (CmbEPCArea.SelectedIndex == 0 && CmbUserArea.SelectedIndex == 0 && CmbTIDArea.SelectedIndex == 0 && CmbAccessPassword.SelectedIndex == 0 && CmbkillPassword.SelectedIndex == 0)
            {
                BtnRandomCode.Enabled = TbNewPassword.Visible = TbOldPassword.Visible = false;
            }
        }
        /// <summary>
        /// 回调函数，读取对话框添加新参数
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The password texts are written back even when their boxes are hidden, so earlier
            // values survive in the RFID object.
            RFID.EPCArea = CmbEPCArea.SelectedIndex;
            RFID.UserArea = CmbUserArea.SelectedIndex;
            RFID.TIDArea = CmbTIDArea.SelectedIndex;
            RFID.AccessPassword = CmbAccessPassword.SelectedIndex;
            RFID.killPassword = CmbkillPassword.SelectedIndex;
            RFID.NewPassword = TbNewPassword.Text;
            RFID.OldPassword = TbOldPassword.Text;
            RFID.CheNewkillPassword = CheNewkillPassword.Checked;
            RFID.NewkillPassword = CmbNewkillPassword.Text;
            RFID.CheProtocolControl = CheProtocolControl.Checked;
            RFID.ProtocolControl = CmbProtocolControl.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 密码控制
        /// </summary>
        private void AccessPasswordControl()
        {
            //只要有一个不为空，那就全部可用
            if (AccessPasswords[0] || AccessPasswords[1] || AccessPasswords[2] || AccessPasswords[3] || AccessPasswords[4])
            {
                // If any of the five areas needs a new password (flags 0–4), the new-password box
                // is shown and its random button enabled. panel6 then turns white; otherwise it
                // takes the grey Background.
                BtnRandomCode.Enabled = TbNewPassword.Visible = true;
                panel6.BackColor = Color.White;
            }
            else
            {
                BtnRandomCode.Enabled = TbNewPassword.Visible = false;
                panel6.BackColor = Background;
            }

            // Flags 5–9 control the old-password box and panel7 in the same way.
            if (AccessPasswords[5] || AccessPasswords[6] || AccessPasswords[7] || AccessPasswords[8] || AccessPasswords[9])
            {
                TbOldPassword.Visible = true;
                panel7.BackColor = Color.White;
            }
            else
            {
                TbOldPassword.Visible = false;
                panel7.BackColor = Background;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Returns DialogResult.No rather than Cancel, and leaves the RFID object untouched.
            this.DialogResult = DialogResult.No;
        }

        private void ComboBox_TextChanged(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            //所有的ComboBox的索引位置
            int Index = int.Parse(box.Tag.ToString());

            // Example: CmbAccessPassword (Tag 3) set to item 5 sets flags 3 and 8, so both
            // password boxes appear. Switching it to item 1 keeps flag 3 and clears flag 8, which
            // hides the old-password box unless another area still sets one of flags 5–9. Index 0
            // or -1 falls to the else branch and clears both flags.
            if (box.SelectedIndex == 5 || box.SelectedIndex == 6)
                AccessPasswords[Index] = AccessPasswords[Index + 5] = true;
            else if (box.SelectedIndex == 1 || box.SelectedIndex == 2)
            {
                AccessPasswords[Index] = true;
                AccessPasswords[Index + 5] = false;
            }
            else if (box.SelectedIndex == 3 || box.SelectedIndex == 4)
            {
                AccessPasswords[Index] = false;
                AccessPasswords[Index + 5] = true;
            }
            else
            {
                AccessPasswords[Index] = false;
                AccessPasswords[Index + 5] = false;
            }
            AccessPasswordControl();
        }

        /// <summary>
        /// 下拉列表只能选择
        /// </summary>
        public void ComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards every typed character, so the box text changes only through list selection
            // and always matches an item.
            e.Handled = true;
        }

        private void CheNewkillPassword_CheckedChanged(object sender, EventArgs e)
        {
            // The check box controls both the kill-password text box and its random button.
            CmbNewkillPassword.Visible = BtnRandomCode1.Enabled = CheNewkillPassword.Checked;
            if (CheNewkillPassword.Checked)
                panel8.BackColor = Color.White;
            else
                panel8.BackColor = Background;
        }

        private void CheProtocolControl_CheckedChanged(object sender, EventArgs e)
        {
            // The protocol list starts hidden in the designer and is shown only while the box is
            // ticked.
            CmbProtocolControl.Visible = CheProtocolControl.Checked;
        }

        private void BtnRandomCode_Click(object sender, EventArgs e)
        {
            // Guid.ToString() gives 32 lowercase hex digits with hyphens. Dropping the hyphens and
            // keeping the first 8 yields a password such as "3f2a9c01".
            TbNewPassword.Text = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 8);
        }

        private void BtnRandomCode1_Click(object sender, EventArgs e)
        {
            // Uses the same 8-hex-digit scheme for the new kill password.
            CmbNewkillPassword.Text = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 8);
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created when the designer adds container-owned components, so it
            // can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Bg = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.CmbProtocolControl = new System.Windows.Forms.ComboBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.CmbNewkillPassword = new System.Windows.Forms.TextBox();
            this.BtnRandomCode1 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.TbOldPassword = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.TbNewPassword = new System.Windows.Forms.TextBox();
            this.BtnRandomCode = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.CmbkillPassword = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.CmbAccessPassword = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.CmbTIDArea = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.CmbUserArea = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmbEPCArea = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.TxtNewkillPassword = new System.Windows.Forms.Label();
            this.CheProtocolControl = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CheNewkillPassword = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtEPCArea = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.TxtUserArea = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.TxtTIDArea = new System.Windows.Forms.Label();
            this.TxtAccessPassword = new System.Windows.Forms.Label();
            this.TxtOldPassword = new System.Windows.Forms.Label();
            this.TxtkillPassword = new System.Windows.Forms.Label();
            this.TxtNewPassword = new System.Windows.Forms.Label();
            this.Bg.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Bg
            // 
            this.Bg.BackColor = System.Drawing.Color.White;
            this.Bg.Controls.Add(this.panel9);
            this.Bg.Controls.Add(this.panel8);
            this.Bg.Controls.Add(this.panel7);
            this.Bg.Controls.Add(this.panel6);
            this.Bg.Controls.Add(this.panel5);
            this.Bg.Controls.Add(this.panel4);
            this.Bg.Controls.Add(this.panel3);
            this.Bg.Controls.Add(this.panel2);
            this.Bg.Controls.Add(this.panel1);
            this.Bg.Controls.Add(this.label1);
            this.Bg.Controls.Add(this.label2);
            this.Bg.Controls.Add(this.BtnClose);
            this.Bg.Controls.Add(this.label14);
            this.Bg.Controls.Add(this.TxtNewkillPassword);
            this.Bg.Controls.Add(this.CheProtocolControl);
            this.Bg.Controls.Add(this.label3);
            this.Bg.Controls.Add(this.CheNewkillPassword);
            this.Bg.Controls.Add(this.label4);
            this.Bg.Controls.Add(this.label12);
            this.Bg.Controls.Add(this.TxtEPCArea);
            this.Bg.Controls.Add(this.BtnOK);
            this.Bg.Controls.Add(this.TxtUserArea);
            this.Bg.Controls.Add(this.BtnCancel);
            this.Bg.Controls.Add(this.TxtTIDArea);
            this.Bg.Controls.Add(this.TxtAccessPassword);
            this.Bg.Controls.Add(this.TxtOldPassword);
            this.Bg.Controls.Add(this.TxtkillPassword);
            this.Bg.Controls.Add(this.TxtNewPassword);
            this.Bg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Bg.Location = new System.Drawing.Point(2, 2);
            this.Bg.Name = "Bg";
            this.Bg.Size = new System.Drawing.Size(446, 696);
            this.Bg.TabIndex = 60;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.CmbProtocolControl);
            this.panel9.Location = new System.Drawing.Point(118, 588);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(300, 32);
            this.panel9.TabIndex = 69;
            // 
            // CmbProtocolControl
            // 
            this.CmbProtocolControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbProtocolControl.Font = new System.Drawing.Font("Arial", 9F);
            this.CmbProtocolControl.ForeColor = System.Drawing.Color.Black;
            this.CmbProtocolControl.FormattingEnabled = true;
            this.CmbProtocolControl.Items.AddRange(new object[] {
            "始终设置",
            "写入用户内存时设置"});
            this.CmbProtocolControl.Location = new System.Drawing.Point(0, 4);
            this.CmbProtocolControl.Name = "CmbProtocolControl";
            this.CmbProtocolControl.Size = new System.Drawing.Size(300, 23);
            this.CmbProtocolControl.TabIndex = 48;
            this.CmbProtocolControl.Tag = "RowSpacing";
            this.CmbProtocolControl.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.CmbNewkillPassword);
            this.panel8.Controls.Add(this.BtnRandomCode1);
            this.panel8.Location = new System.Drawing.Point(118, 480);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(300, 32);
            this.panel8.TabIndex = 68;
            // 
            // CmbNewkillPassword
            // 
            this.CmbNewkillPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CmbNewkillPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.CmbNewkillPassword.ForeColor = System.Drawing.Color.Black;
            this.CmbNewkillPassword.Location = new System.Drawing.Point(0, 8);
            this.CmbNewkillPassword.Name = "CmbNewkillPassword";
            this.CmbNewkillPassword.Size = new System.Drawing.Size(200, 14);
            this.CmbNewkillPassword.TabIndex = 59;
            // 
            // BtnRandomCode1
            // 
            this.BtnRandomCode1.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnRandomCode1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.BtnRandomCode1.FlatAppearance.BorderSize = 0;
            this.BtnRandomCode1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRandomCode1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            this.BtnRandomCode1.Location = new System.Drawing.Point(202, 0);
            this.BtnRandomCode1.Name = "BtnRandomCode1";
            this.BtnRandomCode1.Size = new System.Drawing.Size(96, 30);
            this.BtnRandomCode1.TabIndex = 61;
            this.BtnRandomCode1.Text = "随机密码";
            this.BtnRandomCode1.UseVisualStyleBackColor = true;
            this.BtnRandomCode1.Click += new System.EventHandler(this.BtnRandomCode1_Click);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.TbOldPassword);
            this.panel7.Location = new System.Drawing.Point(118, 372);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(300, 32);
            this.panel7.TabIndex = 68;
            // 
            // TbOldPassword
            // 
            this.TbOldPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbOldPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.TbOldPassword.ForeColor = System.Drawing.Color.Black;
            this.TbOldPassword.Location = new System.Drawing.Point(0, 8);
            this.TbOldPassword.Name = "TbOldPassword";
            this.TbOldPassword.Size = new System.Drawing.Size(300, 14);
            this.TbOldPassword.TabIndex = 58;
            this.TbOldPassword.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.TbNewPassword);
            this.panel6.Controls.Add(this.BtnRandomCode);
            this.panel6.Location = new System.Drawing.Point(118, 332);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(300, 32);
            this.panel6.TabIndex = 67;
            // 
            // TbNewPassword
            // 
            this.TbNewPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbNewPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.TbNewPassword.ForeColor = System.Drawing.Color.Black;
            this.TbNewPassword.Location = new System.Drawing.Point(0, 8);
            this.TbNewPassword.Name = "TbNewPassword";
            this.TbNewPassword.Size = new System.Drawing.Size(200, 14);
            this.TbNewPassword.TabIndex = 57;
            this.TbNewPassword.Visible = false;
            // 
            // BtnRandomCode
            // 
            this.BtnRandomCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnRandomCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.BtnRandomCode.FlatAppearance.BorderSize = 0;
            this.BtnRandomCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRandomCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            this.BtnRandomCode.Location = new System.Drawing.Point(202, 0);
            this.BtnRandomCode.Name = "BtnRandomCode";
            this.BtnRandomCode.Size = new System.Drawing.Size(96, 30);
            this.BtnRandomCode.TabIndex = 60;
            this.BtnRandomCode.Text = "随机密码";
            this.BtnRandomCode.UseVisualStyleBackColor = true;
            this.BtnRandomCode.Click += new System.EventHandler(this.BtnRandomCode_Click);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.CmbkillPassword);
            this.panel5.Location = new System.Drawing.Point(118, 254);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(300, 32);
            this.panel5.TabIndex = 66;
            // 
            // CmbkillPassword
            // 
            this.CmbkillPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbkillPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.CmbkillPassword.ForeColor = System.Drawing.Color.Black;
            this.CmbkillPassword.FormattingEnabled = true;
            this.CmbkillPassword.Items.AddRange(new object[] {
            "开放",
            "锁定",
            "永久锁定",
            "解锁",
            "永久解锁",
            "解锁/重新锁定",
            " 解锁/重新永久锁定"});
            this.CmbkillPassword.Location = new System.Drawing.Point(0, 4);
            this.CmbkillPassword.Name = "CmbkillPassword";
            this.CmbkillPassword.Size = new System.Drawing.Size(300, 23);
            this.CmbkillPassword.TabIndex = 35;
            this.CmbkillPassword.Tag = "4";
            this.CmbkillPassword.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            this.CmbkillPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.CmbAccessPassword);
            this.panel4.Location = new System.Drawing.Point(118, 214);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(300, 32);
            this.panel4.TabIndex = 65;
            // 
            // CmbAccessPassword
            // 
            this.CmbAccessPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbAccessPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.CmbAccessPassword.ForeColor = System.Drawing.Color.Black;
            this.CmbAccessPassword.FormattingEnabled = true;
            this.CmbAccessPassword.Items.AddRange(new object[] {
            "开放",
            "锁定",
            "永久锁定",
            "解锁",
            "永久解锁",
            "解锁/重新锁定",
            "解锁/重新永久锁定"});
            this.CmbAccessPassword.Location = new System.Drawing.Point(0, 4);
            this.CmbAccessPassword.Name = "CmbAccessPassword";
            this.CmbAccessPassword.Size = new System.Drawing.Size(300, 23);
            this.CmbAccessPassword.TabIndex = 34;
            this.CmbAccessPassword.Tag = "3";
            this.CmbAccessPassword.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            this.CmbAccessPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.CmbTIDArea);
            this.panel3.Location = new System.Drawing.Point(118, 174);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(300, 32);
            this.panel3.TabIndex = 64;
            this.panel3.Tag = "2";
            // 
            // CmbTIDArea
            // 
            this.CmbTIDArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbTIDArea.Font = new System.Drawing.Font("Arial", 9F);
            this.CmbTIDArea.ForeColor = System.Drawing.Color.Black;
            this.CmbTIDArea.FormattingEnabled = true;
            this.CmbTIDArea.Items.AddRange(new object[] {
            "开放",
            "锁定",
            "永久锁定",
            "解锁",
            "永久解锁",
            "解锁/重新锁定,",
            "解锁/重新永久锁定"});
            this.CmbTIDArea.Location = new System.Drawing.Point(0, 4);
            this.CmbTIDArea.Name = "CmbTIDArea";
            this.CmbTIDArea.Size = new System.Drawing.Size(300, 23);
            this.CmbTIDArea.TabIndex = 33;
            this.CmbTIDArea.Tag = "2";
            this.CmbTIDArea.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            this.CmbTIDArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.CmbUserArea);
            this.panel2.Location = new System.Drawing.Point(118, 134);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 32);
            this.panel2.TabIndex = 63;
            // 
            // CmbUserArea
            // 
            this.CmbUserArea.DropDownHeight = 150;
            this.CmbUserArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbUserArea.Font = new System.Drawing.Font("Arial", 9F);
            this.CmbUserArea.ForeColor = System.Drawing.Color.Black;
            this.CmbUserArea.FormattingEnabled = true;
            this.CmbUserArea.IntegralHeight = false;
            this.CmbUserArea.Items.AddRange(new object[] {
            "开放",
            "锁定",
            "永久锁定",
            "解锁,",
            "永久解锁",
            "解锁/重新锁定",
            "解锁/重新永久锁定"});
            this.CmbUserArea.Location = new System.Drawing.Point(0, 4);
            this.CmbUserArea.Name = "CmbUserArea";
            this.CmbUserArea.Size = new System.Drawing.Size(300, 23);
            this.CmbUserArea.TabIndex = 32;
            this.CmbUserArea.Tag = "1";
            this.CmbUserArea.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            this.CmbUserArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.CmbEPCArea);
            this.panel1.Location = new System.Drawing.Point(118, 94);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 32);
            this.panel1.TabIndex = 62;
            // 
            // CmbEPCArea
            // 
            this.CmbEPCArea.DropDownHeight = 150;
            this.CmbEPCArea.DropDownWidth = 300;
            this.CmbEPCArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbEPCArea.Font = new System.Drawing.Font("Arial", 9F);
            this.CmbEPCArea.ForeColor = System.Drawing.Color.Black;
            this.CmbEPCArea.FormattingEnabled = true;
            this.CmbEPCArea.IntegralHeight = false;
            this.CmbEPCArea.Items.AddRange(new object[] {
            "开放",
            "锁定",
            "永久锁定",
            "解锁",
            "永久解锁",
            "解锁/重新锁定",
            "解锁/重新永久锁定"});
            this.CmbEPCArea.Location = new System.Drawing.Point(0, 4);
            this.CmbEPCArea.Name = "CmbEPCArea";
            this.CmbEPCArea.Size = new System.Drawing.Size(300, 23);
            this.CmbEPCArea.TabIndex = 31;
            this.CmbEPCArea.Tag = "0";
            this.CmbEPCArea.TextChanged += new System.EventHandler(this.ComboBox_TextChanged);
            this.CmbEPCArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "RFID访问控制";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.label2.Location = new System.Drawing.Point(30, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "访问控制";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnClose
            // 
            this.BtnClose.BackgroundImage = global::DockForms.Properties.Resources.Close_n;
            this.BtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.Location = new System.Drawing.Point(397, 28);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(20, 20);
            this.BtnClose.TabIndex = 56;
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(20, 593);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 20);
            this.label14.TabIndex = 55;
            this.label14.Text = "U.M.I位";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtNewkillPassword
            // 
            this.TxtNewkillPassword.Location = new System.Drawing.Point(20, 484);
            this.TxtNewkillPassword.Name = "TxtNewkillPassword";
            this.TxtNewkillPassword.Size = new System.Drawing.Size(90, 20);
            this.TxtNewkillPassword.TabIndex = 54;
            this.TxtNewkillPassword.Text = "新灭活密码";
            this.TxtNewkillPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheProtocolControl
            // 
            this.CheProtocolControl.AutoSize = true;
            this.CheProtocolControl.Location = new System.Drawing.Point(92, 556);
            this.CheProtocolControl.Name = "CheProtocolControl";
            this.CheProtocolControl.Size = new System.Drawing.Size(74, 19);
            this.CheProtocolControl.TabIndex = 53;
            this.CheProtocolControl.Text = "协议控制";
            this.CheProtocolControl.UseVisualStyleBackColor = true;
            this.CheProtocolControl.CheckedChanged += new System.EventHandler(this.CheProtocolControl_CheckedChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.label3.Location = new System.Drawing.Point(30, 300);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 22);
            this.label3.TabIndex = 38;
            this.label3.Text = "访问密码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheNewkillPassword
            // 
            this.CheNewkillPassword.AutoSize = true;
            this.CheNewkillPassword.Location = new System.Drawing.Point(92, 448);
            this.CheNewkillPassword.Name = "CheNewkillPassword";
            this.CheNewkillPassword.Size = new System.Drawing.Size(98, 19);
            this.CheNewkillPassword.TabIndex = 52;
            this.CheNewkillPassword.Text = "修改灭活密码";
            this.CheNewkillPassword.UseVisualStyleBackColor = true;
            this.CheNewkillPassword.CheckedChanged += new System.EventHandler(this.CheNewkillPassword_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.label4.Location = new System.Drawing.Point(31, 418);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 22);
            this.label4.TabIndex = 39;
            this.label4.Text = "灭活密码";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.label12.Location = new System.Drawing.Point(31, 526);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 22);
            this.label12.TabIndex = 51;
            this.label12.Text = "协议控制";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtEPCArea
            // 
            this.TxtEPCArea.Location = new System.Drawing.Point(20, 99);
            this.TxtEPCArea.Name = "TxtEPCArea";
            this.TxtEPCArea.Size = new System.Drawing.Size(90, 20);
            this.TxtEPCArea.TabIndex = 40;
            this.TxtEPCArea.Text = "EPC区";
            this.TxtEPCArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnOK
            // 
            this.BtnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.BtnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            this.BtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOK.Location = new System.Drawing.Point(320, 634);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(96, 32);
            this.BtnOK.TabIndex = 50;
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // TxtUserArea
            // 
            this.TxtUserArea.Location = new System.Drawing.Point(20, 139);
            this.TxtUserArea.Name = "TxtUserArea";
            this.TxtUserArea.Size = new System.Drawing.Size(90, 20);
            this.TxtUserArea.TabIndex = 41;
            this.TxtUserArea.Text = "用户区";
            this.TxtUserArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnCancel
            // 
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.BtnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Location = new System.Drawing.Point(212, 634);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(96, 32);
            this.BtnCancel.TabIndex = 49;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // TxtTIDArea
            // 
            this.TxtTIDArea.Location = new System.Drawing.Point(20, 179);
            this.TxtTIDArea.Name = "TxtTIDArea";
            this.TxtTIDArea.Size = new System.Drawing.Size(90, 20);
            this.TxtTIDArea.TabIndex = 42;
            this.TxtTIDArea.Text = "TID区";
            this.TxtTIDArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtAccessPassword
            // 
            this.TxtAccessPassword.Location = new System.Drawing.Point(20, 219);
            this.TxtAccessPassword.Name = "TxtAccessPassword";
            this.TxtAccessPassword.Size = new System.Drawing.Size(90, 20);
            this.TxtAccessPassword.TabIndex = 43;
            this.TxtAccessPassword.Text = "访问密码";
            this.TxtAccessPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtOldPassword
            // 
            this.TxtOldPassword.Location = new System.Drawing.Point(20, 376);
            this.TxtOldPassword.Name = "TxtOldPassword";
            this.TxtOldPassword.Size = new System.Drawing.Size(90, 20);
            this.TxtOldPassword.TabIndex = 46;
            this.TxtOldPassword.Text = "旧密码";
            this.TxtOldPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtkillPassword
            // 
            this.TxtkillPassword.Location = new System.Drawing.Point(20, 259);
            this.TxtkillPassword.Name = "TxtkillPassword";
            this.TxtkillPassword.Size = new System.Drawing.Size(90, 20);
            this.TxtkillPassword.TabIndex = 44;
            this.TxtkillPassword.Text = "灭活密码";
            this.TxtkillPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtNewPassword
            // 
            this.TxtNewPassword.Location = new System.Drawing.Point(20, 336);
            this.TxtNewPassword.Name = "TxtNewPassword";
            this.TxtNewPassword.Size = new System.Drawing.Size(90, 20);
            this.TxtNewPassword.TabIndex = 45;
            this.TxtNewPassword.Text = "新密码";
            this.TxtNewPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RFIDDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(248)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(450, 700);
            this.Controls.Add(this.Bg);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RFIDDialog";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "RFIDDialog";
            this.Load += new System.EventHandler(this.RFIDDialog_Load);
            this.Bg.ResumeLayout(false);
            this.Bg.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

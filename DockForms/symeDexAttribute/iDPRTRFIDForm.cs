/*
 * A borderless property pane for a DrawRFID element. SetProperty copies the element's name, data,
 * data source, data position, data type, retry count and RFID settings into the controls. Changes
 * to data position, data type and retry are sent to NorviTraProperty.delegat, with the control's
 * Tag as the property name. Text edits go to NorviTraProperty.WindowsFont_TextChanged. When the
 * data type is index 0, typing is limited to hex characters, and switching to it strips non-hex
 * characters from the text. The button opens RFIDDialog to edit the stored RFID settings.
 */
using DockForms.Forms;
using DockForms.Hepler;
using DrawToolLib;
using DrawToolLib.Componet;
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace DockForms.symeDexAttribute
{
    /// <summary>
    /// Every control sits inside one FlowLayoutPanel, and sizes and strings come from localized
    /// resources.
    /// </summary>
    public class iDPRTRFIDForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private Size DrawAreaSize;

        /// <summary>
        /// This receives every edit made in the pane, so it must be set before any change handler
        /// runs.
        /// </summary>
        private DockForms.Hepler.NorviTraProperty NorviTraProperty;

        /// <summary>
        /// This starts as the element's RFID from SetProperty and is replaced by the dialog's
        /// result. Nothing here writes it back to the element.
        /// </summary>
        private DrawToolLib.Componet.ComRFID RFID;

        /// <summary>
        /// 显示当前选择的属性和文本内容
        /// </summary>
        private Label Text;

        private FlowLayoutPanel flowLayoutPanel1;

        private Panel panel1;

        private Label txtDataSources;

        private Panel panel2;

        private ComboBox CmbDataSources;

        private TextBox TxtText;

        private Panel panel3;

        private Label TxtDataPosition;

        private ComboBox CmbType;

        private Label txtType;

        private Label TxtRetry;

        private ComboBox CmbDataType;

        private Label txtDataType;

        private ComboBox CmbDataPosition;

        private NumericUpDown UpdnRetry;

        private Button BtnControlAccess;

        /// <summary>
        /// 构造函数
        /// </summary>
        public iDPRTRFIDForm(DockForms.Hepler.NorviTraProperty norviTraProperty)
        {
            // The UI culture is set before InitializeComponent so that ApplyResources loads
            // strings for the chosen language. It applies to the whole calling thread.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(MultiLingual.Default._DefaultLanguage);
            InitializeComponent();
            NorviTraProperty = norviTraProperty;
            // This is attached after InitializeComponent, so norviTraProperty must not be null.
            TxtText.TextChanged += new EventHandler(NorviTraProperty.WindowsFont_TextChanged);
        }

        /// <summary>
        /// 给拆件赋属性值
        /// </summary>
        /// <param name="drawRFID"></param>
        public void SetProperty(DrawToolLib.DrawRFID drawRFID, Size drawAreaSize)
        {
            // Text is the Label field, which hides Form.Text, so this sets the label and not the
            // window caption.
            Text.Text = drawRFID.Name;
            // Indexes must be in range or ArgumentOutOfRangeException is thrown. CmbDataSources
            // and CmbType have one item each, CmbDataPosition has 0..2, CmbDataType has 0..1, and
            // Retry must be 0..10.
            this.CmbDataSources.SelectedIndex = drawRFID.DataSourceType;
            this.TxtText.Text = drawRFID.Data;
            this.CmbType.SelectedIndex = 0;
            // Assigning SelectedIndex or Value raises the change handlers when the value differs,
            // so loading also forwards DataPosition, DataType and Retry to delegat. A DataType of
            // 0 also strips non-hex characters from the Data just loaded.
            this.CmbDataPosition.SelectedIndex = drawRFID.DataPosition;
            this.CmbDataType.SelectedIndex = drawRFID.DataType;
            this.UpdnRetry.Value = drawRFID.Retry;
            RFID = drawRFID.RFID;
            DrawAreaSize = drawAreaSize;
        }

        private void BtnControlAccess_Click(object sender, EventArgs e)
        {
            // The dialog is built from the current RFID and disposed when the block ends, after
            // its RFID has been read.
            using (RFIDDialog RFIDDialog = new RFIDDialog(RFID))
            {
                RFIDDialog.StartPosition = FormStartPosition.CenterParent;
                if (RFIDDialog.ShowDialog() == DialogResult.OK)
                {
                    // The settings are replaced only on OK. Cancel keeps the previous RFID.
                    RFID = RFIDDialog.RFID;
                }
            }
        }

        private void UpdnRetry_ValueChanged(object sender, EventArgs e)
        {
            // The Tag holds the property name, here "Retry".
            string PropertyName = ((NumericUpDown)sender).Tag.ToString();
            // The decimal is cast to int, so delegat receives an int such as 3 and not 3m.
            object PropertyValue = (int)this.UpdnRetry.Value;

            NorviTraProperty.delegat(PropertyName, PropertyValue);
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox CmbSnder = (ComboBox)sender;
            string PropertyName = CmbSnder.Tag.ToString();
            // The index is sent as is, so DataPosition receives 0..2 and DataType receives 0..1.
            object PropertyValue = CmbSnder.SelectedIndex;

            // Switching to index 0 (hex) drops non-hex characters, so "1G-2a" becomes "12a".
            // Setting TxtText raises TextChanged, which passes the new text on before DataType is
            // sent.
            if (CmbSnder.Name == "CmbDataType" && CmbSnder.SelectedIndex == 0)
            {
                string hexText = "";
                string text = TxtText.Text;
                for (int i = 0; i < text.Length; i++)
                {
                    // Only the ASCII ranges count, so full-width digits are dropped as well.
                    if ((text[i] >= '0' && text[i] <= '9') || (text[i] >= 'a' && text[i] <= 'f') || (text[i] >= 'A' && text[i] <= 'F'))
                        hexText += text[i];
                }
                TxtText.Text = hexText;
            }

            NorviTraProperty.delegat(PropertyName, PropertyValue);
        }

        private void TxtText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // For other data types every key passes. The combo index is read again at each key
            // press.
            if (CmbDataType.SelectedIndex == 0)
            {
                // 0x08 is Backspace, which must pass so that deleting still works.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                    || (e.KeyChar >= 'a' && e.KeyChar <= 'f')
                    || (e.KeyChar >= 'A' && e.KeyChar <= 'F')
                    || e.KeyChar == 0x08)
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so base.Dispose does the real work
            // here.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iDPRTRFIDForm));
            this.Text = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TxtText = new System.Windows.Forms.TextBox();
            this.CmbDataSources = new System.Windows.Forms.ComboBox();
            this.txtDataSources = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnControlAccess = new System.Windows.Forms.Button();
            this.UpdnRetry = new System.Windows.Forms.NumericUpDown();
            this.TxtRetry = new System.Windows.Forms.Label();
            this.CmbDataType = new System.Windows.Forms.ComboBox();
            this.txtDataType = new System.Windows.Forms.Label();
            this.CmbDataPosition = new System.Windows.Forms.ComboBox();
            this.TxtDataPosition = new System.Windows.Forms.Label();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.txtType = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdnRetry)).BeginInit();
            this.SuspendLayout();
            // 
            // Text
            // 
            this.Text.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Text, "Text");
            this.Text.ForeColor = System.Drawing.Color.Black;
            this.Text.Name = "Text";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.Text);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.TxtText);
            this.panel1.Controls.Add(this.CmbDataSources);
            this.panel1.Controls.Add(this.txtDataSources);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Name = "panel1";
            this.panel1.Tag = "DatabaseData";
            // 
            // TxtText
            // 
            resources.ApplyResources(this.TxtText, "TxtText");
            this.TxtText.ForeColor = System.Drawing.Color.Black;
            this.TxtText.Name = "TxtText";
            this.TxtText.Tag = "Data";
            this.TxtText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtText_KeyPress);
            // 
            // CmbDataSources
            // 
            this.CmbDataSources.DropDownHeight = 120;
            this.CmbDataSources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbDataSources, "CmbDataSources");
            this.CmbDataSources.ForeColor = System.Drawing.Color.Black;
            this.CmbDataSources.FormattingEnabled = true;
            this.CmbDataSources.Items.AddRange(new object[] {
            resources.GetString("CmbDataSources.Items")});
            this.CmbDataSources.Name = "CmbDataSources";
            // 
            // txtDataSources
            // 
            resources.ApplyResources(this.txtDataSources, "txtDataSources");
            this.txtDataSources.Name = "txtDataSources";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.BtnControlAccess);
            this.panel3.Controls.Add(this.UpdnRetry);
            this.panel3.Controls.Add(this.TxtRetry);
            this.panel3.Controls.Add(this.CmbDataType);
            this.panel3.Controls.Add(this.txtDataType);
            this.panel3.Controls.Add(this.CmbDataPosition);
            this.panel3.Controls.Add(this.TxtDataPosition);
            this.panel3.Controls.Add(this.CmbType);
            this.panel3.Controls.Add(this.txtType);
            this.panel3.Name = "panel3";
            this.panel3.Tag = "DatabaseData";
            // 
            // BtnControlAccess
            // 
            this.BtnControlAccess.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            resources.ApplyResources(this.BtnControlAccess, "BtnControlAccess");
            this.BtnControlAccess.ForeColor = System.Drawing.Color.Black;
            this.BtnControlAccess.Name = "BtnControlAccess";
            this.BtnControlAccess.Tag = "MirrorImage";
            this.BtnControlAccess.UseVisualStyleBackColor = false;
            this.BtnControlAccess.Click += new System.EventHandler(this.BtnControlAccess_Click);
            // 
            // UpdnRetry
            // 
            resources.ApplyResources(this.UpdnRetry, "UpdnRetry");
            this.UpdnRetry.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.UpdnRetry.Name = "UpdnRetry";
            this.UpdnRetry.Tag = "Retry";
            this.UpdnRetry.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.UpdnRetry.ValueChanged += new System.EventHandler(this.UpdnRetry_ValueChanged);
            // 
            // TxtRetry
            // 
            resources.ApplyResources(this.TxtRetry, "TxtRetry");
            this.TxtRetry.Name = "TxtRetry";
            // 
            // CmbDataType
            // 
            this.CmbDataType.DropDownHeight = 120;
            this.CmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbDataType, "CmbDataType");
            this.CmbDataType.ForeColor = System.Drawing.Color.Black;
            this.CmbDataType.FormattingEnabled = true;
            this.CmbDataType.Items.AddRange(new object[] {
            resources.GetString("CmbDataType.Items"),
            resources.GetString("CmbDataType.Items1")});
            this.CmbDataType.Name = "CmbDataType";
            this.CmbDataType.Tag = "DataType";
            this.CmbDataType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // txtDataType
            // 
            resources.ApplyResources(this.txtDataType, "txtDataType");
            this.txtDataType.Name = "txtDataType";
            // 
            // CmbDataPosition
            // 
            this.CmbDataPosition.DropDownHeight = 120;
            this.CmbDataPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbDataPosition, "CmbDataPosition");
            this.CmbDataPosition.ForeColor = System.Drawing.Color.Black;
            this.CmbDataPosition.FormattingEnabled = true;
            this.CmbDataPosition.Items.AddRange(new object[] {
            resources.GetString("CmbDataPosition.Items"),
            resources.GetString("CmbDataPosition.Items1"),
            resources.GetString("CmbDataPosition.Items2")});
            this.CmbDataPosition.Name = "CmbDataPosition";
            this.CmbDataPosition.Tag = "DataPosition";
            this.CmbDataPosition.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // TxtDataPosition
            // 
            resources.ApplyResources(this.TxtDataPosition, "TxtDataPosition");
            this.TxtDataPosition.Name = "TxtDataPosition";
            // 
            // CmbType
            // 
            this.CmbType.DropDownHeight = 120;
            this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CmbType, "CmbType");
            this.CmbType.ForeColor = System.Drawing.Color.Black;
            this.CmbType.FormattingEnabled = true;
            this.CmbType.Items.AddRange(new object[] {
            resources.GetString("CmbType.Items")});
            this.CmbType.Name = "CmbType";
            // 
            // txtType
            // 
            resources.ApplyResources(this.txtType, "txtType");
            this.txtType.Name = "txtType";
            // 
            // iDPRTRFIDForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "iDPRTRFIDForm";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpdnRetry)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

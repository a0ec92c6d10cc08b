namespace DrawToolLib
{
    partial class NorviTraPageDialog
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorviTraPageDialog));
            this.BtnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteImage = new System.Windows.Forms.Button();
            this.panelImageSample = new System.Windows.Forms.Panel();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelSample = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAddCloudImage = new System.Windows.Forms.Button();
            this.btnAddLocalPictures = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.NudLowerMargin = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.NudUpperMargin = new System.Windows.Forms.NumericUpDown();
            this.PagelabelLabelHigh = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.PagelabelLabelWidth = new System.Windows.Forms.Label();
            this.NudLeftMargin = new System.Windows.Forms.NumericUpDown();
            this.NudRightMargin = new System.Windows.Forms.NumericUpDown();
            this.NudLabelWidth = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.NudLabelHeight = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.NudRows = new System.Windows.Forms.NumericUpDown();
            this.NudColumns = new System.Windows.Forms.NumericUpDown();
            this.NudColumnSpacing = new System.Windows.Forms.NumericUpDown();
            this.NudRowSpacing = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudLowerMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUpperMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudLeftMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudRightMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudLabelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudLabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudColumnSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudRowSpacing)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnSave
            // 
            this.BtnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            resources.ApplyResources(this.BtnSave, "BtnSave");
            this.BtnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.BtnSave.FlatAppearance.BorderSize = 0;
            this.BtnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(120)))));
            this.BtnSave.ForeColor = System.Drawing.Color.White;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.UseVisualStyleBackColor = false;
            this.BtnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LabelName
            // 
            this.LabelName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.LabelName, "LabelName");
            this.LabelName.ForeColor = System.Drawing.Color.Gray;
            this.LabelName.Name = "LabelName";
            this.LabelName.ReadOnly = false;
            this.LabelName.TextChanged += new System.EventHandler(this.LabelName_TextChanged);
            this.LabelName.Enter += new System.EventHandler(this.LabelName_Enter);
            this.LabelName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LabelName_KeyPress);
            this.LabelName.Leave += new System.EventHandler(this.LabelName_Leave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.BtnSave);
            this.panel1.Controls.Add(this.btnDeleteImage);
            this.panel1.Controls.Add(this.panelImageSample);
            this.panel1.Controls.Add(this.BtnCancel);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnAddCloudImage);
            this.panel1.Controls.Add(this.btnAddLocalPictures);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.NudLowerMargin);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.NudUpperMargin);
            this.panel1.Controls.Add(this.PagelabelLabelHigh);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.PagelabelLabelWidth);
            this.panel1.Controls.Add(this.NudLeftMargin);
            this.panel1.Controls.Add(this.NudRightMargin);
            this.panel1.Controls.Add(this.NudLabelWidth);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.NudLabelHeight);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.NudRows);
            this.panel1.Controls.Add(this.NudColumns);
            this.panel1.Controls.Add(this.NudColumnSpacing);
            this.panel1.Controls.Add(this.NudRowSpacing);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label10);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnDeleteImage
            // 
            resources.ApplyResources(this.btnDeleteImage, "btnDeleteImage");
            this.btnDeleteImage.FlatAppearance.BorderSize = 0;
            this.btnDeleteImage.Name = "btnDeleteImage";
            this.btnDeleteImage.UseVisualStyleBackColor = true;
            this.btnDeleteImage.Click += new System.EventHandler(this.btnDeleteImage_Click);
            // 
            // panelImageSample
            // 
            resources.ApplyResources(this.panelImageSample, "panelImageSample");
            this.panelImageSample.Name = "panelImageSample";
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.BtnCancel, "BtnCancel");
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(93)))), ((int)(((byte)(108)))));
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(248)))), ((int)(((byte)(252)))));
            this.panel3.Controls.Add(this.panelSample);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panelSample
            // 
            this.panelSample.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelSample, "panelSample");
            this.panelSample.Name = "panelSample";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnAddCloudImage
            // 
            this.btnAddCloudImage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            this.btnAddCloudImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            resources.ApplyResources(this.btnAddCloudImage, "btnAddCloudImage");
            this.btnAddCloudImage.Name = "btnAddCloudImage";
            this.btnAddCloudImage.UseVisualStyleBackColor = true;
            this.btnAddCloudImage.Click += new System.EventHandler(this.btnAddCloudImage_Click);
            // 
            // btnAddLocalPictures
            // 
            this.btnAddLocalPictures.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            this.btnAddLocalPictures.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(53)))), ((int)(((byte)(145)))));
            resources.ApplyResources(this.btnAddLocalPictures, "btnAddLocalPictures");
            this.btnAddLocalPictures.Name = "btnAddLocalPictures";
            this.btnAddLocalPictures.UseVisualStyleBackColor = true;
            this.btnAddLocalPictures.Click += new System.EventHandler(this.btnAddLocalPictures_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.LabelName);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // NudLowerMargin
            // 
            this.NudLowerMargin.DecimalPlaces = 3;
            resources.ApplyResources(this.NudLowerMargin, "NudLowerMargin");
            this.NudLowerMargin.Name = "NudLowerMargin";
            this.NudLowerMargin.Tag = "NudLowerMargin";
            this.NudLowerMargin.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // NudUpperMargin
            // 
            this.NudUpperMargin.DecimalPlaces = 3;
            resources.ApplyResources(this.NudUpperMargin, "NudUpperMargin");
            this.NudUpperMargin.Name = "NudUpperMargin";
            this.NudUpperMargin.Tag = "NudUpperMargin";
            this.NudUpperMargin.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // PagelabelLabelHigh
            // 
            resources.ApplyResources(this.PagelabelLabelHigh, "PagelabelLabelHigh");
            this.PagelabelLabelHigh.Name = "PagelabelLabelHigh";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // PagelabelLabelWidth
            // 
            resources.ApplyResources(this.PagelabelLabelWidth, "PagelabelLabelWidth");
            this.PagelabelLabelWidth.Name = "PagelabelLabelWidth";
            // 
            // NudLeftMargin
            // 
            this.NudLeftMargin.DecimalPlaces = 3;
            resources.ApplyResources(this.NudLeftMargin, "NudLeftMargin");
            this.NudLeftMargin.Name = "NudLeftMargin";
            this.NudLeftMargin.Tag = "NudLeftMargin";
            this.NudLeftMargin.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // NudRightMargin
            // 
            this.NudRightMargin.DecimalPlaces = 3;
            resources.ApplyResources(this.NudRightMargin, "NudRightMargin");
            this.NudRightMargin.Name = "NudRightMargin";
            this.NudRightMargin.Tag = "NudRightMargin";
            this.NudRightMargin.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // NudLabelWidth
            // 
            this.NudLabelWidth.DecimalPlaces = 3;
            resources.ApplyResources(this.NudLabelWidth, "NudLabelWidth");
            this.NudLabelWidth.Maximum = new decimal(new int[] {
            640,
            0,
            0,
            0});
            this.NudLabelWidth.Name = "NudLabelWidth";
            this.NudLabelWidth.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.NudLabelWidth.ValueChanged += new System.EventHandler(this.onWidthChange);
            this.NudLabelWidth.Leave += new System.EventHandler(this.onWidthChange);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // NudLabelHeight
            // 
            this.NudLabelHeight.DecimalPlaces = 3;
            resources.ApplyResources(this.NudLabelHeight, "NudLabelHeight");
            this.NudLabelHeight.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.NudLabelHeight.Name = "NudLabelHeight";
            this.NudLabelHeight.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.NudLabelHeight.ValueChanged += new System.EventHandler(this.onHeightChange);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // NudRows
            // 
            resources.ApplyResources(this.NudRows, "NudRows");
            this.NudRows.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NudRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudRows.Name = "NudRows";
            this.NudRows.Tag = "NudRows";
            this.NudRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudRows.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // NudColumns
            // 
            resources.ApplyResources(this.NudColumns, "NudColumns");
            this.NudColumns.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NudColumns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudColumns.Name = "NudColumns";
            this.NudColumns.Tag = "NudColumns";
            this.NudColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudColumns.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // NudColumnSpacing
            // 
            this.NudColumnSpacing.DecimalPlaces = 3;
            resources.ApplyResources(this.NudColumnSpacing, "NudColumnSpacing");
            this.NudColumnSpacing.Name = "NudColumnSpacing";
            this.NudColumnSpacing.Tag = "NudColumnSpacing";
            this.NudColumnSpacing.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // NudRowSpacing
            // 
            this.NudRowSpacing.DecimalPlaces = 3;
            resources.ApplyResources(this.NudRowSpacing, "NudRowSpacing");
            this.NudRowSpacing.Name = "NudRowSpacing";
            this.NudRowSpacing.Tag = "NudRowSpacing";
            this.NudRowSpacing.Validated += new System.EventHandler(this.Currency_Validated);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.cmbUnit);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbUnit
            // 
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            resources.GetString("cmbUnit.Items"),
            resources.GetString("cmbUnit.Items1")});
            resources.ApplyResources(this.cmbUnit, "cmbUnit");
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // NorviTraPageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(146)))), ((int)(((byte)(178)))));
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NorviTraPageDialog";
            this.Load += new System.EventHandler(this.PageDialog_Load);
            this.Shown += new System.EventHandler(this.NorviTraPageDialog_Shown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudLowerMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUpperMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudLeftMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudRightMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudLabelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudLabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudColumnSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudRowSpacing)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox LabelName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown NudLabelHeight;
        private System.Windows.Forms.NumericUpDown NudLabelWidth;
        private System.Windows.Forms.Label PagelabelLabelWidth;
        private System.Windows.Forms.Label PagelabelLabelHigh;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown NudRows;
        private System.Windows.Forms.NumericUpDown NudColumns;
        private System.Windows.Forms.NumericUpDown NudRowSpacing;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown NudColumnSpacing;
        private System.Windows.Forms.NumericUpDown NudLeftMargin;
        private System.Windows.Forms.NumericUpDown NudRightMargin;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown NudLowerMargin;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown NudUpperMargin;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAddLocalPictures;
        private System.Windows.Forms.Button btnAddCloudImage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelSample;
        private System.Windows.Forms.Panel panelImageSample;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button btnDeleteImage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}

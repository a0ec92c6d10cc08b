namespace DockForms.symeDexAttribute
{
    partial class symeDexBarcodeForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(symeDexBarcodeForm));
            this.Text = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDataSources = new System.Windows.Forms.Panel();
            this.cmbDataSources = new System.Windows.Forms.ComboBox();
            this.txtDataSources = new System.Windows.Forms.Label();
            this.panelPlainText = new System.Windows.Forms.Panel();
            this.txtText = new System.Windows.Forms.TextBox();
            this.panelDatabaseData = new System.Windows.Forms.Panel();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCurConn = new System.Windows.Forms.Button();
            this.panelElement = new System.Windows.Forms.Panel();
            this.CmbColName = new System.Windows.Forms.ComboBox();
            this.panelSelfIncreasingData = new System.Windows.Forms.Panel();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.txtRecursiveVariable = new System.Windows.Forms.TextBox();
            this.txtInitialValue = new System.Windows.Forms.TextBox();
            this.CmbSequenceType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnAddData = new System.Windows.Forms.Button();
            this.panelStyle = new System.Windows.Forms.Panel();
            this.BtnCodeSetting = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textFont = new System.Windows.Forms.Button();
            this.updnZoom = new System.Windows.Forms.NumericUpDown();
            this.txtZoom = new System.Windows.Forms.Label();
            this.cmbRotationAngle = new System.Windows.Forms.ComboBox();
            this.txtRotationAngle = new System.Windows.Forms.Label();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnMiddle = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.cmbDataLocation = new System.Windows.Forms.ComboBox();
            this.txtDataLocation = new System.Windows.Forms.Label();
            this.cmbBarcodeType = new System.Windows.Forms.ComboBox();
            this.txtBarcodeType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelPosition = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.labellong = new System.Windows.Forms.Label();
            this.txtWide = new System.Windows.Forms.TextBox();
            this.labelwide = new System.Windows.Forms.Label();
            this.txtLong = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.labelX = new System.Windows.Forms.Label();
            this.fntDlg = new System.Windows.Forms.FontDialog();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelDataSources.SuspendLayout();
            this.panelPlainText.SuspendLayout();
            this.panelDatabaseData.SuspendLayout();
            this.panelElement.SuspendLayout();
            this.panelSelfIncreasingData.SuspendLayout();
            this.panelStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnZoom)).BeginInit();
            this.panelPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Text
            // 
            resources.ApplyResources(this.Text, "Text");
            this.Text.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.Text.Name = "Text";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.Text);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panelDataSources);
            this.flowLayoutPanel1.Controls.Add(this.panelPlainText);
            this.flowLayoutPanel1.Controls.Add(this.panelDatabaseData);
            this.flowLayoutPanel1.Controls.Add(this.panelElement);
            this.flowLayoutPanel1.Controls.Add(this.panelSelfIncreasingData);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.BtnAddData);
            this.flowLayoutPanel1.Controls.Add(this.panelStyle);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panelPosition);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(214, 220, 230);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(228, 235, 243);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panelDataSources
            // 
            this.panelDataSources.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelDataSources, "panelDataSources");
            this.panelDataSources.Controls.Add(this.cmbDataSources);
            this.panelDataSources.Controls.Add(this.txtDataSources);
            this.panelDataSources.Name = "panelDataSources";
            // 
            // cmbDataSources
            // 
            resources.ApplyResources(this.cmbDataSources, "cmbDataSources");
            this.cmbDataSources.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.cmbDataSources.FormattingEnabled = true;
            this.cmbDataSources.Items.AddRange(new object[] {
            resources.GetString("cmbDataSources.Items"),
            resources.GetString("cmbDataSources.Items1"),
            resources.GetString("cmbDataSources.Items2"),
            resources.GetString("cmbDataSources.Items3")});
            this.cmbDataSources.Name = "cmbDataSources";
            this.cmbDataSources.SelectedIndexChanged += new System.EventHandler(this.cmbDataSources_SelectedIndexChanged);
            // 
            // txtDataSources
            // 
            resources.ApplyResources(this.txtDataSources, "txtDataSources");
            this.txtDataSources.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.txtDataSources.Name = "txtDataSources";
            // 
            // panelPlainText
            // 
            this.panelPlainText.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelPlainText, "panelPlainText");
            this.panelPlainText.Controls.Add(this.txtText);
            this.panelPlainText.Name = "panelPlainText";
            this.panelPlainText.Tag = "PlainText";
            // 
            // txtText
            // 
            this.txtText.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtText, "txtText");
            this.txtText.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.txtText.Name = "txtText";
            this.txtText.Tag = "Data";
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            this.txtText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtText_KeyPress);
            // 
            // panelDatabaseData
            // 
            this.panelDatabaseData.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelDatabaseData, "panelDatabaseData");
            this.panelDatabaseData.Controls.Add(this.btnInsert);
            this.panelDatabaseData.Controls.Add(this.btnCurConn);
            this.panelDatabaseData.Name = "panelDatabaseData";
            this.panelDatabaseData.Tag = "DatabaseData";
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnInsert.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.InsertDatabase_Click);
            // 
            // btnCurConn
            // 
            this.btnCurConn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            resources.ApplyResources(this.btnCurConn, "btnCurConn");
            this.btnCurConn.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.btnCurConn.Name = "btnCurConn";
            this.btnCurConn.UseVisualStyleBackColor = true;
            this.btnCurConn.Click += new System.EventHandler(this.btnCurConn_Click);
            // 
            // panelElement
            // 
            resources.ApplyResources(this.panelElement, "panelElement");
            this.panelElement.Controls.Add(this.CmbColName);
            this.panelElement.Name = "panelElement";
            this.panelElement.Tag = "DatabaseData";
            // 
            // CmbColName
            // 
            this.CmbColName.FormattingEnabled = true;
            resources.ApplyResources(this.CmbColName, "CmbColName");
            this.CmbColName.Name = "CmbColName";
            this.CmbColName.DropDown += new System.EventHandler(this.CmbColName_DropDown);
            this.CmbColName.SelectedIndexChanged += new System.EventHandler(this.CmbColName_SelectedIndexChanged);
            this.CmbColName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // panelSelfIncreasingData
            // 
            this.panelSelfIncreasingData.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelSelfIncreasingData, "panelSelfIncreasingData");
            this.panelSelfIncreasingData.Controls.Add(this.txtQuantity);
            this.panelSelfIncreasingData.Controls.Add(this.txtRecursiveVariable);
            this.panelSelfIncreasingData.Controls.Add(this.txtInitialValue);
            this.panelSelfIncreasingData.Controls.Add(this.CmbSequenceType);
            this.panelSelfIncreasingData.Controls.Add(this.label7);
            this.panelSelfIncreasingData.Controls.Add(this.label13);
            this.panelSelfIncreasingData.Controls.Add(this.label1);
            this.panelSelfIncreasingData.Controls.Add(this.label15);
            this.panelSelfIncreasingData.Name = "panelSelfIncreasingData";
            this.panelSelfIncreasingData.Tag = "SelfIncreasingData";
            // 
            // txtQuantity
            // 
            resources.ApplyResources(this.txtQuantity, "txtQuantity");
            this.txtQuantity.ForeColor = System.Drawing.Color.Black;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.TextChanged += new System.EventHandler(this.Serialization_TextChanged);
            // 
            // txtRecursiveVariable
            // 
            resources.ApplyResources(this.txtRecursiveVariable, "txtRecursiveVariable");
            this.txtRecursiveVariable.ForeColor = System.Drawing.Color.Black;
            this.txtRecursiveVariable.Name = "txtRecursiveVariable";
            this.txtRecursiveVariable.TextChanged += new System.EventHandler(this.Serialization_TextChanged);
            // 
            // txtInitialValue
            // 
            resources.ApplyResources(this.txtInitialValue, "txtInitialValue");
            this.txtInitialValue.ForeColor = System.Drawing.Color.Black;
            this.txtInitialValue.Name = "txtInitialValue";
            this.txtInitialValue.TextChanged += new System.EventHandler(this.Serialization_TextChanged);
            // 
            // CmbSequenceType
            // 
            this.CmbSequenceType.FormattingEnabled = true;
            this.CmbSequenceType.Items.AddRange(new object[] {
            resources.GetString("CmbSequenceType.Items")});
            resources.ApplyResources(this.CmbSequenceType, "CmbSequenceType");
            this.CmbSequenceType.Name = "CmbSequenceType";
            this.CmbSequenceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.label7.Name = "label7";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.label13.Name = "label13";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.label1.Name = "label1";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.label15.Name = "label15";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Tag = "DataSourceList";
            // 
            // BtnAddData
            // 
            this.BtnAddData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            resources.ApplyResources(this.BtnAddData, "BtnAddData");
            this.BtnAddData.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.BtnAddData.Name = "BtnAddData";
            this.BtnAddData.UseVisualStyleBackColor = true;
            this.BtnAddData.Click += new System.EventHandler(this.BtnAddData_Click);
            // 
            // panelStyle
            // 
            this.panelStyle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelStyle, "panelStyle");
            this.panelStyle.Controls.Add(this.BtnCodeSetting);
            this.panelStyle.Controls.Add(this.label2);
            this.panelStyle.Controls.Add(this.textFont);
            this.panelStyle.Controls.Add(this.updnZoom);
            this.panelStyle.Controls.Add(this.txtZoom);
            this.panelStyle.Controls.Add(this.cmbRotationAngle);
            this.panelStyle.Controls.Add(this.txtRotationAngle);
            this.panelStyle.Controls.Add(this.btnRight);
            this.panelStyle.Controls.Add(this.btnMiddle);
            this.panelStyle.Controls.Add(this.btnLeft);
            this.panelStyle.Controls.Add(this.cmbDataLocation);
            this.panelStyle.Controls.Add(this.txtDataLocation);
            this.panelStyle.Controls.Add(this.cmbBarcodeType);
            this.panelStyle.Controls.Add(this.txtBarcodeType);
            this.panelStyle.Name = "panelStyle";
            // 
            // BtnCodeSetting
            // 
            resources.ApplyResources(this.BtnCodeSetting, "BtnCodeSetting");
            this.BtnCodeSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.BtnCodeSetting.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.BtnCodeSetting.Name = "BtnCodeSetting";
            this.BtnCodeSetting.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.label2.Name = "label2";
            // 
            // textFont
            // 
            this.textFont.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            resources.ApplyResources(this.textFont, "textFont");
            this.textFont.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.textFont.Name = "textFont";
            this.textFont.Tag = "Font";
            this.textFont.UseVisualStyleBackColor = true;
            this.textFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // updnZoom
            // 
            resources.ApplyResources(this.updnZoom, "updnZoom");
            this.updnZoom.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.updnZoom.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.updnZoom.Name = "updnZoom";
            this.updnZoom.Tag = "Zoom";
            this.updnZoom.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.updnZoom.ValueChanged += new System.EventHandler(this.NumericUpDown_Changed);
            // 
            // txtZoom
            // 
            resources.ApplyResources(this.txtZoom, "txtZoom");
            this.txtZoom.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.txtZoom.Name = "txtZoom";
            // 
            // cmbRotationAngle
            // 
            this.cmbRotationAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbRotationAngle, "cmbRotationAngle");
            this.cmbRotationAngle.ForeColor = System.Drawing.Color.Black;
            this.cmbRotationAngle.FormattingEnabled = true;
            this.cmbRotationAngle.Items.AddRange(new object[] {
            resources.GetString("cmbRotationAngle.Items"),
            resources.GetString("cmbRotationAngle.Items1"),
            resources.GetString("cmbRotationAngle.Items2"),
            resources.GetString("cmbRotationAngle.Items3")});
            this.cmbRotationAngle.Name = "cmbRotationAngle";
            this.cmbRotationAngle.Tag = "AngleRound";
            this.cmbRotationAngle.SelectedIndexChanged += new System.EventHandler(this.BarcodeFont_TextChanged);
            // 
            // txtRotationAngle
            // 
            resources.ApplyResources(this.txtRotationAngle, "txtRotationAngle");
            this.txtRotationAngle.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.txtRotationAngle.Name = "txtRotationAngle";
            // 
            // btnRight
            // 
            this.btnRight.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.btnRight.Name = "btnRight";
            this.btnRight.Tag = "DisplaPosition";
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnMiddle
            // 
            this.btnMiddle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            resources.ApplyResources(this.btnMiddle, "btnMiddle");
            this.btnMiddle.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Tag = "DisplaPosition";
            this.btnMiddle.UseVisualStyleBackColor = false;
            this.btnMiddle.Click += new System.EventHandler(this.btnMiddle_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Tag = "DisplaPosition";
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // cmbDataLocation
            // 
            resources.ApplyResources(this.cmbDataLocation, "cmbDataLocation");
            this.cmbDataLocation.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.cmbDataLocation.FormattingEnabled = true;
            this.cmbDataLocation.Items.AddRange(new object[] {
            resources.GetString("cmbDataLocation.Items"),
            resources.GetString("cmbDataLocation.Items1")});
            this.cmbDataLocation.Name = "cmbDataLocation";
            this.cmbDataLocation.Tag = "Chkgenerate";
            this.cmbDataLocation.TextChanged += new System.EventHandler(this.BarcodeFont_TextChanged);
            this.cmbDataLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtDataLocation
            // 
            resources.ApplyResources(this.txtDataLocation, "txtDataLocation");
            this.txtDataLocation.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.txtDataLocation.Name = "txtDataLocation";
            // 
            // cmbBarcodeType
            // 
            resources.ApplyResources(this.cmbBarcodeType, "cmbBarcodeType");
            this.cmbBarcodeType.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.cmbBarcodeType.FormattingEnabled = true;
            this.cmbBarcodeType.Items.AddRange(new object[] {
            resources.GetString("cmbBarcodeType.Items"),
            resources.GetString("cmbBarcodeType.Items1"),
            resources.GetString("cmbBarcodeType.Items2"),
            resources.GetString("cmbBarcodeType.Items3"),
            resources.GetString("cmbBarcodeType.Items4"),
            resources.GetString("cmbBarcodeType.Items5"),
            resources.GetString("cmbBarcodeType.Items6"),
            resources.GetString("cmbBarcodeType.Items7"),
            resources.GetString("cmbBarcodeType.Items8"),
            resources.GetString("cmbBarcodeType.Items9"),
            resources.GetString("cmbBarcodeType.Items10"),
            resources.GetString("cmbBarcodeType.Items11"),
            resources.GetString("cmbBarcodeType.Items12"),
            resources.GetString("cmbBarcodeType.Items13"),
            resources.GetString("cmbBarcodeType.Items14"),
            resources.GetString("cmbBarcodeType.Items15"),
            resources.GetString("cmbBarcodeType.Items16"),
            resources.GetString("cmbBarcodeType.Items17"),
            resources.GetString("cmbBarcodeType.Items18"),
            resources.GetString("cmbBarcodeType.Items19"),
            resources.GetString("cmbBarcodeType.Items20"),
            resources.GetString("cmbBarcodeType.Items21"),
            resources.GetString("cmbBarcodeType.Items22"),
            resources.GetString("cmbBarcodeType.Items23"),
            resources.GetString("cmbBarcodeType.Items24"),
            resources.GetString("cmbBarcodeType.Items25"),
            resources.GetString("cmbBarcodeType.Items26")});
            this.cmbBarcodeType.Name = "cmbBarcodeType";
            this.cmbBarcodeType.Tag = "Type";
            this.cmbBarcodeType.Validated += new System.EventHandler(this.cmbBarcodeType_Validated);
            // 
            // txtBarcodeType
            // 
            resources.ApplyResources(this.txtBarcodeType, "txtBarcodeType");
            this.txtBarcodeType.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.txtBarcodeType.Name = "txtBarcodeType";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(214, 220, 230);
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(228, 235, 243);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panelPosition
            // 
            this.panelPosition.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelPosition, "panelPosition");
            this.panelPosition.Controls.Add(this.label8);
            this.panelPosition.Controls.Add(this.labellong);
            this.panelPosition.Controls.Add(this.txtWide);
            this.panelPosition.Controls.Add(this.labelwide);
            this.panelPosition.Controls.Add(this.txtLong);
            this.panelPosition.Controls.Add(this.txtY);
            this.panelPosition.Controls.Add(this.labelY);
            this.panelPosition.Controls.Add(this.txtX);
            this.panelPosition.Controls.Add(this.labelX);
            this.panelPosition.Name = "panelPosition";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.label8.Name = "label8";
            // 
            // labellong
            // 
            resources.ApplyResources(this.labellong, "labellong");
            this.labellong.ForeColor = System.Drawing.Color.FromArgb(123, 137, 161);
            this.labellong.Name = "labellong";
            // 
            // txtWide
            // 
            resources.ApplyResources(this.txtWide, "txtWide");
            this.txtWide.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.txtWide.Name = "txtWide";
            this.txtWide.Tag = "Rectangle";
            // 
            // labelwide
            // 
            resources.ApplyResources(this.labelwide, "labelwide");
            this.labelwide.ForeColor = System.Drawing.Color.FromArgb(123, 137, 161);
            this.labelwide.Name = "labelwide";
            // 
            // txtLong
            // 
            resources.ApplyResources(this.txtLong, "txtLong");
            this.txtLong.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.txtLong.Name = "txtLong";
            this.txtLong.Tag = "Rectangle";
            // 
            // txtY
            // 
            resources.ApplyResources(this.txtY, "txtY");
            this.txtY.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.txtY.Name = "txtY";
            this.txtY.Tag = "Rectangle";
            this.txtY.TextChanged += new System.EventHandler(this.Rectangle_TextChanged);
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.ForeColor = System.Drawing.Color.FromArgb(123, 137, 161);
            this.labelY.Name = "labelY";
            // 
            // txtX
            // 
            resources.ApplyResources(this.txtX, "txtX");
            this.txtX.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
            this.txtX.Name = "txtX";
            this.txtX.Tag = "Rectangle";
            this.txtX.TextChanged += new System.EventHandler(this.Rectangle_TextChanged);
            // 
            // labelX
            // 
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.ForeColor = System.Drawing.Color.FromArgb(123, 137, 161);
            this.labelX.Name = "labelX";
            // 
            // symeDexBarcodeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "symeDexBarcodeForm";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelDataSources.ResumeLayout(false);
            this.panelPlainText.ResumeLayout(false);
            this.panelPlainText.PerformLayout();
            this.panelDatabaseData.ResumeLayout(false);
            this.panelElement.ResumeLayout(false);
            this.panelSelfIncreasingData.ResumeLayout(false);
            this.panelSelfIncreasingData.PerformLayout();
            this.panelStyle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updnZoom)).EndInit();
            this.panelPosition.ResumeLayout(false);
            this.panelPosition.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox txtWide;
        private System.Windows.Forms.Label labelwide;
        private System.Windows.Forms.TextBox txtLong;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Panel panelPosition;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.Panel panelStyle;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnMiddle;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.ComboBox cmbDataLocation;
        private System.Windows.Forms.Label txtDataLocation;
        private System.Windows.Forms.ComboBox cmbBarcodeType;
        private System.Windows.Forms.Label txtBarcodeType;
        private new System.Windows.Forms.Label Text;
        private System.Windows.Forms.Panel panelDataSources;
        private System.Windows.Forms.ComboBox cmbDataSources;
        private System.Windows.Forms.Label txtDataSources;
        private System.Windows.Forms.Panel panelSelfIncreasingData;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelPlainText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Panel panelDatabaseData;
        private System.Windows.Forms.Button btnCurConn;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label labellong;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbRotationAngle;
        private System.Windows.Forms.Label txtRotationAngle;
        private System.Windows.Forms.FontDialog fntDlg;
        private System.Windows.Forms.NumericUpDown updnZoom;
        private System.Windows.Forms.Label txtZoom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button textFont;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox CmbSequenceType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button BtnAddData;
        private System.Windows.Forms.Button BtnCodeSetting;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Panel panelElement;
        private System.Windows.Forms.ComboBox CmbColName;
        private System.Windows.Forms.TextBox txtInitialValue;
        private System.Windows.Forms.TextBox txtRecursiveVariable;
        private System.Windows.Forms.TextBox txtQuantity;
    }
}

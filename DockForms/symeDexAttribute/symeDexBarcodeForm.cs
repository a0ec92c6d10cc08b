/*
 * Edits the properties of a barcode drawing object. SetProperty fills the controls from a
 * DrawGeneralBarcode, and the event handlers send each change back through NorviTraProperty,
 * mostly via delegat with the control's Tag as the property key. The barcode's data is a list of
 * data sources, each a string dictionary holding at least "Type" and "FirstValue". Index names the
 * selected entry, and -1 is read as 0 everywhere. DataSourceListRefresh rebuilds one row button
 * per entry, BackGroundRefresh highlights the selected row and loads its values into the panel its
 * Type selects, and the text handlers write edits back into the list. GetBarcodeType stores the
 * chosen symbology in type, which txtText_KeyPress then uses to filter keystrokes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BarcodeLib;
using DockForms.Hepler;
using DrawToolLib;
using Tools;
namespace DockForms.symeDexAttribute
{
    public partial class symeDexBarcodeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="norviTraProperty"></param>
        public symeDexBarcodeForm(NorviTraProperty norviTraProperty)
        {
            //设置语言匹配当前语言
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(MultiLingual.Default._DefaultLanguage);
            
            // The UI culture is set first because ComponentResourceManager.ApplyResources inside
            // InitializeComponent looks up the localized texts and combo items for the current UI
            // culture.
            InitializeComponent();
            NorviTraProperty = norviTraProperty;
            // The order left, middle, right matches Displaposition values 1, 2 and 3, since the
            // setter highlights listbut[value - 1].
            listbut = new List<Button> { btnLeft, btnMiddle, btnRight };

            // These handlers come from NorviTraProperty and are attached in code because the
            // designer only wires this form's own methods.
            cmbDataLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NorviTraProperty.NoInputAllowed_KeyPress);
            cmbBarcodeType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NorviTraProperty.NoInputAllowed_KeyPress);
            cmbDataSources.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NorviTraProperty.NoInputAllowed_KeyPress);
            txtY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NorviTraProperty.OnlyNumbers_KeyPress);
            txtX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NorviTraProperty.OnlyNumbers_KeyPress);
            // The designer wires only Validated for cmbBarcodeType, so this adds the TextChanged
            // path that reports the "Type" tag and updates the type field.
            cmbBarcodeType.TextChanged += BarcodeFont_TextChanged;

            //设置自动滚动
            flowLayoutPanel2.AutoScroll = false;
            // AutoScroll is turned off while both scroll maxima are zeroed and then turned back
            // on, so the panel recomputes its scroll ranges from that zero state.
            flowLayoutPanel2.HorizontalScroll.Maximum = 0;
            flowLayoutPanel2.VerticalScroll.Maximum = 0;
            flowLayoutPanel2.AutoScroll = true;

            //设置自动滚动
            flowLayoutPanel1.AutoScroll = false;
            flowLayoutPanel1.HorizontalScroll.Maximum = 0;
            flowLayoutPanel1.VerticalScroll.Maximum = 0;
            flowLayoutPanel1.AutoScroll = true;
        }
        /// <summary>
        /// Holds the alignment chosen with the three buttons, 1 to 3. Assigning it restyles the
        /// buttons but sends nothing, which SetFontStyle does separately.
        /// </summary>
        private int Displaposition
        {
            get { return displaposition; }
            set
            {
                displaposition = value;
                for (int i = 0; i < listbut.Count; i++)
                {
                    // Only the font colour marks the selected button, because back colour and
                    // border are set the same in both branches. A value outside 1 to 3 leaves
                    // every button unselected.
                    if (i == displaposition - 1)
                    {
                        listbut[i].BackColor = NorviTraProperty.btnBackColor;  //选中颜色
                        listbut[i].ForeColor = NorviTraProperty.btnSelectedForeColor;  //字体颜色
                        listbut[i].FlatAppearance.BorderSize = 1;       //边框
                    }
                    else
                    {
                        listbut[i].BackColor = NorviTraProperty.btnBackColor;      //选中颜色
                        listbut[i].ForeColor = NorviTraProperty.btnForeColor;  //字体颜色
                        listbut[i].FlatAppearance.BorderSize = 1;           //边框
                    }
                }
            }
        }
        #region Set Proper
        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="dgb"></param>
        /// <param name="graphicsList"></param>
        public void SetProperty(DrawGeneralBarcode dgb, GraphicsList graphicsList)
        {
            // Index 0 selects the first data source. Id is kept for CmbColName_DropDown, and
            // graphicsList is handed to the shared NorviTraProperty helper.
            Index = 0;
            Id = dgb.ID;
            NorviTraProperty.graphicsList = graphicsList;
            Displaposition = dgb.DisplaPosition;
            // Text here is the Label field that hides Form.Text, so this sets the heading label
            // and not the window caption.
            Text.Text = dgb.Name;
            textFont.Text = dgb.Font.Name + ", " + dgb.Font.Size.ToString() + "pt, " + dgb.Font.Style.ToString();
            font = dgb.Font;
            // Rectangle_TextChanged is detached while X and Y are written, so assigning them does
            // not push a rectangle built from the old Y, width and height.
            txtX.TextChanged -= Rectangle_TextChanged;
            txtX.Text = dgb.Rectangle.X.ToString();
            txtX.TextChanged += Rectangle_TextChanged;
            txtY.TextChanged -= Rectangle_TextChanged;
            txtY.Text = dgb.Rectangle.Y.ToString();
            txtY.TextChanged += Rectangle_TextChanged;
            // txtLong and txtWide have no TextChanged handler, so unlike X and Y they can be
            // written without unhooking. Height goes to txtLong and Width to txtWide.
            txtLong.Text = dgb.Rectangle.Height.ToString();
            txtWide.Text = dgb.Rectangle.Width.ToString();
            // Assigning the text raises TextChanged, so BarcodeFont_TextChanged runs, type is set
            // through GetBarcodeType and "Type" is sent back through delegat.
            cmbBarcodeType.Text = dgb.Type.ToString();
            // Convert.ToInt32 turns the bool into 0 or 1, which is the combo index. The change
            // raises TextChanged and reports "Chkgenerate" back.
            cmbDataLocation.SelectedIndex = Convert.ToInt32(dgb.Chkgenerate);
            // Angles are stored in degrees and the combo lists them in 90-degree steps. For
            // example 270 / 90 = 3 selects the fourth item, and the SelectedIndexChanged handler
            // reports 3 * 90 = 270 back.
            cmbRotationAngle.SelectedIndex = dgb.AngleRound / 90;
            // updnZoom only accepts 2 to 50, so a stored zoom outside that range makes
            // NumericUpDown throw an ArgumentOutOfRangeException.
            updnZoom.Value = dgb.Zoom;
            // DataSourceList is assigned only here, so every data-source handler needs this
            // overload to have run first.
            DataSourceList = dgb.DataSourceList;
            DataSourceListRefresh();
            this.txtText.Focus();
        }
        /// <summary>
        /// 设置条码属性
        /// </summary>
        /// <param name="dgb"></param>
        public void SetProperty(DrawGeneralBarcode dgb)
        {
            // A lighter refresh of the style fields only. Name, size, data sources, Index, Id and
            // graphicsList are left as the first overload set them.
            Displaposition = dgb.DisplaPosition;
            textFont.Text = dgb.Font.Name + ", " + dgb.Font.Size.ToString() + "pt, " + dgb.Font.Style.ToString();
            font = dgb.Font;
            txtX.TextChanged -= Rectangle_TextChanged;
            txtX.Text = dgb.Rectangle.X.ToString();
            txtX.TextChanged += Rectangle_TextChanged;
            txtY.TextChanged -= Rectangle_TextChanged;
            txtY.Text = dgb.Rectangle.Y.ToString();
            txtY.TextChanged += Rectangle_TextChanged;
            cmbBarcodeType.Text = dgb.Type.ToString();
            cmbDataLocation.SelectedIndex = Convert.ToInt32(dgb.Chkgenerate);
            cmbRotationAngle.SelectedIndex = dgb.AngleRound / 90;
            updnZoom.Value = dgb.Zoom;
        }
        private void BarcodeFont_TextChanged(object sender, EventArgs e)
        {
            // All three combos share this handler, and their Tag selects which property key is
            // sent.
            ComboBox control = (ComboBox)sender;
            string tag = (string)control.Tag;
            object Attribute = null;
            switch (tag)
            {
                case "Chkgenerate":
                    // SelectedIndex 0 gives false and 1 gives true. -1, when nothing is selected,
                    // also converts to true because any non-zero value does.
                    Attribute = Convert.ToBoolean(control.SelectedIndex);
                    NorviTraProperty.delegat(tag, Attribute);
                    break;
                case "Type":
                    // Reads cmbBarcodeType.Text directly, not the sender's text. GetBarcodeType
                    // also stores the result in type as a side effect.
                    Attribute = GetBarcodeType(cmbBarcodeType.Text);
                    NorviTraProperty.delegat(tag, Attribute);
                    break;
                case "AngleRound":
                    Attribute = control.SelectedIndex * 90;
                    NorviTraProperty.delegat(tag, Attribute);
                    break;
                default:
                    break;
            }
        }
        private TYPE GetBarcodeType(string text)
        {
            // CODE128 is the fallback value, so an unknown name still returns a usable type after
            // the message box.
            type = TYPE.CODE128;
            // Spaces are removed before matching, so "CODE 128" and "CODE128" both select CODE128.
            // The cases are case-sensitive, so "code128" goes to the default branch.
            switch (text.Replace(" ",""))
            {
                case "UPCA":
                    type = TYPE.UPCA;
                    break;
                case "UPCE":
                    type = TYPE.UPCE;
                    break;
                case "UPC_SUPPLEMENTAL_2DIGIT":
                    type = TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                    break;
                case "UPC_SUPPLEMENTAL_5DIGIT":
                    type = TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                    break;
                case "EAN13":
                    type = TYPE.EAN13;
                    break;
                case "JAN13":
                    type = TYPE.JAN13;
                    break;
                case "EAN8":
                    type = TYPE.EAN8;
                    break;
                case "ITF14":
                    type = TYPE.ITF14;
                    break;
                case "Codabar":
                    type = TYPE.Codabar;
                    break;
                case "PostNet":
                    type = TYPE.PostNet;
                    break;
                case "BOOKLAND":
                    type = TYPE.BOOKLAND;
                    break;
                case "CODE11":
                    type = TYPE.CODE11;
                    break;
                case "CODE39":
                    type = TYPE.CODE39;
                    break;
                case "CODE39Extended":
                    type = TYPE.CODE39Extended;
                    break;
                case "CODE39_Mod43":
                    type = TYPE.CODE39_Mod43;
                    break;
                case "CODE93":
                    type = TYPE.CODE93;
                    break;
                case "LOGMARS":
                    type = TYPE.LOGMARS;
                    break;
                case "MSI_Mod10":
                    type = TYPE.MSI_Mod10;
                    break;
                case "Interleaved2of5":
                    type = TYPE.Interleaved2of5;
                    break;
                case "Standard2of5":
                    type = TYPE.Standard2of5;
                    break;
                case "CODE128":
                    type = TYPE.CODE128;
                    break;
                case "CODE128A":
                    type = TYPE.CODE128A;
                    break;
                case "CODE128B":
                    type = TYPE.CODE128B;
                    break;
                case "CODE128C":
                    type = TYPE.CODE128C;
                    break;
                case "TELEPEN":
                    type = TYPE.TELEPEN;
                    break;
                case "FIM":
                    type = TYPE.FIM;
                    break;
                case "PHARMACODE":
                    type = TYPE.PHARMACODE;
                    break;
                case "GS1_128":
                    type = TYPE.GS1_128;
                    break;
                default:
                    // Also shown for an empty combo text, and type stays CODE128.
                    MessageBox.Show("Please specify the encoding type.");
                    break;
            }
            return type;
        }
        #endregion

        #region Control Event
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Used on combos whose text must come only from the list, since marking every key
            // handled blocks all typing.
            e.Handled = true;
        }
        private void btnLeft_Click(object sender, EventArgs e)
        {
            Displaposition = 1;
            // Each alignment button first updates the highlight through the setter, then sends the
            // same value under its Tag "DisplaPosition".
            SetFontStyle(sender);
        }
        private void btnMiddle_Click(object sender, EventArgs e)
        {
            Displaposition = 2;
            SetFontStyle(sender);
        }
        private void btnRight_Click(object sender, EventArgs e)
        {
            Displaposition = 3;
            SetFontStyle(sender);
        }
        /// <summary>
        /// 设置字体格式
        /// </summary>
        /// <param name="sender"></param>
        private void SetFontStyle(object sender)
        {
            Control button = (Control)sender;
            // All three buttons share the Tag "DisplaPosition", so only the number 1, 2 or 3 tells
            // the receiver which one was pressed.
            NorviTraProperty.delegat((string)button.Tag, Displaposition);
        }

        /// <summary>
        /// Backspace, (char)8, always passes. Every other key is refused unless the branch for the
        /// current type accepts it. type is whatever GetBarcodeType last returned.
        /// </summary>
        private void txtText_KeyPress(object sender, KeyPressEventArgs e)
        { if (e.KeyChar != (char)8)
            {
                e.Handled = true;
                switch (type)
                {
                    case TYPE.Codabar:
                        // Each key is tested alone, so the anchored patterns match one digit or
                        // one letter. dashPlusOrQuote adds '-', '+' and '"'.
                        e.Handled = !(digitsOnly.IsMatch(e.KeyChar.ToString()) || lettersOnly.IsMatch(e.KeyChar.ToString()) || dashPlusOrQuote.IsMatch(e.KeyChar.ToString()));
                        break;
                    case TYPE.CODE11:
                        // Digits plus '-' and '"' (dashOrQuote).
                        e.Handled = !(digitsOnly.IsMatch(e.KeyChar.ToString()) || dashOrQuote.IsMatch(e.KeyChar.ToString()));
                        break;
                    case TYPE.CODE39:
                        // CODE39, CODE39_Mod43 and LOGMARS take only digits, '-', '+' and '"'.
                        // Letters are refused even though the sample values in
                        // cmbBarcodeType_Validated are all digits.
                        e.Handled = !(digitsOnly.IsMatch(e.KeyChar.ToString()) || dashPlusOrQuote.IsMatch(e.KeyChar.ToString()));
                        break;
                    case TYPE.CODE39Extended:
                        // cjkOnly is tested on one character. For these types only CJK ideographs
                        // U+4E00 to U+9FA5 are refused, and every other key is let through.
                        e.Handled = cjkOnly.IsMatch(e.KeyChar.ToString());
                        break;
                    case TYPE.CODE39_Mod43:
                        e.Handled = !(digitsOnly.IsMatch(e.KeyChar.ToString()) || dashPlusOrQuote.IsMatch(e.KeyChar.ToString()));
                        break;
                    case TYPE.CODE93:
                        e.Handled = cjkOnly.IsMatch(e.KeyChar.ToString());
                        break;
                    case TYPE.LOGMARS:
                        e.Handled = !(digitsOnly.IsMatch(e.KeyChar.ToString()) || dashPlusOrQuote.IsMatch(e.KeyChar.ToString()));
                        break;
                    case TYPE.CODE128:
                        e.Handled = cjkOnly.IsMatch(e.KeyChar.ToString());
                        break;
                    case TYPE.CODE128A:
                        // CODE128A refuses CJK ideographs and ASCII letters and passes every other
                        // key, including digits and punctuation.
                        e.Handled = (cjkOnly.IsMatch(e.KeyChar.ToString()) || lettersOnly.IsMatch(e.KeyChar.ToString()));
                        break;
                    case TYPE.CODE128B:
                        e.Handled = cjkOnly.IsMatch(e.KeyChar.ToString());
                        break;
                    case TYPE.TELEPEN:
                        e.Handled = cjkOnly.IsMatch(e.KeyChar.ToString());
                        break;
                    case TYPE.FIM:
                        // FIM accepts one ASCII letter per key and nothing else.
                        e.Handled = !(lettersOnly.IsMatch(e.KeyChar.ToString()));
                        break;
                    default:
                        // Types without their own case, such as UPCA, EAN13, ITF14, PostNet and
                        // the 2of5 types, accept digits only.
                        e.Handled = !(digitsOnly.IsMatch(e.KeyChar.ToString()));
                        break;
                }
            }
        }
        private void NumericUpDown_Changed(object sender, EventArgs e)
        {
            // Zoom changes go through Control_Changed with the kind "NumericUpDown" instead of
            // delegat, so the helper reads the value from the sender.
            NorviTraProperty.Control_Changed(sender, "NumericUpDown");
        }
        /// <summary>
        /// Runs after focus leaves the type combo. Each type puts a sample value into txtText, and
        /// that raises txtText_TextChanged, which writes the sample into the selected data source.
        /// </summary>
        private void cmbBarcodeType_Validated(object sender, EventArgs e)
        {
            string txt = "";
            switch (cmbBarcodeType.Text.Replace(" ", ""))
            {
                case "UPCA":
                    txt = "614141999996";
                    break;
                case "UPCE":
                    txt = "04029311";
                    break;
                case "UPC_SUPPLEMENTAL_2DIGIT":
                    txt = "55";
                    break;
                case "UPC_SUPPLEMENTAL_5DIGIT":
                    txt = "12345";
                    break;
                case "EAN13":
                    txt = "2112345678917";
                    break;
                case "JAN13":
                    txt = "4912345678911";
                    break;
                case "EAN8":
                    txt = "21234569";
                    break;
                case "ITF14":
                    txt = "10614141999993";
                    break;
                case "Codabar":
                    txt = "A12345678A";
                    break;
                case "PostNet":
                    txt = "12345";
                    break;
                case "BOOKLAND":
                    txt = "9781234567897";
                    break;
                case "CODE11":
                    txt = "12345678";
                    break;
                case "CODE39":
                    txt = "12345678";
                    break;
                case "CODE39Extended":
                    txt = "978012345";
                    break;
                case "CODE39_Mod43":
                    txt = "978012345";
                    break;
                case "CODE93":
                    txt = "12345678";
                    break;
                case "MSI_Mod10":
                    txt = "012345678910";
                    break;
                case "Interleaved2of5":
                    txt = "012345678910";
                    break;
                case "Standard2of5":
                    txt = "012345678910";
                    break;
                case "CODE128":
                    txt = "12345678910";
                    break;
                case "CODE128A":
                    txt = "012345678910";
                    break;
                case "CODE128B":
                    txt = "012345678910";
                    break;
                case "CODE128C":
                    txt = "012345678910";
                    break;
                case "TELEPEN":
                    txt = "12345678";
                    break;
                case "FIM":
                    txt = "A";
                    break;
                case "PHARMACODE":
                    txt = "123";
                    break;
                case "LOGMARS":
                    txt = "12345678";
                    break;
                case "GS1_128":
                    txt = "00000123000017";
                    // GS1_128 also sends a zoom of 2, but updnZoom is not updated, so the spinner
                    // can differ from what was sent.
                    NorviTraProperty.delegat("Zoom", 2);
                    break;
                default:
                    break;
            }
            // Types with no case leave txt empty, so the data text is cleared.
            txtText.Text = txt;
        }
        #endregion

        #region 数据源
        private void cmbDataSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All four panels are hidden first so that exactly one is shown for indexes 0 to 3.
            // Any other index leaves none visible.
            panelPlainText.Visible = false;
            panelSelfIncreasingData.Visible = false;
            panelDatabaseData.Visible = false;
            panelElement.Visible = false;
            switch (cmbDataSources.SelectedIndex)
            {
                case 0:
                    panelPlainText.Visible = true;
                    break;
                case 1:
                    panelDatabaseData.Visible = true;
                    break;
                case 2:
                    panelSelfIncreasingData.Visible = true;
                    CmbSequenceType.SelectedIndex = 0;
                    // IsSetSerialization is false while the three boxes are filled, so
                    // Serialization_TextChanged does not push half-filled values. An entry without
                    // "AddedValue" or "Quantity" throws on lookup, and the catch blanks all three
                    // boxes.
                    try
                    {
                        IsSetSerialization = false;
                        txtInitialValue.Text = DataSourceList[Index == -1 ? 0 : Index]["FirstValue"];
                        txtRecursiveVariable.Text = DataSourceList[Index == -1 ? 0 : Index]["AddedValue"];
                        txtQuantity.Text = DataSourceList[Index == -1 ? 0 : Index]["Quantity"];
                    }
                    catch
                    {
                        txtInitialValue.Text = txtRecursiveVariable.Text = txtQuantity.Text = "";
                    }
                    IsSetSerialization = true;
                    break;
                case 3:
                    panelElement.Visible = true;
                    break;
                default:
                    break;
            }
        }
        private void ADataSource(string FirstValue, int index)
        {
            // Builds one row: a full-width, 29-pixel-high button whose Tag is its list position,
            // with add, delete, move-up and move-down buttons 25 by 25 inside it at x 90, 120, 150
            // and 180.
            Button button = new Button
            {
                FlatAppearance = { BorderSize = 0, MouseDownBackColor = Color.FromArgb(229, 234, 244), MouseOverBackColor = Color.FromArgb(200, 218, 236) },
                FlatStyle = FlatStyle.Flat,
                Location = new Point(0, 0),
                Margin = new Padding(0),
                Name = "button",
                Size = new Size(flowLayoutPanel2.Size.Width, 29),
                TabIndex = 2,
                Tag = index,
                Text = FirstValue.Length > 8 ? FirstValue.Substring(0, 5) + "..." : FirstValue,
                TextAlign = ContentAlignment.MiddleLeft,
                UseVisualStyleBackColor = true
            };
            button.Click += BtnChecked_Click;
            // The add button carries no Tag because BtnAddData_Click never reads its sender.
            Button addButton = new Button
            {
                BackgroundImageLayout = ImageLayout.Center,
                FlatAppearance = { BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                Image = global::DockForms.Properties.Resources.NorviTra_AddButton,
                Location = new Point(90, 2),
                Name = "Add",
                Size = new Size(25, 25),
                TabIndex = 3,
                Text = "",
                UseVisualStyleBackColor = true
            };
            addButton.Click += BtnAddData_Click;
            button.Controls.Add(addButton);
            Button deleteButton = new Button
            {
                BackgroundImageLayout = ImageLayout.Center,
                FlatAppearance = { BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                Image = global::DockForms.Properties.Resources.NorviTra_DeleteButton,
                Location = new Point(120, 2),
                Name = "Delete",
                Size = new Size(25, 25),
                TabIndex = 3,
                Text = "",
                Tag = index,
                UseVisualStyleBackColor = true
            };
            deleteButton.Click += BtnDelete_Click;
            button.Controls.Add(deleteButton);
            Button moveUpButton = new Button
            {
                BackgroundImageLayout = ImageLayout.Center,
                FlatAppearance = { BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                Image = global::DockForms.Properties.Resources.NorviTra_MoveUpButton,
                Location = new Point(150, 2),
                Name = "MoveUp",
                Size = new Size(25, 25),
                TabIndex = 3,
                Text = "",
                Tag = index,
                UseVisualStyleBackColor = true
            };
            moveUpButton.Click += BtnMoveUp_Click;
            button.Controls.Add(moveUpButton);
            Button moveDownButton = new Button
            {
                BackgroundImageLayout = ImageLayout.Center,
                FlatAppearance = { BorderSize = 0 },
                FlatStyle = FlatStyle.Flat,
                Image = global::DockForms.Properties.Resources.NorviTra_BackButton,
                Location = new Point(180, 2),
                Name = "back",
                Size = new Size(25, 25),
                TabIndex = 3,
                Text = "",
                Tag = index,
                UseVisualStyleBackColor = true
            };
            moveDownButton.Click += BtnMoveDown_Click;
            button.Controls.Add(moveDownButton);
            flowLayoutPanel2.Controls.Add(button);
        }
        private void BtnAddData_Click(object sender, EventArgs e)
        {
            // A new entry is a plain-text source, type "0", whose first value is the old count as
            // text. With 2 entries the new one gets "2" and Index becomes 2.
            Dictionary<string, string> entry = new Dictionary<string, string>();
            entry.Add("Type", "0");
            entry.Add("FirstValue", DataSourceList.Count.ToString());
            DataSourceList.Add(entry);
            Index = DataSourceList.Count - 1;
            DataSourceListRefresh();
            // Focus moves to the heading label.
            Text.Focus();
        }
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            int index = (int)((Button)sender).Tag;
            DataSourceList.RemoveAt(index);
            // Deleting the selected entry selects the last one, or -1 if the list is now empty.
            // Deleting an earlier entry shifts the selection down. With 3 entries, Index 2 and row
            // 0 deleted, Index becomes 1.
            if (index == Index)
            {
                Index = DataSourceList.Count - 1;
            }
            else if (index < Index)
            {
                Index--;
            }
            DataSourceListRefresh();

        }
        /// <summary>
        /// The move buttons are visible only on the selected row (see BackGroundRefresh), so the
        /// clicked index equals Index. Decrementing Index keeps the selection on the entry that
        /// moved.
        /// </summary>
        private void BtnMoveUp_Click(object sender, EventArgs e)
        {
            int index = (int)((Button)sender).Tag;
            if (index > 0)
            {
                Dictionary<string, string> previous = DataSourceList[index - 1];
                DataSourceList[index - 1] = DataSourceList[index];
                DataSourceList[index] = previous;
                Index--;
                DataSourceListRefresh();
            }
        }
        private void BtnMoveDown_Click(object sender, EventArgs e)
        {
            int index = (int)((Button)sender).Tag;
            // The last row cannot move down. Otherwise the entry swaps with the next one and Index
            // follows it.
            if (index < DataSourceList.Count - 1)
            {
                Dictionary<string, string> next = DataSourceList[index + 1];
                DataSourceList[index + 1] = DataSourceList[index];
                DataSourceList[index] = next;
                Index++;
                DataSourceListRefresh();
            }
        }
        private void BtnChecked_Click(object sender, EventArgs e)
        {
            // Selects the clicked row by its Tag position, then re-highlights it and loads its
            // values into the editor.
            Index = (int)((Button)sender).Tag;
            BackGroundRefresh();
        }
        private void DataSourceListRefresh()
        {
            // With two or more entries the rows are rebuilt from scratch, so every Tag matches the
            // current position after a delete or move. The standalone add button is hidden because
            // each row has its own.
            if (DataSourceList.Count > 1)
            {
                while (flowLayoutPanel2.Controls.Count > 0)
                    flowLayoutPanel2.Controls.RemoveAt(0);
                flowLayoutPanel2.Visible = true;
                BtnAddData.Visible = false;
                for (int i = 0; i < DataSourceList.Count; i++)
                {
                    ADataSource(DataSourceList[i]["FirstValue"], i);
                }
            }
            else
            {
                flowLayoutPanel2.Visible = false;
                BtnAddData.Visible = true;
            }
            BackGroundRefresh();
            // The whole list is sent under flowLayoutPanel2's Tag "DataSourceList" after every
            // rebuild.
            NorviTraProperty.delegat(flowLayoutPanel2.Tag.ToString(), DataSourceList);
        }
        private void BackGroundRefresh()
        {
            if (DataSourceList.Count == 1)
            {
                // With one entry there are no row buttons, so only the source type is applied.
                cmbDataSources.SelectedIndex = int.Parse(DataSourceList[0]["Type"]);
            }
            else
            {
                for (int i = 0; i < DataSourceList.Count; i++)
                {
                    if (i == Index)
                    {
                        (flowLayoutPanel2.Controls)[i].BackColor = Color.FromArgb(214, 214, 214);
                        // Setting SelectedIndex raises cmbDataSources_SelectedIndexChanged when
                        // the value changes, which shows the matching panel.
                        cmbDataSources.SelectedIndex = int.Parse(DataSourceList[i]["Type"]);
                        for (int j = 0; j < flowLayoutPanel2.Controls[i].Controls.Count; j++)
                        {
                            (flowLayoutPanel2.Controls)[i].Controls[j].Visible = true;
                        }
                    }
                    else
                    {
                        (flowLayoutPanel2.Controls)[i].BackColor = Color.White;
                        for (int j = 0; j < (flowLayoutPanel2.Controls)[i].Controls.Count; j++)
                        {
                            (flowLayoutPanel2.Controls)[i].Controls[j].Visible = false;
                        }
                    }
                }
            }
            // Loads the selected entry into the visible panel. The database source, case 1, has
            // nothing to load.
            switch (cmbDataSources.SelectedIndex)
            {
                case 0:
                    txtText.Text = DataSourceList[Index == -1 ? 0 : Index]["FirstValue"];
                    break;
                case 1:
                    break;
                case 2:
                    IsSetSerialization = false;
                    CmbSequenceType.SelectedIndex = 0;
                    txtInitialValue.Text = DataSourceList[Index == -1 ? 0 : Index]["FirstValue"];
                    txtRecursiveVariable.Text = DataSourceList[Index == -1 ? 0 : Index]["AddedValue"];
                    txtQuantity.Text = DataSourceList[Index == -1 ? 0 : Index]["Quantity"];
                    IsSetSerialization = true;
                    break;
                case 3:
                    // The element name is looked up by the entry's "ID" and shown with two spaces
                    // before its first value.
                    CmbColName.Text = NorviTraProperty.GetElementName(DataSourceList[Index == -1 ? 0 : Index]["ID"]) + "  " + DataSourceList[Index == -1 ? 0 : Index]["FirstValue"];
                    break;
                default:
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 选择字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFont_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current barcode font, and SetFont receives the button so
            // it can update its caption.
            NorviTraProperty.SetFont(sender, this.fntDlg, this.font);
        }
        /// <summary>
        /// 设置矩形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rectangle_TextChanged(object sender, EventArgs e)
        {
            // Only txtX and txtY raise this, but all four boxes are passed so the helper gets the
            // full rectangle.
            NorviTraProperty.SetRectangle(sender, txtX.Text, txtY.Text, txtWide.Text, txtLong.Text);
        }
        /// <summary>
        /// 设置普通数据方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtText_TextChanged(object sender, EventArgs e)
        {
            // For EAN13 and JAN13, text is stored only at 12 or 13 characters, so partial input
            // such as "21123" is not written. The match uses the combo text exactly, without
            // removing spaces.
            switch (cmbBarcodeType.Text)
            {
                case "EAN13":
                    if (((Control)sender).Text.Length >= 12 && ((Control)sender).Text.Length <= 13)
                        break;
                    return;
                case "JAN13":
                    if (((Control)sender).Text.Length >= 12 && ((Control)sender).Text.Length <= 13)
                        break;
                    return;
                default:
                    break;
            }
            // SetOrdinary receives the list by ref and the selected Index, so the text goes into
            // that entry.
            NorviTraProperty.SetOrdinary(((Control)sender).Text, Index, ref DataSourceList);
            if (flowLayoutPanel2.Controls.Count > 0)
            {
                // The row caption is shortened by the same rule as in ADataSource. The check is
                // skipped when there are no rows, which is the case with a single entry.
                flowLayoutPanel2.Controls[Index == -1 ? 0 : Index].Text = txtText.Text.Length > 8 ? txtText.Text.Substring(0, 5) + "..." : txtText.Text;
            }
        }
        /// <summary>
        /// 设置当前连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCurConn_Click(object sender, EventArgs e)
        {
            NorviTraProperty.DatabaseDialog();
        }
        /// <summary>
        /// 选择数据库中的数据点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertDatabase_Click(object sender, EventArgs e)
        {
            // SetDatabase receives the list by ref and the selected Index.
            NorviTraProperty.SetDatabase(Index, ref DataSourceList);
        }
        /// <summary>
        /// 序列化数据监听事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Serialization_TextChanged(object sender, EventArgs e)
        {
            // False while code fills the three boxes, so only user edits reach SetSerialization.
            if (IsSetSerialization)
            {
                // The row caption is refreshed only when SetSerialization returns true, using the
                // entry's updated "FirstValue".
                if (NorviTraProperty.SetSerialization(txtInitialValue.Text, txtRecursiveVariable.Text, txtQuantity.Text, Index, ref DataSourceList))
                {
                    if (flowLayoutPanel2.Controls.Count > 0)
                    {
                        string s = DataSourceList[Index == -1 ? 0 : Index]["FirstValue"];
                        flowLayoutPanel2.Controls[Index == -1 ? 0 : Index].Text = s.Length > 8 ? s.Substring(0, 5) + "..." : s;
                    }
                }

            }
        }
        /// <summary>
        /// 制定数据加载到列名下拉中的数据点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbColName_DropDown(object sender, EventArgs e)
        {
            // Items are rebuilt on each drop-down. ElementValues is filled in the same call,
            // position by position with the items, for use in CmbColName_SelectedIndexChanged.
            CmbColName.Items.Clear();
            CmbColName.Items.AddRange(NorviTraProperty.GetElement(Id, out ElementValues));
        }
        private void CmbColName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on ElementValues from the last drop-down, with the same order as the combo
            // items.
            NorviTraProperty.SetElement(ref DataSourceList, ElementValues[CmbColName.SelectedIndex], Index);
        }
        /// <summary>
        /// Position of the selected data source. -1 is read as 0 by every lookup, and SetProperty
        /// starts it at 0.
        /// </summary>
        private int Index = -1;
        /// <summary>
        /// digitsOnly matches an all-digit string and lettersOnly letters only. dashOrQuote matches
        /// any '-' or '"', dashPlusOrQuote any '-', '+' or '"', and cjkOnly only CJK ideographs
        /// U+4E00 to U+9FA5.
        /// </summary>
        Regex digitsOnly = new Regex("^[0-9]*$");
        Regex lettersOnly = new Regex(@"^[A-Za-z]+$");
        Regex dashOrQuote = new Regex("[-\"]+");
        Regex dashPlusOrQuote = new Regex("[-+\"]+");
        Regex cjkOnly = new Regex(@"^[\u4e00-\u9fa5]{0,}$");
        /// <summary>
        /// Turned off while code writes the serialization boxes, so their TextChanged handler does
        /// nothing during that time.
        /// </summary>
        bool IsSetSerialization = true;
        #region Property
        /// <summary>
        /// The barcode's current font, passed to the font dialog as its starting value.
        /// </summary>
        private Font font;
        private int displaposition;
        private List<Button> listbut;
        private NorviTraProperty NorviTraProperty;
        private List<Dictionary<string, string>> DataSourceList;
        private int Id;
        /// <summary>
        /// Set only by GetBarcodeType and read by txtText_KeyPress to choose which keys are
        /// accepted.
        /// </summary>
        private TYPE type;
        /// <summary>
        /// Filled by the drop-down's GetElement call, one array per combo item.
        /// </summary>
        private List<string[]> ElementValues;
        #endregion
    }
}

/*
 * Lets the user edit a copy of a label page layout (label size, unit, rows, columns, spacing and
 * margins), attach an optional background picture, and see a scaled preview of the sheet drawn as
 * dashed rectangles. Each constructor fills LabelPage, and Load copies its unit and size into the
 * controls. Edits flow back into LabelPage through the Validated and ValueChanged handlers, and
 * each of them redraws the preview with changPanelSample. Switching the unit converts every stored
 * length between millimetres and inches. Save sets an OK DialogResult only when the size and
 * counts pass the minimum checks; the caller then reads LabelPage, pageImage, FileName and
 * _LabelName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using FormBase;

namespace DrawToolLib
{
    public partial class NorviTraPageDialog : FormBase.FormBase
    {

        /// <summary>
        /// Edits a clone of the draw area's page setting, so the draw area's own setting is not
        /// changed by this dialog. The UI culture is set before InitializeComponent so the resource
        /// manager loads the captions for the configured language.
        /// </summary>
        public NorviTraPageDialog(DrawArea drawArea, string fileName)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(MultiLingual.Default._DefaultLanguage);
            InitializeComponent();
            CurrentPictureArea = drawArea.PictureArea;
            // Captures the designer's text of the name box as its placeholder before anything
            // overwrites it.
            _LabelNameDefaultValue = LabelName.Text;
            FileName = System.IO.Path.GetFileNameWithoutExtension(fileName);
            LabelPage = drawArea.pictureArea.PageSetting.Clone();
            // NudRows has a Minimum of 1 and throws on a lower Value, so a stored 0 is shown and
            // kept as 1.
            NudRows.Value = LabelPage.Rows = LabelPage.Rows > 0 ? LabelPage.Rows : 1;
            // Same clamp as for rows, since NudColumns also has a Minimum of 1.
            NudColumns.Value = LabelPage.Columns = LabelPage.Columns > 0 ? LabelPage.Columns : 1;
            NudRowSpacing.Value = LabelPage.RowSpacing;
            NudColumnSpacing.Value = LabelPage.ColumnSpacing;
            NudLeftMargin.Value = LabelPage.LeftMargin;
            NudRightMargin.Value = LabelPage.RightMargin;
            NudUpperMargin.Value = LabelPage.UpperMargin;
            NudLowerMargin.Value = LabelPage.LowerMargin;
        }

        /// <summary>
        /// Starts from a new LabelPage rather than a clone; inch units are chosen only when the
        /// language is "en". CurrentPictureArea is left unset on this path.
        /// </summary>
        public NorviTraPageDialog(Size canvasSize, string fileName)
        {
            InitializeComponent();
            _LabelNameDefaultValue = LabelName.Text;
            FileName = fileName;
            if (MultiLingual.Default._DefaultLanguage == "en")
                LabelPage = new PrinterManager.Model.LabelPage("Inch");
            else
                LabelPage = new PrinterManager.Model.LabelPage();
        }


        #region 请注意:所有的PageDialog对象与CurrentPictureArea是矛盾的,要么同步
        /// <summary>
        /// Size limits in millimetres; in inch mode the handlers divide them by inch, so width caps
        /// at 400 / 25.4 ≈ 15.748 in.
        /// </summary>
        private decimal MaximumWidth = 400;
        private decimal MaximumHeight = 1800;
        /// <summary>
        /// Millimetres per inch, used for limit conversion, unit switching and preview scaling.
        /// </summary>
        public decimal inch = 25.4M;
        private PictureArea CurrentPictureArea;
        public string FileName;
        public PrinterManager.Model.LabelPage LabelPage;
        public Image pageImage;
        public string _LabelName = string.Empty;
        private string _LabelNameDefaultValue = string.Empty;

        /// <summary>
        /// Setting the numeric boxes here raises ValueChanged when the value differs from the
        /// designer default of 11, which clamps the size and redraws the preview through
        /// onWidthChange and onHeightChange. The name box shows the file name in black, so the gray
        /// placeholder only returns after the box is emptied and loses focus.
        /// </summary>
        private void PageDialog_Load(object sender, EventArgs e)
        {
            LabelName.Text = FileName;
            LabelName.ForeColor = Color.Black;
            cmbUnit.Text = LabelPage.Unit;
            NudLabelWidth.Value = LabelPage.LabelWidth;
            NudLabelHeight.Value = LabelPage.LabelHeight;
            Title = MultiLingual.PublicLanguage._PageSettings;
            Text = MultiLingual.Default.CustomerCode;
        }

        /// <summary>
        /// Checks the values held in LabelPage, not the controls, so a box still being edited
        /// counts only once its handler has run. The 3 mm minimum appears as 0.118 in for inches
        /// (0.118 × 25.4 ≈ 2.997 mm). Setting DialogResult closes the modal dialog; on failure the
        /// message is shown and the dialog stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbUnit.Text == "Mm")
            {
                if (LabelPage.LabelWidth >= 3 && LabelPage.LabelHeight >= 3
                      && LabelPage.Rows >= 1 && LabelPage.Columns >= 1)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show(MultiLingual.PublicLanguage._PETCD);
            }
            else
            {
                if (LabelPage.LabelWidth >= 0.118M && LabelPage.LabelHeight >= 0.118M
                     && LabelPage.Rows >= 1 && LabelPage.Columns >= 1)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show(MultiLingual.PublicLanguage._PETCD);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Entering the box clears the placeholder so typing starts empty, and LabelName_Leave puts
        /// it back in gray if the box is left empty.
        /// </summary>
        private void LabelName_Enter(object sender, EventArgs e)
        {
            if (LabelName.Text == _LabelNameDefaultValue)
            {
                LabelName.Text = "";
                LabelName.ForeColor = Color.Black;
            }
        }
        private void LabelName_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(LabelName.Text))
            {
                LabelName.Text = _LabelNameDefaultValue;
                LabelName.ForeColor = Color.Gray;
            }
        }
        /// <summary>
        /// Keeps _LabelName in step with every change, including the placeholder text that
        /// LabelName_Leave writes back.
        /// </summary>
        private void LabelName_TextChanged(object sender, EventArgs e)
        {
            _LabelName = LabelName.Text;
        }
        /// <summary>
        /// Each key press is tested as one character. It must be a CJK ideograph from U+4E00 to
        /// U+9FA5, an ASCII letter or digit, or backspace. Any other key is marked handled, so it
        /// never reaches the box.
        /// </summary>
        private void LabelName_KeyPress(object sender, KeyPressEventArgs e)
        {
            var regex = new System.Text.RegularExpressions.Regex("^[一-龥a-zA-Z0-9\b]$");
            if (!regex.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after a box loses focus and validates, so LabelPage lags the display while a value
        /// is still being typed. The Tag picks which LabelPage field to write. Rows and columns are
        /// parsed from the text because those boxes have no decimal places. A Tag outside the list
        /// writes nothing but still redraws.
        /// </summary>
        private void Currency_Validated(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;
            switch (nud.Tag as string)
            {
                case "NudRows": LabelPage.Rows = int.Parse(nud.Text); break;
                case "NudRowSpacing": LabelPage.RowSpacing = nud.Value; break;
                case "NudColumns": LabelPage.Columns = int.Parse(nud.Text); break;
                case "NudColumnSpacing": LabelPage.ColumnSpacing = nud.Value; break;
                case "NudLeftMargin": LabelPage.LeftMargin = nud.Value; break;
                case "NudRightMargin": LabelPage.RightMargin = nud.Value; break;
                case "NudUpperMargin": LabelPage.UpperMargin = nud.Value; break;
                case "NudLowerMargin": LabelPage.LowerMargin = nud.Value; break;
            }
            changPanelSample();
        }
        #endregion
        //----------------------------------------------width------------------------------------
        private void onWidthChange(object sender, EventArgs e)
        {
            // Writing the clamped value back raises ValueChanged again, but that second pass finds
            // the value in range and writes the same number, so it stops. Example in inches: 20 in
            // is 508 mm, which is over 400, so the box and LabelWidth become 400 / 25.4.
            if (cmbUnit.Text == "Mm")
                LabelPage.LabelWidth = NudLabelWidth.Value = NudLabelWidth.Value > MaximumWidth ? MaximumWidth : NudLabelWidth.Value;
            else
                LabelPage.LabelWidth = NudLabelWidth.Value = (NudLabelWidth.Value * inch) > MaximumWidth ? MaximumWidth / inch : NudLabelWidth.Value;
            changPanelSample();
        }
        //----------------------------------------------height------------------------------------
        private void onHeightChange(object sender, EventArgs e)
        {
            // Same clamp as width, against the 1800 mm limit; this box has no Leave handler.
            if (cmbUnit.Text == "Mm")
            {
                LabelPage.LabelHeight = NudLabelHeight.Value = NudLabelHeight.Value > MaximumHeight ? MaximumHeight : NudLabelHeight.Value;
            }
            else
                LabelPage.LabelHeight = NudLabelHeight.Value = (NudLabelHeight.Value * inch) > MaximumHeight ? MaximumHeight / inch : NudLabelHeight.Value;
            changPanelSample();
        }

        /// <summary>
        /// Draws one dashed rectangle per label on a bitmap at 2 pixels per millimetre (50.8 per
        /// inch) and makes it the background of panelSample, centred inside panel3. Rows count
        /// labels across and use RowSpacing, while Columns count labels down and use ColumnSpacing.
        /// </summary>
        private void changPanelSample()
        {
            try
            {
                decimal CPX;
                if (cmbUnit.Text == "Mm")
                {
                    CPX = 2M;
                }
                else
                {
                    CPX = inch * 2;
                }
                // Total extent is both margins plus each label with its gap, minus the gap after
                // the last label. Example in mm: left 2, right 2, width 50, spacing 3 and two rows
                // give (2 + 2 + 53 × 2 − 3) × 2 = 214 px.
                int PSWidth = (int)((LabelPage.LeftMargin + LabelPage.RightMargin + (LabelPage.LabelWidth + LabelPage.RowSpacing) * LabelPage.Rows - LabelPage.RowSpacing) * CPX);
                int PSHeight = (int)((LabelPage.UpperMargin + LabelPage.LowerMargin + (LabelPage.LabelHeight + LabelPage.ColumnSpacing) * LabelPage.Columns - LabelPage.ColumnSpacing) * CPX);
                // A zero or negative size makes this throw, and the empty catch then leaves the
                // previous preview as it was.
                Bitmap tmpBitmap = new Bitmap(PSWidth, PSHeight, this.panelSample.CreateGraphics());
                Graphics gs = Graphics.FromImage(tmpBitmap);
                gs.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                for (int i = 1; i <= LabelPage.Columns; i++)
                {
                    for (int j = 1; j <= LabelPage.Rows; j++)
                    {
                        float tmpX = (float)((((LabelPage.LabelWidth + LabelPage.RowSpacing) * (j - 1) + LabelPage.LeftMargin) * CPX));
                        float tmpY = (float)((((LabelPage.LabelHeight + LabelPage.ColumnSpacing) * (i - 1) + LabelPage.UpperMargin) * CPX));
                        Pen pen = new Pen(Color.Red);
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        gs.DrawRectangle(pen, tmpX, tmpY, (float)(LabelPage.LabelWidth * CPX - 1), (float)(LabelPage.LabelHeight * CPX - 1));   //根据边距画虚线显示一张纸体,减去1 扯出背景的Rectangle边线 ，防止部分打印机那边打印有横线问题
                    }
                }
                // When the sheet does not fit inside panel3 with 50 px to spare, both sides shrink
                // by the smaller of the two ratios so the shape keeps its proportions. Only the
                // panel size changes, not the bitmap.
                if (panel3.Width - 50 < PSWidth || panel3.Height - 50 < PSHeight)
                {
                    double xScale = (panel3.Width - 50) * 1.0 / PSWidth;
                    double yScale = (panel3.Height - 50) * 1.0 / PSHeight;
                    double scale = xScale > yScale ? yScale : xScale;
                    PSWidth = (int)(PSWidth * scale);
                    PSHeight = (int)(PSHeight * scale);
                }
                panelSample.Size = new Size(PSWidth, PSHeight);
                int px = (panel3.Width - PSWidth) / 2;
                int py = (panel3.Height - PSHeight) / 2;
                panelSample.Location = new System.Drawing.Point(px, py);
                // Replaces any picture that the add-picture handlers placed in panelSample.
                panelSample.BackgroundImage = tmpBitmap;
                gs.Dispose();

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 单位切换
        /// </summary>
        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The test ignores case because Unit is stored in lower case at the end of this
            // handler.
            if (LabelPage.Unit.ToLower() != cmbUnit.Text.ToLower())
            {
                //设置当前对象注解
                if (cmbUnit.Text.ToLower() == "mm")
                {
                    // Note holds the factor to divide by. Going to millimetres it is 1/25.4, so 2
                    // in becomes 2 ÷ (1/25.4) = 50.8 mm; going to inches it is 25.4.
                    LabelPage.Note = 1 / inch;
                }
                else
                {
                    LabelPage.Note = inch;
                }
                //转换数值
                NudLabelWidth.Value = LabelPage.LabelWidth / LabelPage.Note;
                NudLabelHeight.Value = LabelPage.LabelHeight / LabelPage.Note;
                // Spacing and margins are converted straight into LabelPage and capped at 100 by
                // SwitchUnit.
                NudRowSpacing.Value = LabelPage.RowSpacing = SwitchUnit(LabelPage.RowSpacing);
                NudColumnSpacing.Value = LabelPage.ColumnSpacing = SwitchUnit(LabelPage.ColumnSpacing);
                NudLeftMargin.Value = LabelPage.LeftMargin = SwitchUnit(LabelPage.LeftMargin);
                NudRightMargin.Value = LabelPage.RightMargin = SwitchUnit(LabelPage.RightMargin);
                NudUpperMargin.Value = LabelPage.UpperMargin = SwitchUnit(LabelPage.UpperMargin);
                NudLowerMargin.Value = LabelPage.LowerMargin = SwitchUnit(LabelPage.LowerMargin);

                changPanelSample();
            }
            // Stored in lower case so the case-insensitive test above matches on the next switch.
            LabelPage.Unit = cmbUnit.Text.ToLower();
        }

        /// <summary>
        /// LabelPage.Note must already be set for the target unit. Example: a 5 in margin becomes
        /// 127 mm and is capped to 100.
        /// </summary>
        private decimal SwitchUnit(decimal value)
        {
            decimal result = value / LabelPage.Note;

            result = result <= 100 ? result : 100;

            return result;
        }

        private void NorviTraPageDialog_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a file picker; if it is cancelled, nothing changes.
        /// </summary>
        private void btnAddLocalPictures_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = MultiLingual.PublicLanguage._SelectPicture;
            openDialog.Filter = MultiLingual.PublicLanguage._AllSupportedImage;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The image is shown in both panels and kept in pageImage for the caller. A file
                    // that cannot be read as an image is ignored.
                    Image tmpImage = Image.FromFile(openDialog.FileName);
                    panelSample.BackgroundImage = panelImageSample.BackgroundImage = tmpImage;
                    pageImage = tmpImage;
                    setImageButton(false);
                }
                catch (Exception)
                {
                }
            }
        }

        private void btnAddCloudImage_Click(object sender, EventArgs e)
        {
            // The cloud picker opens only when CloudUserid is non-empty; otherwise a login message
            // is shown.
            if (PublicTool.HeplerClass.Post.CloudUserid != string.Empty)
            {
                using (PublicTool.Forms.CloudData frm = new PublicTool.Forms.CloudData(PublicTool.HeplerClass.Post.CloudUserid))
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.Currentlang = MultiLingual.Default._DefaultLanguage;
                    frm.FileType = 1;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // The file at the path returned by the cloud form is loaded and shown
                            // the same way as a local picture.
                            Image tmpImage = Image.FromFile(frm.ReturnFilePath);
                            panelSample.BackgroundImage = panelImageSample.BackgroundImage = tmpImage;
                            pageImage = tmpImage;
                            setImageButton(false);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(MultiLingual.PublicLanguage._PleaseLogIn);
            }
        }

        /// <summary>
        /// Switches between the two add buttons and the thumbnail with its delete button, so only
        /// one group is visible at a time.
        /// </summary>
        private void setImageButton(bool showAddButtons)
        {
            btnAddCloudImage.Visible = showAddButtons;
            btnAddLocalPictures.Visible = showAddButtons;

            panelImageSample.Visible = !showAddButtons;
            btnDeleteImage.Visible = !showAddButtons;
        }

        /// <summary>
        /// Clears the preview background and pageImage and shows the add buttons again;
        /// panelImageSample keeps its image but is hidden.
        /// </summary>
        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            panelSample.BackgroundImage = null;
            pageImage = null;
            setImageButton(true);
        }

        /// <summary>
        /// Closes the modal dialog with Cancel. LabelPage may already hold edits, so the caller
        /// decides whether to use it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Text colours for hover: white while the pointer is over a button, and gray-blue after it
        /// leaves.
        /// </summary>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            this.BtnCancel.ForeColor = Color.FromArgb(83, 93, 108);
        }

        private void btnSave_MouseLeave(object sender, EventArgs e)
        {
            this.BtnSave.ForeColor = Color.FromArgb(83, 93, 108);
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            this.BtnCancel.ForeColor = Color.White;
        }

        private void btnSave_MouseEnter(object sender, EventArgs e)
        {
            this.BtnSave.ForeColor = Color.White;
        }
    }
}

/*
 * Edits one DrawTimeText through a borderless side panel. SetProperty copies the element's values
 * into the controls, and the control handlers then send each change back through NorviTraProperty,
 * mostly via delegat with the property name kept in the control's Tag. RefreshText rebuilds the
 * preview in txtText from the data type, the time or number format and the picked hour. Each write
 * to txtText is stored into DataSourceList entry 0 by txtText_TextChanged, so SetProperty must
 * supply DataSourceList and font before txtText changes or the font button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrawToolLib;
using DockForms.Hepler;
using DrawToolLib.Hepler;
using System.Text.RegularExpressions;

namespace DockForms.symeDexAttribute
{
	/// <summary>
	/// Side panel for one DrawTimeText. Most controls carry the element's property name in Tag, and
	/// their handlers pass it with the new value to NorviTraProperty.delegat.
	/// </summary>
	public class symeDexTimeForm : Form
	{
		/// <summary>
		/// Copied from the element in SetProperty and handed to SetFont together with fntDlg.
		/// </summary>
		private Font font;
		private DockForms.Hepler.NorviTraProperty NorviTraProperty;
		/// <summary>
		/// The element's own list, taken in SetProperty; txtText_TextChanged passes it by ref with
		/// index 0 to SetOrdinary.
		/// </summary>
		private List<Dictionary<string, string>> DataSourceList;
		private FontDialog fntDlg;
		private ComboBox cmbRotationAngle;
		private Panel panelStyle;
		private Label txtRotationAngle;
		private Panel panelPosition;
		private Label labelwide;
		private Label labellong;
		private Label labelY;
		private Label labelX;
		private TextBox txtWide;
		private TextBox txtLong;
		private TextBox txtY;
		private TextBox txtX;
		private Panel panelSelfIncreasingData;
		private Panel panelDatabaseData;
		private TextBox txtText;
		private Panel panelPlainText;
		private ComboBox cmbDataType;
		private Label txtDataType;
		private Panel panelDataSources;
		private FlowLayoutPanel flowLayoutPanel1;
		/// <summary>
		/// This field hides Form.Text, so inside this class this.Text is the caption label and
		/// assigning this.Text.Text does not change the window title.
		/// </summary>
		private Label Text;
		private ComboBox cmbNumberFormat;
		private Label txtNumberFormat;
		private DateTimePicker AppointHour;
		private Label txtAppointHour;
		private ComboBox cmbTimeFormat;
		private Label txtTimeFormat;
		private ComboBox cmbTimeType;
		private Label txtTimeType;
		private CheckBox cheAutoWrap;
		private NumericUpDown updnAutoWrap;
		private Label label1;
		private Button textFont;
		private Label label8;
		private Panel panel1;
		private Panel panel2;
		private IContainer components = null;

		/// <summary>
		/// Wiring this after InitializeComponent means text applied from resources doesn't reach
		/// txtText_TextChanged, which uses NorviTraProperty.
		/// </summary>
		public symeDexTimeForm(NorviTraProperty norviTraProperty)
		{
			this.InitializeComponent();
			this.NorviTraProperty = norviTraProperty;
			this.txtText.TextChanged += new EventHandler(this.txtText_TextChanged);
		}

		public void SetProperty(DrawTimeText dtt)
		{
			this.Text.Text = dtt.Name;
			// Setting Text on these DropDownList combos selects the matching item and can raise
			// the shared format handler, which calls delegat and RefreshText.
			this.cmbTimeFormat.Text = dtt.TimeFormat;
			// Setting SelectedIndex can raise the selection handlers, which send the value back
			// through delegat and rewrite txtText.
			this.cmbTimeType.SelectedIndex = dtt._TimeType;
			this.cmbNumberFormat.Text = dtt.NumberFormat;
			// This selection runs cmbDataType_SelectedIndexChanged, which in turn runs the time
			// type handler.
			this.cmbDataType.SelectedIndex = dtt._DataType;
			this.cmbRotationAngle.Text = dtt.AngleRound.ToString();
			this.font = dtt.Font;
			// Builds a caption such as "Arial, 9pt, Bold" from the font's name, size and style.
			this.textFont.Text = this.font.Name + ", " + this.font.Size.ToString() + "pt, " + this.font.Style.ToString();
			// X and Y are written with their TextChanged handlers detached, so these assignments do
			// not call SetRectangle with the old width and height.
			this.txtX.TextChanged -= new EventHandler(this.Rectangle_TextChanged);
			this.txtX.Text = dtt.Rectangle.X.ToString();
			this.txtX.TextChanged += new EventHandler(this.Rectangle_TextChanged);
			this.txtY.TextChanged -= new EventHandler(this.Rectangle_TextChanged);
			this.txtY.Text = dtt.Rectangle.Y.ToString();
			this.txtY.TextChanged += new EventHandler(this.Rectangle_TextChanged);
			// txtLong and txtWide have no TextChanged handler, so these writes do not call
			// SetRectangle. Edits typed there reach the element only when X or Y next changes.
			this.txtLong.Text = dtt.Rectangle.Height.ToString();
			this.txtWide.Text = dtt.Rectangle.Width.ToString();
			// CheckedChanged fires only when the state actually changes; it then shows or hides
			// updnAutoWrap and sends AutoWrap.
			this.cheAutoWrap.Checked = dtt.AutoWrap;
			// updnAutoWrap.Minimum is 1 and NumericUpDown throws when Value is set below it, so a
			// BoxWidth of 0 or less shows as 1.
			this.updnAutoWrap.Value = (dtt.BoxWidth <= 1) ? 1 : dtt.BoxWidth;
			this.DataSourceList = dtt.DataSourceList;
			// This must follow the DataSourceList assignment, because the write fires
			// txtText_TextChanged, which stores the text back into index 0. It also replaces
			// whatever the selection handlers above put in txtText.
			this.txtText.Text = this.DataSourceList[0]["FirstValue"];
		}

		/// <summary>
		/// Toggles one section by the button's Name. Any other name only flips the Tag.
		/// </summary>
		private void Fold_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			// A null Tag converts to false, so the first click opens a section. After that the Tag
			// alternates between "True" and "False".
			bool open = !Convert.ToBoolean(button.Tag);
			button.Tag = open.ToString();
			string name = button.Name;
			if (name != null)
			{
				if (!(name == "btnContent"))
				{
					if (!(name == "btnStyle"))
					{
						if (name == "btnPosition")
						{
							this.panelPosition.Visible = open;
						}
					}
					else
					{
						this.panelStyle.Visible = open;
					}
				}
				else
				{
					this.panelDataSources.Visible = open;
					if (open)
					{
						// Reopening the content section defers to the data type handler, so only
						// the matching sub-panel reappears.
						this.cmbDataType_SelectedIndexChanged(sender, e);
						return;
					}
					// Closing content hides both sub-panels along with panelDataSources, while
					// panelPlainText stays visible.
					this.panelSelfIncreasingData.Visible = open;
					this.panelDatabaseData.Visible = open;
				}
			}
		}

		/// <summary>
		/// Index 0 shows the time panel and locks txtText because its text is generated; index 1
		/// shows the number panel and lets the user type.
		/// </summary>
		private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.panelSelfIncreasingData.Visible = false;
			this.panelDatabaseData.Visible = false;
			if (this.cmbDataType.SelectedIndex == 0)
			{
				this.panelDatabaseData.Visible = true;
				this.txtText.Enabled = false;
			}
			else
			{
				this.panelSelfIncreasingData.Visible = true;
				this.txtText.Enabled = true;
			}
			// Running the time type handler here makes panel height, _TimeType and the preview
			// text follow a data type change.
			this.cmbTimeType_SelectedIndexChanged(sender, e);
			// _DataType is sent after the time type handler has already refreshed the preview.
			this.NorviTraProperty.delegat(this.cmbDataType.Tag.ToString(), this.cmbDataType.SelectedIndex);
		}

		/// <summary>
		/// Attached to SelectedIndexChanged, not TextChanged; the combo itself is passed so
		/// SetRotationAngle can read it.
		/// </summary>
		private void cmbRotationAngle_TextChanged(object sender, EventArgs e)
		{
			this.NorviTraProperty.SetRotationAngle(sender);
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			// Before SetProperty runs, font is still null here.
			this.NorviTraProperty.SetFont(sender, this.fntDlg, this.font);
		}

		private void Rectangle_TextChanged(object sender, EventArgs e)
		{
			// All four box values are sent together on each change, and only txtX and txtY raise
			// this handler.
			this.NorviTraProperty.SetRectangle(sender, this.txtX.Text, this.txtY.Text, this.txtWide.Text, this.txtLong.Text);
		}

		private void txtText_TextChanged(object sender, EventArgs e)
		{
			// Each text change, including those made by RefreshText and SetProperty, is written
			// into DataSourceList entry 0.
			this.NorviTraProperty.SetOrdinary(((Control)sender).Text, 0, ref this.DataSourceList);
		}

		/// <summary>
		/// This handler is shared with cmbNumberFormat. The sender's Tag picks whether TimeFormat
		/// or NumberFormat is written.
		/// </summary>
		private void cmbTimeFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			this.NorviTraProperty.delegat(comboBox.Tag.ToString(), comboBox.Text);
			this.RefreshText();
		}

		private void cmbTimeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string name = this.cmbTimeType.Tag.ToString();
			// SelectedIndex is boxed as an int, so -1 is sent when nothing is selected.
			object value = this.cmbTimeType.SelectedIndex;
			if (this.cmbTimeType.SelectedIndex == 0)
			{
				this.txtAppointHour.Visible = false;
				this.AppointHour.Visible = false;
				// Time type 0 hides the hour picker and shrinks the panel from 183 to 123 pixels
				// high; index 1 shows the picker in the taller panel.
				this.panelDatabaseData.Size = new Size(234, 123);
			}
			else
			{
				this.txtAppointHour.Visible = true;
				this.AppointHour.Visible = true;
				this.panelDatabaseData.Size = new Size(234, 183);
			}
			this.NorviTraProperty.delegat(name, value);
			this.RefreshText();
		}

		private void AppointHour_ValueChanged(object sender, EventArgs e)
		{
			// Only the preview is rebuilds here, with no delegat call, so the picked hour reaches
			// the element only as the text stored through txtText.
			this.RefreshText();
		}

		private void RefreshText()
		{
            // Exceptions are swallowed, so a format string DateTime rejects leaves txtText
            // unchanged. Each write to txtText also reaches the element through
            // txtText_TextChanged.
            try
            {
                // Data type 0 is time and 1 is number; any other index changes nothing.
                if (this.cmbDataType.SelectedIndex != 0)
                {
                    if (this.cmbDataType.SelectedIndex == 1)
                    {
                        try
                        {
                            // Text that doesn't parse as an Int64 is replaced by the sample
                            // 123456789 before formatting.
                            Convert.ToInt64(this.txtText.Text);
                        }
                        catch
                        {
                            this.txtText.Text = "123456789";
                        }
                        // FormatNumber reads txtText, which now holds either the parsed text or
                        // the sample. Both writes go through txtText_TextChanged.
                        this.txtText.Text = this.FormatNumber(this.cmbNumberFormat.Text.ToString());
                    }
                }
                else
                {
                    DateTime value;
                    if (this.cmbTimeType.SelectedIndex == 0)
                    {
                        value = DateTime.Now;
                        // The current time is formatted once, so the preview does not advance
                        // until the next refresh.
                        this.txtText.Text = value.ToString(this.cmbTimeFormat.Text.ToString());
                    }
                    else
                    {
                        // Any other index, such as -1 with nothing selected, leaves txtText as it
                        // is.
                        if (this.cmbTimeType.SelectedIndex != 1)
                        {
                            return;
                        }
                        value = this.AppointHour.Value;
                        this.txtText.Text = value.ToString(this.cmbTimeFormat.Text.ToString());
                    }
                }
            }
            catch
            {
            }
		}

		private string FormatNumber(string formatdata)
		{
			string integerPart = "";
			string fractionPart = "";
			// Commas are removed first so grouped text can be regrouped: "1,234.5" becomes
			// "1234.5".
			string number = this.txtText.Text.Replace(",", "").Replace(",", "");
			if (number.Contains("."))
			{
				// With more than one dot only the first two pieces are used, so "1.2.3" gives
				// integer "1" and fraction "2".
				string[] parts = number.Split(new char[]
				{
					'.'
				});
				integerPart = parts[0];
				fractionPart = parts[1];
			}
			else
			{
				integerPart = number;
			}
			// When this check fails, the comma-free text is returned without grouping.
			if (UtilsHelper.IsNumber(number, integerPart.Length, fractionPart.Length))
			{
				// A format without a comma leaves the number ungrouped, for example "1234.5".
				if (!formatdata.Contains(","))
				{
					return number.Replace(",", "");
				}
				char[] reversedDigits = integerPart.ToCharArray();
				Array.Reverse(reversedDigits);
				// Grouping runs on the reversed integer number so commas count from the right:
				// 1234567 reverses to 7654321, becomes 765,432,1 and reverses to 1,234,567. Trim
				// drops the trailing comma when the digit count is a multiple of three.
				string groupedReversed = Regex.Replace(new string(reversedDigits), "(\\w{3})", "$1,").Trim(new char[]
				{
					','
				});
				char[] groupedChars = groupedReversed.ToCharArray();
				Array.Reverse(groupedChars);
				integerPart = new string(groupedChars);
				// With no fraction, "1234" returns as "1,234".
				if (fractionPart.Length < 1)
				{
					return integerPart;
				}
				// The fraction is grouped from the left without reversing, so 12345 becomes
				// 123,45.
				return integerPart + "." + Regex.Replace(fractionPart, "(\\w{3})", "$1,").Trim(new char[]
				{
					','
				});
			}
			return number;
		}

		private void updnAutoWrap_ValueChanged(object sender, EventArgs e)
		{
			// Value is a decimal limited to 1 through 1200, so the cast to int always fits.
			this.NorviTraProperty.delegat(((NumericUpDown)sender).Tag.ToString(), (int)this.updnAutoWrap.Value);
		}

		private void cheAutoWrap_CheckedChanged(object sender, EventArgs e)
		{
			this.updnAutoWrap.Visible = this.cheAutoWrap.Checked;
			this.NorviTraProperty.delegat(this.cheAutoWrap.Tag.ToString(), this.cheAutoWrap.Checked);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes designer-held components only on an explicit Dispose, not during
			// finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tags set here name the element properties that the handlers send. ApplyResources
		/// supplies layout, captions and list items, and the handlers wired here also fire when
		/// SetProperty fills the controls.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(symeDexTimeForm));
			this.fntDlg = new FontDialog();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.Text = new Label();
			this.panel1 = new Panel();
			this.panelDataSources = new Panel();
			this.cmbDataType = new ComboBox();
			this.txtDataType = new Label();
			this.panelPlainText = new Panel();
			this.txtText = new TextBox();
			this.panelDatabaseData = new Panel();
			this.AppointHour = new DateTimePicker();
			this.txtAppointHour = new Label();
			this.cmbTimeFormat = new ComboBox();
			this.txtTimeFormat = new Label();
			this.cmbTimeType = new ComboBox();
			this.txtTimeType = new Label();
			this.panelSelfIncreasingData = new Panel();
			this.cmbNumberFormat = new ComboBox();
			this.txtNumberFormat = new Label();
			this.panelStyle = new Panel();
			this.label1 = new Label();
			this.textFont = new Button();
			this.updnAutoWrap = new NumericUpDown();
			this.cheAutoWrap = new CheckBox();
			this.cmbRotationAngle = new ComboBox();
			this.txtRotationAngle = new Label();
			this.panel2 = new Panel();
			this.panelPosition = new Panel();
			this.label8 = new Label();
			this.labelwide = new Label();
			this.labellong = new Label();
			this.labelY = new Label();
			this.labelX = new Label();
			this.txtWide = new TextBox();
			this.txtLong = new TextBox();
			this.txtY = new TextBox();
			this.txtX = new TextBox();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelDataSources.SuspendLayout();
			this.panelPlainText.SuspendLayout();
			this.panelDatabaseData.SuspendLayout();
			this.panelSelfIncreasingData.SuspendLayout();
			this.panelStyle.SuspendLayout();
			((ISupportInitialize)this.updnAutoWrap).BeginInit();
			this.panelPosition.SuspendLayout();
			this.SuspendLayout();
			// flowLayoutPanel1
			this.flowLayoutPanel1.BackColor = Color.White;
			this.flowLayoutPanel1.Controls.Add(this.Text);
			this.flowLayoutPanel1.Controls.Add(this.panel1);
			this.flowLayoutPanel1.Controls.Add(this.panelDataSources);
			this.flowLayoutPanel1.Controls.Add(this.panelPlainText);
			this.flowLayoutPanel1.Controls.Add(this.panelDatabaseData);
			this.flowLayoutPanel1.Controls.Add(this.panelSelfIncreasingData);
			this.flowLayoutPanel1.Controls.Add(this.panelStyle);
			this.flowLayoutPanel1.Controls.Add(this.panel2);
			this.flowLayoutPanel1.Controls.Add(this.panelPosition);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// Text
			resources.ApplyResources(this.Text, "Text");
			this.Text.ForeColor = Color.FromArgb(83, 93, 108);
			this.Text.Name = "Text";
			// panel1
			this.panel1.BackColor = Color.FromArgb(214, 220, 230);
			this.panel1.ForeColor = Color.FromArgb(228, 235, 243);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// panelDataSources
			this.panelDataSources.BackgroundImage = DockForms.Properties.Resources.symeDex_Bg30;
			resources.ApplyResources(this.panelDataSources, "panelDataSources");
			this.panelDataSources.Controls.Add(this.cmbDataType);
			this.panelDataSources.Controls.Add(this.txtDataType);
			this.panelDataSources.Name = "panelDataSources";
			// cmbDataType
			this.cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbDataType, "cmbDataType");
			this.cmbDataType.ForeColor = Color.FromArgb(26, 29, 33);
			this.cmbDataType.FormattingEnabled = true;
			this.cmbDataType.Items.AddRange(new object[]
			{
				resources.GetString("cmbDataType.Items"),
				resources.GetString("cmbDataType.Items1")
			});
			this.cmbDataType.Name = "cmbDataType";
			this.cmbDataType.Tag = "_DataType";
			this.cmbDataType.SelectedIndexChanged += new EventHandler(this.cmbDataType_SelectedIndexChanged);
			// txtDataType
			resources.ApplyResources(this.txtDataType, "txtDataType");
			this.txtDataType.ForeColor = Color.FromArgb(83, 93, 108);
			this.txtDataType.Name = "txtDataType";
			// panelPlainText
			resources.ApplyResources(this.panelPlainText, "panelPlainText");
			this.panelPlainText.Controls.Add(this.txtText);
			this.panelPlainText.Name = "panelPlainText";
			this.panelPlainText.Tag = "PlainText";
			// txtText
			resources.ApplyResources(this.txtText, "txtText");
			this.txtText.ForeColor = Color.FromArgb(26, 29, 33);
			this.txtText.Name = "txtText";
			this.txtText.Tag = "Data";
			// panelDatabaseData
			resources.ApplyResources(this.panelDatabaseData, "panelDatabaseData");
			this.panelDatabaseData.Controls.Add(this.AppointHour);
			this.panelDatabaseData.Controls.Add(this.txtAppointHour);
			this.panelDatabaseData.Controls.Add(this.cmbTimeFormat);
			this.panelDatabaseData.Controls.Add(this.txtTimeFormat);
			this.panelDatabaseData.Controls.Add(this.cmbTimeType);
			this.panelDatabaseData.Controls.Add(this.txtTimeType);
			this.panelDatabaseData.Name = "panelDatabaseData";
			this.panelDatabaseData.Tag = "DatabaseData";
			// AppointHour
			this.AppointHour.CalendarForeColor = Color.FromArgb(26, 29, 33);
			this.AppointHour.CalendarTitleForeColor = Color.FromArgb(26, 29, 33);
			resources.ApplyResources(this.AppointHour, "AppointHour");
			this.AppointHour.Name = "AppointHour";
			this.AppointHour.ValueChanged += new EventHandler(this.AppointHour_ValueChanged);
			// txtAppointHour
			resources.ApplyResources(this.txtAppointHour, "txtAppointHour");
			this.txtAppointHour.ForeColor = Color.FromArgb(83, 93, 108);
			this.txtAppointHour.Name = "txtAppointHour";
			// cmbTimeFormat
			this.cmbTimeFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbTimeFormat, "cmbTimeFormat");
			this.cmbTimeFormat.ForeColor = Color.FromArgb(26, 29, 33);
			this.cmbTimeFormat.FormattingEnabled = true;
			this.cmbTimeFormat.Items.AddRange(new object[]
			{
				resources.GetString("cmbTimeFormat.Items"),
				resources.GetString("cmbTimeFormat.Items1"),
				resources.GetString("cmbTimeFormat.Items2"),
				resources.GetString("cmbTimeFormat.Items3"),
				resources.GetString("cmbTimeFormat.Items4"),
				resources.GetString("cmbTimeFormat.Items5"),
				resources.GetString("cmbTimeFormat.Items6"),
				resources.GetString("cmbTimeFormat.Items7"),
				resources.GetString("cmbTimeFormat.Items8"),
				resources.GetString("cmbTimeFormat.Items9"),
				resources.GetString("cmbTimeFormat.Items10"),
				resources.GetString("cmbTimeFormat.Items11"),
				resources.GetString("cmbTimeFormat.Items12"),
				resources.GetString("cmbTimeFormat.Items13")
			});
			this.cmbTimeFormat.Name = "cmbTimeFormat";
			this.cmbTimeFormat.Tag = "TimeFormat";
			this.cmbTimeFormat.SelectedIndexChanged += new EventHandler(this.cmbTimeFormat_SelectedIndexChanged);
			// txtTimeFormat
			resources.ApplyResources(this.txtTimeFormat, "txtTimeFormat");
			this.txtTimeFormat.ForeColor = Color.FromArgb(83, 93, 108);
			this.txtTimeFormat.Name = "txtTimeFormat";
			// cmbTimeType
			this.cmbTimeType.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbTimeType, "cmbTimeType");
			this.cmbTimeType.ForeColor = Color.FromArgb(26, 29, 33);
			this.cmbTimeType.FormattingEnabled = true;
			this.cmbTimeType.Items.AddRange(new object[]
			{
				resources.GetString("cmbTimeType.Items"),
				resources.GetString("cmbTimeType.Items1")
			});
			this.cmbTimeType.Name = "cmbTimeType";
			this.cmbTimeType.Tag = "_TimeType";
			this.cmbTimeType.SelectedIndexChanged += new EventHandler(this.cmbTimeType_SelectedIndexChanged);
			// txtTimeType
			resources.ApplyResources(this.txtTimeType, "txtTimeType");
			this.txtTimeType.ForeColor = Color.FromArgb(83, 93, 108);
			this.txtTimeType.Name = "txtTimeType";
			// panelSelfIncreasingData
			this.panelSelfIncreasingData.BackgroundImage = DockForms.Properties.Resources.symeDex_Bg1001;
			resources.ApplyResources(this.panelSelfIncreasingData, "panelSelfIncreasingData");
			this.panelSelfIncreasingData.Controls.Add(this.cmbNumberFormat);
			this.panelSelfIncreasingData.Controls.Add(this.txtNumberFormat);
			this.panelSelfIncreasingData.Name = "panelSelfIncreasingData";
			this.panelSelfIncreasingData.Tag = "SelfIncreasingData";
			// cmbNumberFormat
			this.cmbNumberFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbNumberFormat, "cmbNumberFormat");
			this.cmbNumberFormat.ForeColor = Color.FromArgb(26, 29, 33);
			this.cmbNumberFormat.FormattingEnabled = true;
			this.cmbNumberFormat.Items.AddRange(new object[]
			{
				resources.GetString("cmbNumberFormat.Items"),
				resources.GetString("cmbNumberFormat.Items1")
			});
			this.cmbNumberFormat.Name = "cmbNumberFormat";
			this.cmbNumberFormat.Tag = "NumberFormat";
			this.cmbNumberFormat.SelectedIndexChanged += new EventHandler(this.cmbTimeFormat_SelectedIndexChanged);
			// txtNumberFormat
			this.txtNumberFormat.BackColor = Color.White;
			resources.ApplyResources(this.txtNumberFormat, "txtNumberFormat");
			this.txtNumberFormat.ForeColor = Color.FromArgb(83, 93, 108);
			this.txtNumberFormat.Name = "txtNumberFormat";
			// panelStyle
			resources.ApplyResources(this.panelStyle, "panelStyle");
			this.panelStyle.Controls.Add(this.label1);
			this.panelStyle.Controls.Add(this.textFont);
			this.panelStyle.Controls.Add(this.updnAutoWrap);
			this.panelStyle.Controls.Add(this.cheAutoWrap);
			this.panelStyle.Controls.Add(this.cmbRotationAngle);
			this.panelStyle.Controls.Add(this.txtRotationAngle);
			this.panelStyle.Name = "panelStyle";
			// label1
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = Color.FromArgb(83, 93, 108);
			this.label1.Name = "label1";
			// textFont
			this.textFont.FlatAppearance.BorderColor = Color.FromArgb(204, 204, 204);
			resources.ApplyResources(this.textFont, "textFont");
			this.textFont.ForeColor = Color.FromArgb(26, 29, 33);
			this.textFont.Name = "textFont";
			this.textFont.Tag = "Font";
			this.textFont.UseVisualStyleBackColor = true;
			this.textFont.Click += new EventHandler(this.btnFont_Click);
			// updnAutoWrap
			this.updnAutoWrap.ForeColor = Color.FromArgb(26, 29, 33);
			resources.ApplyResources(this.updnAutoWrap, "updnAutoWrap");
			this.updnAutoWrap.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.updnAutoWrap.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.updnAutoWrap.Name = "updnAutoWrap";
			this.updnAutoWrap.Tag = "BoxWidth";
			this.updnAutoWrap.Value = new decimal(new int[] { 200, 0, 0, 0 });
			this.updnAutoWrap.ValueChanged += new EventHandler(this.updnAutoWrap_ValueChanged);
			// cheAutoWrap
			resources.ApplyResources(this.cheAutoWrap, "cheAutoWrap");
			this.cheAutoWrap.ForeColor = Color.FromArgb(83, 93, 108);
			this.cheAutoWrap.Name = "cheAutoWrap";
			this.cheAutoWrap.Tag = "AutoWrap";
			this.cheAutoWrap.UseVisualStyleBackColor = true;
			this.cheAutoWrap.CheckedChanged += new EventHandler(this.cheAutoWrap_CheckedChanged);
			// cmbRotationAngle
			this.cmbRotationAngle.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbRotationAngle, "cmbRotationAngle");
			this.cmbRotationAngle.ForeColor = Color.FromArgb(26, 29, 33);
			this.cmbRotationAngle.FormattingEnabled = true;
			this.cmbRotationAngle.Items.AddRange(new object[]
			{
				resources.GetString("cmbRotationAngle.Items"),
				resources.GetString("cmbRotationAngle.Items1"),
				resources.GetString("cmbRotationAngle.Items2"),
				resources.GetString("cmbRotationAngle.Items3")
			});
			this.cmbRotationAngle.Name = "cmbRotationAngle";
			this.cmbRotationAngle.Tag = "AngleRound";
			this.cmbRotationAngle.SelectedIndexChanged += new EventHandler(this.cmbRotationAngle_TextChanged);
			// txtRotationAngle
			resources.ApplyResources(this.txtRotationAngle, "txtRotationAngle");
			this.txtRotationAngle.ForeColor = Color.FromArgb(83, 93, 108);
			this.txtRotationAngle.Name = "txtRotationAngle";
			// panel2
			this.panel2.BackColor = Color.FromArgb(214, 220, 230);
			this.panel2.ForeColor = Color.FromArgb(228, 235, 243);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// panelPosition
			resources.ApplyResources(this.panelPosition, "panelPosition");
			this.panelPosition.Controls.Add(this.label8);
			this.panelPosition.Controls.Add(this.labelwide);
			this.panelPosition.Controls.Add(this.labellong);
			this.panelPosition.Controls.Add(this.labelY);
			this.panelPosition.Controls.Add(this.labelX);
			this.panelPosition.Controls.Add(this.txtWide);
			this.panelPosition.Controls.Add(this.txtLong);
			this.panelPosition.Controls.Add(this.txtY);
			this.panelPosition.Controls.Add(this.txtX);
			this.panelPosition.Name = "panelPosition";
			// label8
			resources.ApplyResources(this.label8, "label8");
			this.label8.ForeColor = Color.FromArgb(83, 93, 108);
			this.label8.Name = "label8";
			// labelwide
			resources.ApplyResources(this.labelwide, "labelwide");
			this.labelwide.ForeColor = Color.FromArgb(123, 137, 161);
			this.labelwide.Name = "labelwide";
			// labellong
			resources.ApplyResources(this.labellong, "labellong");
			this.labellong.ForeColor = Color.FromArgb(123, 137, 161);
			this.labellong.Name = "labellong";
			// labelY
			resources.ApplyResources(this.labelY, "labelY");
			this.labelY.ForeColor = Color.FromArgb(123, 137, 161);
			this.labelY.Name = "labelY";
			// labelX
			resources.ApplyResources(this.labelX, "labelX");
			this.labelX.ForeColor = Color.FromArgb(123, 137, 161);
			this.labelX.Name = "labelX";
			// txtWide
			resources.ApplyResources(this.txtWide, "txtWide");
			this.txtWide.ForeColor = Color.FromArgb(26, 29, 33);
			this.txtWide.Name = "txtWide";
			this.txtWide.Tag = "Rectangle";
			// txtLong
			resources.ApplyResources(this.txtLong, "txtLong");
			this.txtLong.ForeColor = Color.FromArgb(26, 29, 33);
			this.txtLong.Name = "txtLong";
			this.txtLong.Tag = "Rectangle";
			// txtY
			resources.ApplyResources(this.txtY, "txtY");
			this.txtY.ForeColor = Color.FromArgb(26, 29, 33);
			this.txtY.Name = "txtY";
			this.txtY.Tag = "Rectangle";
			this.txtY.TextChanged += new EventHandler(this.Rectangle_TextChanged);
			// txtX
			resources.ApplyResources(this.txtX, "txtX");
			this.txtX.ForeColor = Color.FromArgb(26, 29, 33);
			this.txtX.Name = "txtX";
			this.txtX.Tag = "Rectangle";
			this.txtX.TextChanged += new EventHandler(this.Rectangle_TextChanged);
			// symeDexTimeForm
			this.AutoScaleMode = AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "symeDexTimeForm";
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panelDataSources.ResumeLayout(false);
			this.panelPlainText.ResumeLayout(false);
			this.panelPlainText.PerformLayout();
			this.panelDatabaseData.ResumeLayout(false);
			this.panelSelfIncreasingData.ResumeLayout(false);
			this.panelStyle.ResumeLayout(false);
			((ISupportInitialize)this.updnAutoWrap).EndInit();
			this.panelPosition.ResumeLayout(false);
			this.panelPosition.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

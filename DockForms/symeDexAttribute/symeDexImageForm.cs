/*
 * A borderless property panel for one picture on a drawing canvas. SetProperty fills the boxes
 * from the selected DrawImage, and each later edit goes back as a key/value pair through the
 * NorviTraProperty given to the constructor. SetProperty has to run before the X and Y boxes
 * report edits, because only it attaches their TextChanged handlers, and before Fit Canvas Size
 * gets a real size. Typed position and size go out as one rectangle. Loading a local or cloud
 * picture sends a rectangle sized to the picture, then the Bitmap, then its path. FileToBitmap
 * copies a file into memory and returns a separate Bitmap, or null when the bytes are not an
 * image.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DrawToolLib;
using PublicTool.HeplerClass;
using PublicTool.Forms;

namespace DockForms.symeDexAttribute
{
	/// <summary>
	/// 图片属性
	/// </summary>
	public class symeDexImageForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Canvas size from the last SetProperty call. It stays 0x0 until then, so Fit Canvas Size
		/// sends an empty rectangle at the origin.
		/// </summary>
		Size DrawAreaSize = new Size();
		/// <summary>
		/// Every edit leaves this panel as a key/value pair passed to NorviTraProperty.delegat. The
		/// key is the control's Tag or a literal such as "Image".
		/// </summary>
		DockForms.Hepler.NorviTraProperty NorviTraProperty;
		/// <summary>
		/// This field hides Form.Text, so this.Text inside the class is this label and not the
		/// window caption.
		/// </summary>
		private System.Windows.Forms.Label Text;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panelDatabaseData;
		private System.Windows.Forms.Button btnAddLocalPictures;
		private System.Windows.Forms.Panel panelStyle;
		private System.Windows.Forms.ComboBox cmbPicturePath;
		private System.Windows.Forms.Label txtImagePath;
		private System.Windows.Forms.Panel panelPosition;
		/// <summary>
		/// txtWide holds the width and txtLong holds the height. SetProperty and Image_TextChanged
		/// both use this mapping.
		/// </summary>
		private System.Windows.Forms.TextBox txtWide;
		private System.Windows.Forms.Label labelwide;
		private System.Windows.Forms.TextBox txtLong;
		private System.Windows.Forms.Label labellong;
		private System.Windows.Forms.TextBox txtY;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Button Btn_FitCanvasSize;
		private System.Windows.Forms.CheckBox cheKeepProportion;
		private System.Windows.Forms.Label txtRotationAngle;
		private System.Windows.Forms.ComboBox cmbRotationAngle;
		private System.Windows.Forms.Button btnAddCloudImage;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null. Child controls are disposed
		/// through the Controls collection instead.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Keeps the given NorviTraProperty as the only outlet for edits. Every handler below
		/// reports through it.
		/// </summary>
		public symeDexImageForm(DockForms.Hepler.NorviTraProperty norviTraProperty)
		{
			// Must run before InitializeComponent, because ApplyResources picks localized strings
			// by the current UI culture.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(MultiLingual.Default._DefaultLanguage);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.NorviTraProperty = norviTraProperty;
		}

		/// <summary>
        /// 选中时刷新
		/// </summary>
		public void SetProperty(DrawImage drawImage,Size drawAreaSize)
		{
			Text.Text = drawImage.Name;
			// Kept only for Btn_FitCanvasSize_Click, which reads it later.
			this.DrawAreaSize = drawAreaSize;
			// Handlers are detached while the boxes are filled from the selected picture, so
			// loading values does not send a rectangle back. Detaching first also keeps repeated
			// calls from stacking subscriptions.
			txtX.TextChanged -= new System.EventHandler(Image_TextChanged);
			txtY.TextChanged -= new System.EventHandler(Image_TextChanged);
			txtLong.TextChanged -= new System.EventHandler(Image_TextChanged);
			// Removing a handler that is not attached does nothing, so the first call needs no
			// check even though X and Y start with no TextChanged handler.
			txtWide.TextChanged -= new System.EventHandler(Image_TextChanged);
						
			txtX.Text = drawImage.Rectangle.X.ToString();
			txtY.Text = drawImage.Rectangle.Y.ToString();
			// Height goes into the "Long" box and Width into the "Wide" box.
			txtLong.Text = drawImage.Rectangle.Height.ToString();
			txtWide.Text = drawImage.Rectangle.Width.ToString();
			// X and Y are reattached whatever the lock state. Only the size boxes depend on Lock.
			txtX.TextChanged += new System.EventHandler(Image_TextChanged);
			txtY.TextChanged += new System.EventHandler(Image_TextChanged);
            //图片锁定时，不允许更改宽和高
            if (drawImage.Lock == false)
            {
                txtLong.TextChanged += new System.EventHandler(Image_TextChanged);
                txtWide.TextChanged += new System.EventHandler(Image_TextChanged);
            }
            cmbPicturePath.Text = drawImage.ImageFilePath;
            // Each index step is 90 degrees, for example 270 gives index 3 of the four entries.
            cmbRotationAngle.SelectedIndex = drawImage.AngleRound / 90;
            // Setting SelectedIndex above and Checked here raises the change event only when the
            // value differs. A new value therefore sends AngleRound or KeepProportion straight
            // back, while an unchanged value leaves the width and height Enabled state as the
            // previous toggle set it.
            cheKeepProportion.Checked = drawImage.KeepProportion;
        }

        /// <summary>
        /// Runs on every change to a box that has its handler attached and rebuilds the rectangle
        /// from all four boxes.
        /// </summary>
        private void Image_TextChanged(object sender, EventArgs e)
        {
			// A box cleared mid-edit makes this return without sending anything.
			if (txtX.Text.Length < 1 || txtY.Text.Length < 1 || txtWide.Text.Length < 1 || txtLong.Text.Length < 1) return;
			// Keystrokes are limited to digits, but a pasted text or a value above int.MaxValue
			// does not parse, and then nothing is sent.
			int x, y, wide, lenght;
			if (!int.TryParse(txtX.Text, out x) || !int.TryParse(txtY.Text, out y) || !int.TryParse(txtWide.Text, out wide) || !int.TryParse(txtLong.Text, out lenght)) return;
			// For example, X 10, Y 20, Wide 100 and Long 50 give Rectangle(10, 20, 100, 50), with
			// txtLong as the height.
			Rectangle rec = new Rectangle(x, y, wide, lenght);

            // All four boxes are tagged "Rectangle", so the whole rectangle is always sent, never
            // a single field.
            NorviTraProperty.delegat(((TextBox)sender).Tag.ToString(), rec);
        }

        /// <summary>
        /// Attached only to cmbPicturePath, whose text SetProperty fills from ImageFilePath.
        /// </summary>
        private void cmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every key so the path can only change by loading a picture.
            e.Handled = true;
        }

        /// <summary>
        /// The shared KeyPress filter for the X, Y, width and height boxes. It sees only typed
        /// characters, not text set from code.
        /// </summary>
        private void text_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断输入的字符是否不为8(8代表backspace)而且不是数字
            if (e.KeyChar != 8)
            {

                // No minus sign gets through, so negative coordinates cannot be typed.
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    // Marking the key handled stops the character from reaching the box.
                    e.Handled = true;
                }
            }
        }

        //添加本地图片
        private void btnAddLocalPictures_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = MultiLingual.PublicLanguage._SelectPicture;
            dialog.Filter = MultiLingual.PublicLanguage._AllSupportedImage;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // GDI+ keeps the file open for as long as a Bitmap built from a path is alive.
                    // img is handed on and not disposed here.
                    Bitmap img = new Bitmap(dialog.FileName);

                    // An empty or unparsable X or Y throws here, and the empty catch ends the
                    // handler before anything is sent.
                    int x = int.Parse(txtX.Text);
                    int y = int.Parse(txtY.Text);
                    // Position is kept and size becomes the picture's pixel size, for example
                    // 640x480 gives width 640 and height 480.
                    txtWide.Text = img.Width.ToString();
                    // If the size handlers are attached, each of these two assignments fires
                    // Image_TextChanged. An old 100x50 picture loaded as 640x480 sends 640x50
                    // first, then 640x480, and then the explicit rectangle below sends it again.
                    txtLong.Text = img.Height.ToString();
                    Rectangle rec = new Rectangle(x, y, img.Width, img.Height);
                    string name = "Rectangle";
                    object value = rec;
                    // The three keys go out as separate calls in this order: Rectangle, Image,
                    // ImageFilePath. The cloud handler below does the same.
                    NorviTraProperty.delegat(name, value);

                    name = "Image";
                    value = img;
                    NorviTraProperty.delegat(name, value);

                    name = "ImageFilePath";
                    value = dialog.FileName;
                    NorviTraProperty.delegat(name, value);
                }
                catch (Exception)
                {
                }

            }
        }
        #region 贴合画布

        private void Btn_FitCanvasSize_Click(object sender, EventArgs e)
        {
            // Fills the canvas from its top-left corner.
            Rectangle rec = new Rectangle(0, 0, DrawAreaSize.Width, DrawAreaSize.Height);

            // A canvas of 800x600 sends Rectangle(0, 0, 800, 600) under the tag "Rectangle". This
            // handler leaves the X, Y, width and height boxes unchanged.
            NorviTraProperty.delegat(((Button)sender).Tag.ToString(), rec);
        }
        #endregion

        /// <summary>
        /// 等比例缩放
        /// </summary>
        private void cheKeepProportion_CheckedChanged(object sender, EventArgs e)
        {
            // The new flag is sent before the size boxes are enabled or disabled.
            NorviTraProperty.delegat(cheKeepProportion.Tag.ToString(), cheKeepProportion.Checked);
            // With proportion kept, width and height cannot be typed.
            txtWide.Enabled = txtLong.Enabled = !cheKeepProportion.Checked;
        }

        private void cmbRotationAngle_TextChanged(object sender, EventArgs e)
        {
            // Wired to SelectedIndexChanged. The combo itself, tagged "AngleRound", is passed on
            // instead of a key/value pair.
            NorviTraProperty.SetRotationAngle(sender);
        }

        private void btnAddCloudImage_Click(object sender, EventArgs e)
        {
            // Cloud pictures need a signed-in user id.
            if (Post.CloudUserid != String.Empty)
            {
                // The using block disposes the cloud dialog once the picture has been handled or
                // the dialog was cancelled.
                using (CloudData cloudData = new CloudData(Post.CloudUserid))
                {
                    cloudData.StartPosition = FormStartPosition.CenterParent;
                    cloudData.Currentlang = MultiLingual.Default._DefaultLanguage;
                    cloudData.FileType = 1;
                    if (cloudData.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // FileToBitmap may return null. img.Width then throws, and the catch
                            // below swallows it.
                            Bitmap img = FileToBitmap(cloudData.ReturnFilePath);

                            // As in the local handler, a bad X or Y ends the handler through the
                            // empty catch with nothing sent.
                            int x = int.Parse(txtX.Text);
                            int y = int.Parse(txtY.Text);
                            txtWide.Text = img.Width.ToString();
                            txtLong.Text = img.Height.ToString();
                            Rectangle rec = new Rectangle(x, y, img.Width, img.Height);
                            string name = "Rectangle";
                            object value = rec;
                            NorviTraProperty.delegat(name, value);

                            name = "Image";
                            value = img;
                            NorviTraProperty.delegat(name, value);

                            name = "ImageFilePath";
                            value = cloudData.ReturnFilePath;
                            NorviTraProperty.delegat(name, value);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
            }
            else
            {
                // Shown when there is no cloud user id. No dialog opens.
                MessageBox.Show(MultiLingual.PublicLanguage._PleaseLogIn);
            }
        }
        //http请求后的图片转化
        private Bitmap FileToBitmap(string fileName)
        {
            // The file is opened before the try, so a missing or locked file throws to the
            // caller's catch instead of returning null.
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            // The whole file is already copied into bytes, so the file can be closed at once.
            stream.Close();
            System.IO.Stream imageStream = new MemoryStream(bytes);
            imageStream.Read(bytes, 0, bytes.Length);
            // Bitmap reads from the current position, so the stream is rewound to the start first.
            imageStream.Seek(0, System.IO.SeekOrigin.Begin);
            MemoryStream unusedStream = null;
            try
            {
                unusedStream = new System.IO.MemoryStream(bytes);
                Image originalImg = new Bitmap(imageStream);
                // A Bitmap built from a stream needs that stream alive. The copy stays valid after
                // the streams are disposed in finally.
                return new Bitmap(originalImg);
            }
            catch (ArgumentNullException)
            {
                // Returns null when the stream argument is rejected. The callers then fail on
                // img.Width inside their own catch.
                return null;
            }
            catch (ArgumentException)
            {
                // Bytes that are not a readable image make Bitmap throw ArgumentException, and
                // null is returned.
                return null;
            }
            finally
            {
                // The finally block runs after the return value is built, so the copied Bitmap is
                // already separate from these streams.
                if (imageStream != null)
                {
                    imageStream.Dispose();
                    imageStream.Close();
                }

                if (unusedStream != null)
                {
                    unusedStream.Dispose();
                    unusedStream.Close();
                }

                if (stream != null)
                {
                    stream.Dispose();
                    stream.Close();
                }
            }
        }

		/// <summary>
		/// Disposes components when it exists, then lets the base Form dispose the child controls
		/// and the window.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(symeDexImageForm));
			this.Text = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelDatabaseData = new System.Windows.Forms.Panel();
			this.btnAddCloudImage = new System.Windows.Forms.Button();
			this.btnAddLocalPictures = new System.Windows.Forms.Button();
			this.panelStyle = new System.Windows.Forms.Panel();
			this.cmbRotationAngle = new System.Windows.Forms.ComboBox();
			this.txtRotationAngle = new System.Windows.Forms.Label();
			this.cheKeepProportion = new System.Windows.Forms.CheckBox();
			this.Btn_FitCanvasSize = new System.Windows.Forms.Button();
			this.cmbPicturePath = new System.Windows.Forms.ComboBox();
			this.txtImagePath = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelPosition = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.txtWide = new System.Windows.Forms.TextBox();
			this.labelwide = new System.Windows.Forms.Label();
			this.txtLong = new System.Windows.Forms.TextBox();
			this.labellong = new System.Windows.Forms.Label();
			this.txtY = new System.Windows.Forms.TextBox();
			this.labelY = new System.Windows.Forms.Label();
			this.txtX = new System.Windows.Forms.TextBox();
			this.labelX = new System.Windows.Forms.Label();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelDatabaseData.SuspendLayout();
			this.panelStyle.SuspendLayout();
			this.panelPosition.SuspendLayout();
			this.SuspendLayout();
			// 
			// Text
			// 
			this.Text.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.Text, "Text");
			this.Text.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
			this.Text.Name = "Text";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.flowLayoutPanel1.Controls.Add(this.Text);
			this.flowLayoutPanel1.Controls.Add(this.panel1);
			this.flowLayoutPanel1.Controls.Add(this.panelDatabaseData);
			this.flowLayoutPanel1.Controls.Add(this.panelStyle);
			this.flowLayoutPanel1.Controls.Add(this.panel2);
			this.flowLayoutPanel1.Controls.Add(this.panelPosition);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(214, 220, 230);
			this.panel1.ForeColor = System.Drawing.Color.FromArgb(228, 235, 243);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panelDatabaseData
			// 
			this.panelDatabaseData.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.panelDatabaseData, "panelDatabaseData");
			this.panelDatabaseData.Controls.Add(this.btnAddCloudImage);
			this.panelDatabaseData.Controls.Add(this.btnAddLocalPictures);
			this.panelDatabaseData.Name = "panelDatabaseData";
			this.panelDatabaseData.Tag = "DatabaseData";
			// 
			// btnAddCloudImage
			// 
			this.btnAddCloudImage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			resources.ApplyResources(this.btnAddCloudImage, "btnAddCloudImage");
			this.btnAddCloudImage.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
			this.btnAddCloudImage.Name = "btnAddCloudImage";
			this.btnAddCloudImage.Tag = "Image";
			this.btnAddCloudImage.UseVisualStyleBackColor = true;
			this.btnAddCloudImage.Click += new System.EventHandler(this.btnAddCloudImage_Click);
			// 
			// btnAddLocalPictures
			// 
			this.btnAddLocalPictures.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			resources.ApplyResources(this.btnAddLocalPictures, "btnAddLocalPictures");
			this.btnAddLocalPictures.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
			this.btnAddLocalPictures.Name = "btnAddLocalPictures";
			this.btnAddLocalPictures.Tag = "Image";
			this.btnAddLocalPictures.UseVisualStyleBackColor = true;
			this.btnAddLocalPictures.Click += new System.EventHandler(this.btnAddLocalPictures_Click);
			// 
			// panelStyle
			// 
			this.panelStyle.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.panelStyle, "panelStyle");
			this.panelStyle.Controls.Add(this.cmbRotationAngle);
			this.panelStyle.Controls.Add(this.txtRotationAngle);
			this.panelStyle.Controls.Add(this.cheKeepProportion);
			this.panelStyle.Controls.Add(this.Btn_FitCanvasSize);
			this.panelStyle.Controls.Add(this.cmbPicturePath);
			this.panelStyle.Controls.Add(this.txtImagePath);
			this.panelStyle.Name = "panelStyle";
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
			this.cmbRotationAngle.SelectedIndexChanged += new System.EventHandler(this.cmbRotationAngle_TextChanged);
			// 
			// txtRotationAngle
			// 
			resources.ApplyResources(this.txtRotationAngle, "txtRotationAngle");
			this.txtRotationAngle.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
			this.txtRotationAngle.Name = "txtRotationAngle";
			// 
			// cheKeepProportion
			// 
			resources.ApplyResources(this.cheKeepProportion, "cheKeepProportion");
			this.cheKeepProportion.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
			this.cheKeepProportion.Name = "cheKeepProportion";
			this.cheKeepProportion.Tag = "KeepProportion";
			this.cheKeepProportion.UseVisualStyleBackColor = true;
			this.cheKeepProportion.CheckedChanged += new System.EventHandler(this.cheKeepProportion_CheckedChanged);
			// 
			// Btn_FitCanvasSize
			// 
			this.Btn_FitCanvasSize.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
			resources.ApplyResources(this.Btn_FitCanvasSize, "Btn_FitCanvasSize");
			this.Btn_FitCanvasSize.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
			this.Btn_FitCanvasSize.Name = "Btn_FitCanvasSize";
			this.Btn_FitCanvasSize.Tag = "Rectangle";
			this.Btn_FitCanvasSize.UseVisualStyleBackColor = false;
			this.Btn_FitCanvasSize.Click += new System.EventHandler(this.Btn_FitCanvasSize_Click);
			// 
			// cmbPicturePath
			// 
			resources.ApplyResources(this.cmbPicturePath, "cmbPicturePath");
			this.cmbPicturePath.ForeColor = System.Drawing.Color.Black;
			this.cmbPicturePath.FormattingEnabled = true;
			this.cmbPicturePath.Name = "cmbPicturePath";
			this.cmbPicturePath.Tag = "Type";
			this.cmbPicturePath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_KeyPress);
			// 
			// txtImagePath
			// 
			resources.ApplyResources(this.txtImagePath, "txtImagePath");
			this.txtImagePath.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
			this.txtImagePath.Name = "txtImagePath";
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
			this.panelPosition.Controls.Add(this.txtWide);
			this.panelPosition.Controls.Add(this.labelwide);
			this.panelPosition.Controls.Add(this.txtLong);
			this.panelPosition.Controls.Add(this.labellong);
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
			// txtWide
			// 
			resources.ApplyResources(this.txtWide, "txtWide");
			this.txtWide.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
			this.txtWide.Name = "txtWide";
			this.txtWide.Tag = "Rectangle";
			this.txtWide.TextChanged += new System.EventHandler(this.Image_TextChanged);
			this.txtWide.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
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
			this.txtLong.TextChanged += new System.EventHandler(this.Image_TextChanged);
			this.txtLong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
			// 
			// labellong
			// 
			resources.ApplyResources(this.labellong, "labellong");
			this.labellong.ForeColor = System.Drawing.Color.FromArgb(123, 137, 161);
			this.labellong.Name = "labellong";
			// 
			// txtY
			// 
			resources.ApplyResources(this.txtY, "txtY");
			this.txtY.ForeColor = System.Drawing.Color.FromArgb(26, 29, 33);
			this.txtY.Name = "txtY";
			this.txtY.Tag = "Rectangle";
			this.txtY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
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
			this.txtX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
			// 
			// labelX
			// 
			resources.ApplyResources(this.labelX, "labelX");
			this.labelX.ForeColor = System.Drawing.Color.FromArgb(123, 137, 161);
			this.labelX.Name = "labelX";
			// 
			// symeDexImageForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "symeDexImageForm";
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panelDatabaseData.ResumeLayout(false);
			this.panelStyle.ResumeLayout(false);
			this.panelPosition.ResumeLayout(false);
			this.panelPosition.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
    }
}

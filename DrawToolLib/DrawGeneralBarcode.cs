/*
 * Builds, shows and stores a barcode object on a label drawing area. GenerateImage reads the first
 * value of DataSourceList and picks an encoder by type: the EAN13, JAN13 and ISBN classes, ZXing
 * for PDF417, and BarcodeLib for every other type. It caches the result in encodeImage and resizes
 * the object's rectangle to fit it. Draw paints that cached bitmap at the object's angle, and
 * MoveHandleTo turns handle drags into new zoom and height values before regenerating. The stream
 * and XML methods save and restore the same fields, while NorviTraGenerateImage paints straight
 * from an attribute record onto a caller's Graphics without touching this object's cached image.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BarcodeLib;
using BarcodeLib.Symbologies;
using DrawToolLib.Hepler;
using PrinterManager.ZPL;
using ZXing;
using ZXing.Common;

namespace DrawToolLib
{
	/// <summary>
	/// Represents a barcode in a draw area.
	/// </summary>
	public class DrawGeneralBarcode : DrawBarcode
	{
		#region 成员

		#region 常量
		/// <summary>
		/// Element names used to persist the fields; streams append the object's orderNumber to
		/// each name, while XML uses the bare name under the object's node.
		/// </summary>
		protected const string entryHeight = "Height";
		protected const string entryZoom = "Zoom";
		protected const string entryType = "BarcodeType";
		protected const string entryChkgenerate = "HasLabel";

		protected const string entryDisplaPosition = "DisplaPosition";
		protected const string entryLocaltype = "Localtype";

		protected const string entryFont = "Font";
		protected const string entryBarcodeImage = "BarcodeImage";
		/// <summary>
		/// MoveHandleTo divides drag distance by this width to turn pixels into zoom steps.
		/// </summary>
		protected const string entryOriginalSize = "OrgSize";//原始宽，用于只设置高度，不设置宽度调整宽度值
		#endregion

		#region 字段

		/// <summary>
		/// Selects which encoder branch GenerateImage and NorviTraGenerateImage take.
		/// </summary>
		private TYPE type;
		
		/// <summary>
		/// Last bitmap GenerateImage produced, or the error image when encoding failed; Draw paints
		/// it and both save paths write it out.
		/// </summary>
		private Image encodeImage;
		/// <summary>
		/// Width in pixels from the last GenerateImage run; zero means unknown, and MoveHandleTo
		/// then falls back to the image height.
		/// </summary>
		private int originalSize = 0;
		/// <summary>
		/// When true, the barcode's text is drawn under the bars, either by the dedicated encoders
		/// or by the label code in the default branch.
		/// </summary>
		private bool chkgenerate = false;
		/// <summary>
		/// Label alignment for the default branch: 1 left, 2 centred, 3 right; any other value
		/// leaves the white label band empty.
		/// </summary>
		private int displaPosition = 0;
		/// <summary>
		/// Handed to BarcodeLib as its LabelPosition in the default branch.
		/// </summary>
		private LabelPositions localtype;
		/// <summary>
		/// Magnification; the dedicated encoders take it as a byte, and the default branch scales
		/// the encoded width by zoom / 3.
		/// </summary>
		private int zoom;
		/// <summary>
		/// Total image height including the label's font height; zero means not set yet, so
		/// GenerateImage derives it from BarCodeHight.
		/// </summary>
		private int height = 0;
		private Font font;

		#endregion

		#endregion

		#region 构造方法
		//构造函数
		/// <summary>
		/// Construct new barcode.
		/// </summary>
		public DrawGeneralBarcode()
			: this(0, 0)
		{
		}

		#endregion

		#region Set方法
		private SolidBrush bru = new SolidBrush(Color.FromArgb(125, Color.Red));

		//条码显示最小的大小
		private int BarcodeMinimumSize = 2;
		/// <summary>
		/// Together with BarcodeMinimumSize, this bounds the zoom MoveHandleTo accepts to the range
		/// 2 to 40 inclusive.
		/// </summary>
		private int maxsize = 40;

		
		#endregion
		
		#region 构造函数

		/// <summary>
		/// Construct new barcode with setting position.
		/// </summary>
		/// <param name="x">point x of new barcode</param>
		/// <param name="y">point y of new barcode</param>
		public DrawGeneralBarcode(int x, int y)
			: base(x, y)
		{
            KeyName = "BarCode";
			Initialize();
		}
		#endregion
		#region 方法重写
		/// <summary>
		/// 克隆 Barcode 对象
		/// </summary>
		/// <returns></returns>
		public override DrawObject Clone()
		{
			// The copy starts at height 0 because the Height setter is not called, so its first
			// GenerateImage derives height from BarCodeHight plus the font height.
			DrawGeneralBarcode ret = new DrawGeneralBarcode();
			ret.Rectangle = Rectangle;
			ret.Data = Data;
			// The bitmap is cloned so the copy can be regenerated or disposed without affecting
			// this object's image; Font and DataSourceList are assigned, so both objects share
			// those instances.
			if (encodeImage != null)
				ret.encodeImage = (Bitmap)(encodeImage.Clone());
			ret.DataSource = DataSource;
			ret.InitialValue = this.InitialValue;
			ret.AddedValue = this.AddedValue;
			ret.EndValue = this.EndValue;
			ret.IntervalValue = this.IntervalValue;
			ret.BarCodeHight = this.BarCodeHight;
			ret.Key = this.Key;

			ret.Type = this.Type;
			ret.Chkgenerate = this.Chkgenerate;
			ret.DisplaPosition = this.DisplaPosition;
			ret.Localtype = this.Localtype;
			ret.AngleRound = this.AngleRound;
			ret.Font = this.Font;
			ret.Zoom = this.Zoom;
            ret.DataSourceList = DataSourceList;
			FillDrawObjectFields(ret);
			return ret;
		}
		/// <summary>
		/// Draw barcode on graphics object defined in paramater.
		/// </summary>
		/// <param name="g">origin graphics object</param>
		public override void Draw(Graphics g)
		{
			// Nothing is shown until GenerateImage has produced an image.
			if (encodeImage == null)
				return;
			Rectangle rect = DrawRectangle.GetNormalizedRectangle(Rectangle);
			// A copy is rotated so the cached encodeImage stays upright; the 0-degree case draws
			// the cached image itself.
			Bitmap image = new Bitmap(encodeImage);
			// Only the four right angles draw anything; any other AngleRound value paints nothing
			// but still regenerates below.
			switch (AngleRound)
			{
				case 0:
					g.DrawImage(encodeImage, rect.X, rect.Y, rect.Width, rect.Height);
					break;
				case 90:
					image.RotateFlip(RotateFlipType.Rotate90FlipNone);
					g.DrawImage(image, rect.X, rect.Y, rect.Width, rect.Height);
					break;
				case 180:
					image.RotateFlip(RotateFlipType.Rotate180FlipNone);
					g.DrawImage(image, rect.X, rect.Y, rect.Width, rect.Height);
					break;
				case 270:
					image.RotateFlip(RotateFlipType.Rotate270FlipNone);
					g.DrawImage(image, rect.X, rect.Y, rect.Width, rect.Height);
					break;
				default:
					break;
			}
			// Regenerating after painting means each paint shows the image built from the data at
			// the previous call, and the next paint picks up any changed data.
			GenerateImage();
		}
		/// <summary>
		/// 根据参数重新生成条码
		/// </summary>
		public override void GenerateImage()
		{
			// Without a data list, the existing image and rectangle are left unchanged.
			if (DataSourceList == null)
				return;
			string strValue = UtilsHelper.GetFirstValue(DataSourceList);
			// Example: BarCodeHight 50 with a font height of 12 gives height 62.
			if (height == 0)
			{
				height = (int)BarCodeHight + font.Height;
			}
			// BarCodeHight is reset to the bar part first; if that is 5 or less the total is
			// raised, e.g. height 15 with font 12 gives BarCodeHight 3 and height 17.
			if ((BarCodeHight = height - font.Height) <= 5)
			{
				height = font.Height + 5;
			}
			Bitmap tempImage = null;
			// Stays 1 only when the default branch fails to encode.
			int width = 1;
			// Without an earlier image, a blank square as tall as the barcode stands in for it, so
			// a first generation that fails still shows the error mark below.
			if (encodeImage == null)
				encodeImage = new Bitmap(height, height);
			switch (this.type)
			{
				// The dedicated encoders take byte settings, so values above 255 wrap (height 300
				// becomes 44); if an encoder returns null the earlier image is kept and its width
				// is reused.
				case TYPE.EAN13:
					{
						EAN13 encodeEAN1 = new EAN13();
						encodeEAN1.Magnify = (byte)Zoom;
						encodeEAN1.Heigth = (byte)height;
						encodeEAN1.FontSize = (byte)font.Size;
						encodeEAN1.IncludeLabel = this.Chkgenerate;
						encodeEAN1.Font = font;
						tempImage = encodeEAN1.GetCodeImage(strValue);
						if (tempImage != null)
							encodeImage = tempImage;
						width = encodeImage.Width;
						break;
					}
				case TYPE.JAN13:
					{
						JAN13 encodeJAN1 = new JAN13();
						encodeJAN1.Magnify = (byte)Zoom;
						encodeJAN1.Heigth = (byte)height;
						encodeJAN1.FontSize = (byte)font.Size;
						encodeJAN1.IncludeLabel = this.Chkgenerate;
						encodeJAN1.Font = font;
						tempImage = encodeJAN1.GetCodeImage(strValue);
						if (tempImage != null)
							encodeImage = tempImage;
						width = encodeImage.Width;
						break;
					}
				case TYPE.ISBN:
					{
						ISBN encodeISBN1 = new ISBN();
						encodeISBN1.Magnify = (byte)Zoom;
						encodeISBN1.Heigth = (byte)height;
						encodeISBN1.FontSize = (byte)font.Size;
						encodeISBN1.IncludeLabel = this.Chkgenerate;
						encodeISBN1.Font = font;
						tempImage = encodeISBN1.GetCodeImage(strValue);
						if (tempImage != null)
							encodeImage = tempImage;
						width = encodeImage.Width;
						break;
					}
				// The output width follows the requested width and the encoded content, and width
				// is read back from the image that comes out.
				case TYPE.PDF417:
					{
						//根据内容自动缩放
						//将内容转换成Bitmap图片
						BarcodeWriter write = new BarcodeWriter()
						{
							Format = BarcodeFormat.PDF_417,
							Options = new EncodingOptions()
							{
								Height = this.height,
								Width = this.zoom * 143, // ZXing.Net has no Zoom: the symbol is stretched 143 pixels wider for each zoom step
								GS1Format = true,
								PureBarcode = false
							}
						};
						tempImage = write.Write(strValue);
						if (tempImage != null)
							encodeImage = tempImage;
						width = encodeImage.Width;
						break;
					}
				// BarcodeLib encodes at the height given; the result is then stretched sideways by
				// Zoom / 3 with integer division, e.g. 300 px at Zoom 4 becomes 400 px.
				default:
					{
						var barcode = new Barcode();
						barcode.LabelPosition = localtype;
						tempImage = (Bitmap)barcode.Encode(type, strValue, 1, height);
						if (tempImage != null)
						{
							width = tempImage.Width * Zoom / 3;
							encodeImage = new Bitmap(width, height);
							var newg = Graphics.FromImage(encodeImage);
							// Nearest-neighbour sampling keeps bar edges sharp instead of blending
							// them into grey.
							newg.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
							// Only the width is stretched; the height stays as encoded.
							newg.DrawImage(tempImage, 0, 0, width, tempImage.Height);
							//绘制字符串
							if (Chkgenerate)
							{
								// A white band one font height tall is painted over the bottom of
								// the bars before the text is drawn; e.g. width 600 and text width
								// 200 put centred text at x 200 and right-aligned text at x 400.
								PointF pf = new PointF(0, tempImage.Height - font.Height);
								SizeF sf = newg.MeasureString(strValue, font);
								newg.FillRectangle(Brushes.White, new RectangleF(pf, new Size(width, font.Height)));
								switch (DisplaPosition)
								{
								    //左
									case 1:
										{
											newg.DrawString(strValue, font, new SolidBrush(Color.Black), 0, tempImage.Height - font.Height);
											break;
										}
                                    //中	
									case 2:
										{
											newg.DrawString(strValue, font, new SolidBrush(Color.Black), (width - sf.Width) / 2, tempImage.Height - font.Height);
											break;
										}
									case 3:
										{
										    //右
											newg.DrawString(strValue, font, new SolidBrush(Color.Black), width - sf.Width, tempImage.Height - font.Height);
											break;
										}
								}
							}
						}
						break;
					}
			}
			// Recorded even when encoding failed, so the next drag starts from this width.
			originalSize = width;

			// A null tempImage means this run's encoder produced nothing, so the earlier image is
			// overlaid with the error icon.
			if (tempImage == null)
			{
				// If none was ever generated, encodeImage is the blank stand-in set above.
				Bitmap image = new Bitmap(encodeImage.Width, encodeImage.Height);
				Graphics g = Graphics.FromImage(image);
				// The icon is half the image height and at most 32 pixels, e.g. 20 for a 40-pixel
				// image; its position is computed as if it were 32 pixels.
				int iconSize = image.Height / 2 > 32 ? 32 : image.Height / 2;
				g.DrawImage(encodeImage, 0, 0);
				g.DrawImage(DrawResource.symeDex_Error, new Rectangle((encodeImage.Width - 32) / 2, (encodeImage.Height - 32) / 2, iconSize, iconSize));
				encodeImage = image;
				// At 90 or 270 degrees the rectangle swaps width and height because Draw rotates
				// the image into it.
				if (this.AngleRound % 180 == 0)
					SetRectangle(this.Rectangle.X, this.Rectangle.Y, encodeImage.Width, encodeImage.Height);
				else
					SetRectangle(this.Rectangle.X, this.Rectangle.Y, encodeImage.Height, encodeImage.Width);
			}
			else
			{
				// On success the rectangle takes the computed width and the height field rather
				// than the bitmap's own height.
				if (this.AngleRound % 180 == 0)
					SetRectangle(this.Rectangle.X, this.Rectangle.Y, width, this.height);
				else
					SetRectangle(this.Rectangle.X, this.Rectangle.Y, this.height, width);
			}
		}
		#endregion

		#region 静态生成方法
		/// <summary>
		/// 生成Mark
		/// </summary>
		/// <param name="barCode"></param>
		/// <param name="_g"></param>
        public void NorviTraGenerateImage(AttributeHepler.Attribute barCode, Graphics _g)
		{
            // Only an empty string is rejected; any other data goes to the encoders.
            if (barCode.Data == "")
                return;
		    // This local hides the field, so the object's cached image is left untouched.
		    Bitmap encodeImage = null;
		    int width = 0;
			switch (barCode.Type)
			{
				case TYPE.EAN13:
					{
						EAN13 encodeEAN1 = new EAN13();
						encodeEAN1.Magnify = (byte)(barCode.Zoom );
                        // When rotated a quarter turn, the attribute's Width is the barcode's
                        // vertical extent on the page, so it becomes the encoder height.
                        if (barCode.AngleRound % 180 == 0)
                            encodeEAN1.Heigth = (byte)(barCode.Height );
                        else
                            encodeEAN1.Heigth = (byte)(barCode.Width );
						encodeEAN1.FontSize = (byte)barCode.Font.Size;
						encodeEAN1.IncludeLabel = barCode.HasLabel;
						encodeEAN1.Font = barCode.Font;
						encodeImage = encodeEAN1.GetCodeImage(barCode.Data);
						width = encodeImage.Width;
						break;
					}
				case TYPE.JAN13:
					{
						JAN13 encodeJAN1 = new JAN13();
						encodeJAN1.Magnify = (byte)(barCode.Zoom );
                        if (barCode.AngleRound % 180 == 0)
                            encodeJAN1.Heigth = (byte)(barCode.Height);
                        else
                            encodeJAN1.Heigth = (byte)(barCode.Width );
						encodeJAN1.FontSize = (byte)barCode.Font.Size;
						encodeJAN1.IncludeLabel = barCode.HasLabel;
						encodeJAN1.Font = barCode.Font;
						encodeImage = encodeJAN1.GetCodeImage(barCode.Data);
						width = encodeImage.Width;
						break;
					}
				case TYPE.ISBN:
					{
						ISBN encodeISBN1 = new ISBN();
						encodeISBN1.Magnify = (byte)(barCode.Zoom );
						if (barCode.AngleRound % 180 == 0)
							encodeISBN1.Heigth = (byte)(barCode.Height);
						else
							encodeISBN1.Heigth = (byte)(barCode.Width);
						encodeISBN1.FontSize = (byte)barCode.Font.Size;
						encodeISBN1.IncludeLabel = barCode.HasLabel;
						encodeISBN1.Font = barCode.Font;
						encodeImage = encodeISBN1.GetCodeImage(barCode.Data);
						width = encodeImage.Width;
						break;
					}
				case TYPE.PDF417:
					{
						//根据内容自动缩放
						//将内容转换成Bitmap图片
						BarcodeWriter write = new BarcodeWriter()
						{
							Format = BarcodeFormat.PDF_417,
							Options = new EncodingOptions()
							{
								Height = barCode.AngleRound % 180 == 0 ? barCode.Height : barCode.Width,
								Width = barCode.Zoom * 143, // ZXing.Net has no Zoom: the symbol is stretched 143 pixels wider for each Zoom step
								GS1Format = true,
								PureBarcode = false
							}
						};
						encodeImage = write.Write(barCode.Data);
						width = encodeImage.Width;
						break;
					}
				default:
					{
						// This branch always encodes at barCode.Height and takes its label
						// position from this object's localtype, not from the attribute.
						var barcode = new Barcode();
						barcode.LabelFont = barCode.Font;
						barcode.LabelPosition = localtype;
						encodeImage = (Bitmap)barcode.Encode(barCode.Type, barCode.Data, 1, barCode.Height);
						// The bitmap is not resized here; DrawImage stretches it to this width
						// later.
						width = encodeImage.Width * barCode.Zoom / 3;
						break;
					}
			}
			int drawWidth = width;
			int drawHeight = barCode.Height;
			int drawX = barCode.StartX,
				drawY = barCode.StartY;

			//旋转	
			var transform = _g.Transform;
            transform.RotateAt(barCode.AngleRound, new PointF(drawX, drawY));
			_g.Transform = transform;
			switch (barCode.AngleRound)
			{
				case 90:
					// For quarter turns, the attribute's Height and Width describe the box on the
					// page, which in the rotated frame are the image's width and height.
					drawWidth = barCode.Height;
					drawHeight = barCode.Width;
					drawY -= drawHeight;
					break;
				case 180:
					drawY -= drawHeight;
					drawX -= drawWidth;
					break;
				case 270:
					drawWidth = barCode.Height;
					drawHeight = barCode.Width;
					drawX -= drawWidth;
					break;
			}
            _g.DrawImage(encodeImage, drawX, drawY, drawWidth, drawHeight);
			// The dedicated encoders already drew their own label through IncludeLabel; only the
			// default branch adds text here, inside the rotated frame so the text turns with the
			// bars.
			switch (barCode.Type)
			{
				case TYPE.EAN13:
					break;
				case TYPE.JAN13:
					break;
				case TYPE.ISBN:
					break;
				default:
					if (barCode.HasLabel)
					{
						PointF pf = new PointF(drawX - 1, drawHeight - barCode.Font.Height + drawY);//让字体边线不被边缩掉
						SizeF sf = _g.MeasureString(barCode.Data, barCode.Font);
						_g.FillRectangle(Brushes.White, new RectangleF(pf, new Size(drawWidth + 1, barCode.Font.Height)));
						switch (barCode.DisplaPosition)
						{
							case 1:
								{
									_g.DrawString(barCode.Data, barCode.Font, new SolidBrush(Color.Black), drawX, drawHeight - barCode.Font.Height + drawY);
									break;
								}
							case 2:
								{
									_g.DrawString(barCode.Data, barCode.Font, new SolidBrush(Color.Black), drawX  + (drawWidth - sf.Width) / 2, drawHeight - barCode.Font.Height + drawY);
									break;
								}
							case 3:
								{
									_g.DrawString(barCode.Data, barCode.Font, new SolidBrush(Color.Black), drawX + drawWidth - sf.Width, drawHeight - barCode.Font.Height + drawY);
									break;
								}
						}
					}
					break;
			}
            // Rotating back about the same point restores the caller's orientation for later
            // drawing on the same Graphics.
            transform.RotateAt(-barCode.AngleRound, new PointF(barCode.StartX, barCode.StartY));
            _g.Transform = transform;
        }
		#endregion

		#region 序列化和写出XML
		/// <summary>
		/// Load properties to this drawobject from serialization info defined in paramater.
		/// </summary>
		/// <param name="info">serialization info</param>
		/// <param name="orderNumber"></param>
		public override void LoadFromStream(SerializationInfo info, int orderNumber)
		{
			// Each key is an entry name followed by orderNumber, e.g. Height3 for object 3, so
			// several objects can share one SerializationInfo; names must match those SaveToStream
			// writes, and base fields load last.
			encodeImage = (Bitmap)(info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryBarcodeImage, orderNumber), typeof(Bitmap)));
			// Enums are stored as enum values and read back as Int32.
			type = (TYPE)info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryType, orderNumber));
			chkgenerate = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryChkgenerate, orderNumber));
			localtype = (LabelPositions)info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryLocaltype, orderNumber));
			AngleRound = (int)(info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryAngleRound, orderNumber), typeof(int)));
			font = (Font)(info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryFont, orderNumber), typeof(Font)));
			height = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryHeight, orderNumber));
			zoom = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryZoom, orderNumber));
			originalSize = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryOriginalSize, orderNumber));
			AddedValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryAddedValue, orderNumber));
			InitialValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryInitialValue, orderNumber));
			EndValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryEndValue, orderNumber));
			IntervalValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryIntervalValue, orderNumber));
			BarCodeHight = float.Parse(info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryBarCodeHight, orderNumber)));
			Key = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryKey, orderNumber)); 
			DisplaPosition = int.Parse(info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryDisplaPosition, orderNumber)));
			DataSource.DataSourceType = info.GetUInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryDataSourceType, orderNumber));
			DataSource.FirstValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryFirstValue, orderNumber));
			DataSource.ColumnName = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryColumnName, orderNumber));
			DataSource.QuerySql = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryQuerySql, orderNumber));
			DataSource.ConnectionStr = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryConnectionStr, orderNumber));
			DataSource.TableName = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryTableName, orderNumber));
			DataSource.ConnectType = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryConnectType, orderNumber));
            // The list is stored as a single string and rebuilt by the matching XmlDocumentHelper
            // conversion.
            DataSourceList = XmlDocumentHelper.StringToListForDictionary(info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryDataSourceList, orderNumber)));
			base.LoadFromStream(info, orderNumber);
		}

		/// <summary>
		/// Write properties of this drawobject to serializaiton info defined in paramater.
		/// </summary>
		/// <param name="info">serialization info</param>
		/// <param name="orderNumber"></param>
		public override void SaveToStream(SerializationInfo info, int orderNumber)
		{
			// Writes the same keys LoadFromStream reads, including the cached bitmap.
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryBarcodeImage, orderNumber), encodeImage);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryType, orderNumber), type);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryChkgenerate, orderNumber), chkgenerate);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryLocaltype, orderNumber), localtype);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryAngleRound, orderNumber), AngleRound);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryFont, orderNumber), font);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryHeight, orderNumber), height);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryZoom, orderNumber), zoom);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryOriginalSize, orderNumber), originalSize);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryAddedValue, orderNumber), AddedValue);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryInitialValue, orderNumber), InitialValue);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryEndValue, orderNumber), EndValue);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryIntervalValue, orderNumber), IntervalValue);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryBarCodeHight, orderNumber), BarCodeHight);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryKey, orderNumber), Key);

			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawGeneralBarcode.entryDisplaPosition, orderNumber), displaPosition);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryDataSourceType, orderNumber), DataSource.DataSourceType);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryFirstValue, orderNumber), DataSource.FirstValue);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryColumnName, orderNumber), DataSource.ColumnName);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryQuerySql, orderNumber), DataSource.QuerySql);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryConnectionStr, orderNumber), DataSource.ConnectionStr);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryTableName, orderNumber), DataSource.TableName);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryConnectType, orderNumber), DataSource.ConnectType);
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", DrawObject.entryDataSourceList, orderNumber), XmlDocumentHelper.DictionaryListToString(DataSourceList));
			
			base.SaveToStream(info, orderNumber);
		}

		/// <summary>
		/// 输出为XML
		/// </summary>
		/// <param name="node"></param>
		public override void SaveToXML(XmlElement node)
		{
            // Height is not written here; LoadFromXML reads the Height and, when rotated, Width
            // elements from the same node.
            XmlDocumentHelper.AddImage2Xml(node, entryBarcodeImage, encodeImage);
			XmlDocumentHelper.AddXmlElement(node, entryType, type.ToString());
			XmlDocumentHelper.AddXmlElement(node, entryChkgenerate, chkgenerate);
			XmlDocumentHelper.AddXmlElement(node, entryLocaltype, localtype);
			XmlDocumentHelper.AddFont2Xml(node, entryFont, font);
			XmlDocumentHelper.AddXmlElement(node, entryZoom, zoom);
			XmlDocumentHelper.AddXmlElement(node, entryOriginalSize, originalSize);
			XmlDocumentHelper.AddXmlElement(node, entryDisplaPosition, displaPosition);
			base.SaveToXML(node);
		}
		/// <summary>
		/// 用XML重新载入
		/// </summary>
		/// <param name="node"></param>
		public override void LoadFromXML(XmlNode node)
		{
            encodeImage = XmlDocumentHelper.ReadImage2Xml(node, entryBarcodeImage);
			// A missing or unknown type name falls back to CODE128.
			try
			{
				type = (TYPE)Enum.Parse(typeof(TYPE),
					XmlDocumentHelper.ReadXmlElement(node, entryType));
			}
			catch
			{
				type = TYPE.CODE128;
			}
			chkgenerate = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryChkgenerate));
			// Unlike the type, the label position has no fallback, so an unreadable value throws
			// out of the load.
			localtype = (BarcodeLib.LabelPositions)Enum.Parse(typeof(BarcodeLib.LabelPositions),
				XmlDocumentHelper.ReadXmlElement(node, entryLocaltype));
			AngleRound = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryAngleRound));
			font = XmlDocumentHelper.ReadFont2Xml(node, entryFont);
			height = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryHeight));
			zoom = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryZoom));
			originalSize = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryOriginalSize));
			displaPosition = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryDisplaPosition));
			// At 90 or 270 degrees the stored Width is the barcode's vertical extent, so it
			// replaces the height read above.
			if (AngleRound % 180 == 90)
			{
				height = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, "Width"));
			}
			base.LoadFromXML(node);
			XmlDocumentHelper.AddStep2Xml(node);
			// Regenerating after loading replaces the stored image whenever a data list is
			// present, so the bitmap reflects the current data.
			GenerateImage();
		}
		#endregion

		#region 鼠标事件
		/// <summary>
		/// Get cursor for the handle defined in paramater.
		/// </summary>
		/// <param name="handleNumber">handle number</param>
		/// <returns>the cursor for the handle</returns>
		public override Cursor GetHandleCursor(int handleNumber)
		{
			// Handles run 1 top-left, 2 top, 3 top-right, 4 right, 5 bottom-right, 6 bottom, 7
			// bottom-left, 8 left; both branches return the same cursor for each handle.
			if (AngleRound % 180 == 0)
			{
				switch (handleNumber)
				{
					case 1:
						return Cursors.SizeNWSE;
					case 2:
						return Cursors.SizeNS;
					case 5:
						return Cursors.SizeNWSE;
					case 6:
						return Cursors.SizeNS;
					case 7:
						return Cursors.SizeNESW;
					case 8:
						return Cursors.SizeWE;
					case 3:
						return Cursors.SizeNESW;
					case 4:
						return Cursors.SizeWE;
					default:
						return Cursors.Default;
				}
			}
			else
			{
				switch (handleNumber)
				{
					case 1:
						return Cursors.SizeNWSE;
					case 2:
						return Cursors.SizeNS;
					case 3:
						return Cursors.SizeNESW;
					case 7:
						return Cursors.SizeNESW;
					case 8:
						return Cursors.SizeWE;
					case 5:
						return Cursors.SizeNWSE;
					case 6:
						return Cursors.SizeNS;
					case 4:
						return Cursors.SizeWE;
					default:
						return Cursors.Default;
				}
			}

		}
		/// <summary>
		/// 鼠标事件
		/// </summary>
		/// <param name="g"></param>
		public override void DrawTracker(Graphics g)
		{
			// Handles are black by default, grey when locked and red for the first selected
			// object.
			if (!Selected)
				return;
			SolidBrush brush = new SolidBrush(Color.Black);
			if (Lock)
				brush = new SolidBrush(Color.FromArgb(125, Color.Gray));
			else if (FirstSelected)
				brush = new SolidBrush(Color.FromArgb(125, Color.Red));
			for (int i = 1; i <= HandleCount; i++)
			{
				g.FillEllipse(brush, GetHandleRectangle(i));
			}
			brush.Dispose();
			bru.Dispose();
		}

		/// <summary>
		/// 设置
		/// </summary>
		/// <param name="point"></param>
		/// <param name="handleNumber"></param>
		public override void MoveHandleTo(Point point, int handleNumber)
		{
			// Any exception inside is swallowed, leaving the fields as they were when it was
			// thrown.
			try
			{
				if (originalSize == 0)
					originalSize = encodeImage.Height;
				int left = Rectangle.Left;
				int top = Rectangle.Top;
				int right = Rectangle.Right;
				int bottom = Rectangle.Bottom;
				// When the barcode is upright, horizontal drags change zoom and vertical drags
				// change height; rotated, the roles swap.
				int tempZoom = zoom;
				if (AngleRound % 180 == 0)
				{
					switch (handleNumber)
					{
						case 1:
							// Left-side handles: e.g. originalSize 300 and zoom 3 need a 100 px
							// drag (100 * 3 = 300); dragging left gives 100 * 3 / 300 + 3 = 4, and
							// the left edge then moves so the right edge stays put.
							if (Math.Abs(left - point.X) * zoom >= originalSize)
							{
								tempZoom = (left - point.X) * zoom / originalSize + zoom;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									left = right - encodeImage.Width;
								}
							}
							top = point.Y;
							break;
						case 2:
							top = point.Y;
							break;
						case 3:
							// Right-side handles need a drag of originalSize / zoom pixels; the
							// new zoom is the new width scaled, e.g. left 0, point 400, zoom 3,
							// originalSize 300 gives 4.
							if (Math.Abs(point.X - right) * zoom / originalSize >= 1)
							{
								tempZoom = (point.X - left) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									right = point.X + encodeImage.Width;
								}
							}
							top = point.Y;
							break;
						case 4:
							if (Math.Abs(point.X - right) * zoom / originalSize >= 1)
							{
								tempZoom = (point.X - left) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									right = point.X + encodeImage.Width;
								}
							}
							break;
						case 5:
							if (Math.Abs(point.X - right) * zoom / originalSize >= 1)
							{
								tempZoom = (point.X - left) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									right = point.X + encodeImage.Width;
								}
							}
							bottom = point.Y;
							break;
						case 6:
							bottom = point.Y;
							break;
						case 7:
							if (Math.Abs(left - point.X) * zoom >= originalSize)
							{
								tempZoom = (left - point.X) * zoom / originalSize + zoom;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									left = right - encodeImage.Width;
								}
							}
							bottom = point.Y;
							break;
						case 8:
							if (Math.Abs(left - point.X) * zoom >= originalSize)
							{
								// This handle clamps zoom to maxsize and to BarcodeMinimumSize.
								zoom = (left - point.X) * zoom / originalSize + zoom;
								zoom = zoom <= maxsize ? (zoom >= BarcodeMinimumSize ? zoom : BarcodeMinimumSize) : maxsize;
								GenerateImage();
								left = right - encodeImage.Width;
							}
							break;
					}
					// Upright, the vertical extent of the dragged rectangle becomes the total
					// image height.
					height = Math.Abs(bottom - top);
				}
				else
				{
					switch (handleNumber)
					{
						case 1:
							// Rotated, top-side handles set zoom from the distance between the
							// pointer and the bottom edge, and the bottom edge stays fixed.
							if (Math.Abs(bottom - point.Y) * zoom / originalSize >= 1)
							{
								tempZoom = (bottom - point.Y) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									top = bottom - encodeImage.Width;
								}
							}
							left = point.X;
							break;
						case 2:
							if (Math.Abs(bottom - point.Y) * zoom / originalSize >= 1)
							{
								tempZoom = (bottom - point.Y) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									top = bottom - encodeImage.Width;
								}
							}
							break;
						case 3:
							if (Math.Abs(bottom - point.Y) * zoom / originalSize >= 1)
							{
								tempZoom = (bottom - point.Y) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									top = bottom - encodeImage.Width;
								}
							}
							right = point.X;
							break;
						case 4:
							right = point.X;
							break;
						case 5:
							// Rotated, bottom-side handles set zoom from the distance between the
							// pointer and the top edge, and the top edge stays fixed.
							if (Math.Abs(point.Y - bottom) * zoom / originalSize >= 1)
							{
								tempZoom = (point.Y - top) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									bottom = top + encodeImage.Width;
								}
							}
							right = point.X;
							break;
						case 6:
							if (Math.Abs(point.Y - bottom) * zoom / originalSize >= 1)
							{
								tempZoom = (point.Y - top) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									bottom = top + encodeImage.Width;
								}
							}
							break;
						case 7:
							if (Math.Abs(point.Y - bottom) * zoom / originalSize >= 1)
							{
								tempZoom = (point.Y - top) * zoom / originalSize;
								if (tempZoom != zoom && tempZoom <= maxsize && tempZoom >= BarcodeMinimumSize)
								{
									zoom = tempZoom;
									GenerateImage();
									bottom = top + encodeImage.Width;
								}
							}
							left = point.X;
							break;
						case 8:
							left = point.X;
							break;
					}
					// Rotated, the horizontal extent becomes the height, since the bars run across
					// the page.
					height = Math.Abs(right - left);
				}

				// GenerateImage then resizes the rectangle to the new image, so the dragged size
				// is replaced by the image's own size.
				SetRectangle(left, top, right - left, bottom - top);
				GenerateImage();
			}
			catch
			{
				
			}
		}
		#endregion

		#region 属性
		//内部属性
		public int Height
		{
			// Write-only; at 90 or 270 degrees the value becomes the rectangle's width and the old
			// width becomes its height, and nothing is regenerated until GenerateImage runs.
			set
			{
				if (AngleRound % 180 == 0)
				{
					SetRectangle(Rectangle.X, Rectangle.Y, Rectangle.Width, value);
				}
				else
				{
					SetRectangle(Rectangle.X, Rectangle.Y, value, Rectangle.Width);
				}
				height = value;
			}
		}
		/// <summary>
		/// Setting Zoom, Type, Chkgenerate, DisplaPosition, Localtype or Font only stores the
		/// value; ApplyProperties must run before the image changes.
		/// </summary>
		public int Zoom
		{
			get
			{
				return zoom;
			}
			set
			{
				zoom = value;
			}
		}
		public TYPE Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		public bool Chkgenerate
		{
			get
			{
				return chkgenerate;
			}
			set
			{
				chkgenerate = value;
			}
		}
		public int DisplaPosition
		{
			get
			{
				return displaPosition;
			}
			set
			{
				displaPosition = value;
			}
		}
		public LabelPositions Localtype
		{
			get
			{
				return localtype;
			}
			set
			{
				localtype = value;
			}
		}

		public Font Font
		{
			get
			{
				return font;
			}
			set
			{
				font = value;
			}
		}

		/// <summary>
		/// 应用属性，重新生成条码
		/// </summary>
		public override void ApplyProperties()
		{
			// Rebuilds the image and rectangle from the current property values.
			GenerateImage();
		}

		#endregion

		#region ZPL指令相关
		public override string Translate2ZPL(int dpi)
		{
            			// The bounding box, zoom, angle, type, label flag and dpi are passed to
            			// the ZPL helper as one barcode command.
            			Rectangle rect = GetBoundingBox();
			
			StringBuilder result = new StringBuilder();
            //条码
			result.Append(ZPLPrinterHelper.ZPL_DrawBarcode(rect.X,rect.Y,rect.Width,rect.Height ,this.zoom,GetData(),this.AngleRound,this.Type,this.Chkgenerate,dpi));
			return result.ToString();
		}
        #endregion

		#region 父类集成方法
		//增删操作
		//put into echo operation list
        protected void DeleteLastObject(DrawArea drawArea)
        {
            // Removes the most recently added object, returns to the pointer tool, repaints, and
            // marks the document as changed.
            drawArea.GraphicsList.UnselectAll();
            drawArea.GraphicsList.DeleteLastAddedObject();
            drawArea.ActiveTool = DrawToolType.Pointer;
            drawArea.ReleaseTool();
            drawArea.Refresh();
            drawArea.SetDirty();
        }
		#endregion
	}
}

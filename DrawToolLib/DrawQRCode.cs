/*
 * Renders one barcode as a GDI+ bitmap for a drawing surface: GenerateImage picks a ZXing writer
 * and symbology from QRCodeType, sizes the requested output from the integer zoom, encodes the
 * first value of DataSourceList, and then resizes the object's rectangle to the resulting bitmap.
 * Draw only paints that cached bitmap, so every change to zoom, type, level or data must be
 * followed by GenerateImage, as ApplyProperties, MoveHandleTo and both load paths do.
 * Corner-handle drags change zoom rather than free width and height. Persistence goes through
 * SerializationInfo keys suffixed with the object's order number, or through XML elements, and
 * both loaders regenerate the image last.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BarcodeLib;
using System.Globalization;
using DrawToolLib.Hepler;
using ZXing;
using ZXing.Rendering;
using System.Drawing.Imaging;



namespace DrawToolLib
{
    /// <summary>
    /// Keeps its own symbology, error-correction and zoom state on top of DrawBarcode, and replaces
    /// the base image generation, drawing, tracker and resize behaviour.
    /// </summary>
    public class DrawQRCode : DrawBarcode
    {
        #region 属性
        /// <summary>
        /// Entry names are prefixes: the stream methods append orderNumber, so for object 3 the
        /// zoom is stored under "Zoom3", while the XML methods use the bare name as an element
        /// name.
        /// </summary>
        protected const string entryECLevel = "ECLevelBits";
        protected const string entryECLevelName = "ECLevelName";
        protected const string entryECLevelordinal = "ECLevelordinal";
        protected const string entryZoom = "Zoom";
        protected const string entryOriginalSize = "OrgSize";


        /// <summary>
        /// Pixels per barcode module; GenerateImage multiplies it by a per-symbology module count,
        /// and MoveHandleTo keeps it between 2 and 40 while dragging.
        /// </summary>
        private int zoom;     //放大倍数
        /// <summary>
        /// Persisted with the object, but GenerateImage takes the image size from zoom instead of
        /// from this value.
        /// </summary>
        private int qrCodeWidth;  //宽度
        private int qrCodeHeight; //高度
        private string qrCodeType; //二维码类型
        /// <summary>
        /// Holds whichever label the current symbology's mapper expects: "Low", "Medium", "Medium
        /// High" or "High" for QR, "L0" to "L8" or "AUTO" for PDF417.
        /// </summary>
        private string ecLevel;  //L M Q H
        /// <summary>
        /// Module count of the symbol's width, recomputed as Rectangle.Width / zoom at the start of
        /// every handle drag.
        /// </summary>
        private int originalSize;  //记录最初大小

        /// <summary>
        /// Optional preset options; each case in the generators uses them only when they are of the
        /// matching options type, and otherwise builds fresh options from zoom and ECLevel.
        /// </summary>
        private ZXing.Common.EncodingOptions EncodingOptions
        {
            get;
            set;
        }

        #endregion

        #region 构造函数
        public DrawQRCode()
            : this(0, 0)
        {
        }

        public DrawQRCode(int x, int y)
            : base(x, y)
        {
            // KeyName is set before Initialize so that base initialization already sees this
            // object's key name.
            KeyName = "QRCode";
            Initialize();
        }
        #endregion

        #region 克隆
        public override DrawObject Clone()
        {                            
            // Copies symbology state and data-source values one by one, then lets
            // FillDrawObjectFields copy the shared drawing-object fields.
            DrawQRCode clone = new DrawQRCode();
            clone.Rectangle = Rectangle;
            clone.Data = Data;
            // The bitmap is duplicated with Clone so the copy and the original hold separate
            // Bitmap objects; a missing image stays null on the clone.
            if(this.Image!=null)
            clone.Image = (Bitmap)this.Image.Clone();
            clone.Zoom = Zoom;
            clone.ECLevel = ECLevel;
          
            clone.DataSource = DataSource;
            clone.InitialValue = InitialValue;
            clone.AddedValue = AddedValue;
            clone.EndValue = EndValue;
            clone.IntervalValue = IntervalValue;
            clone.qrCodeType = qrCodeType;
            clone.DataSourceList = DataSourceList;
            FillDrawObjectFields(clone);
            return clone;
        }
        #endregion

        #region 画
        public override void Draw(System.Drawing.Graphics g)
        {
            if (Image == null)
                return;
            // Normalizing keeps the bitmap anchored at the true top-left corner even if the stored
            // rectangle has a negative width or height after a drag.
            Rectangle r = DrawRectangle.GetNormalizedRectangle(this.Rectangle);
            // Draws without a target size, so the bitmap is never stretched to the rectangle;
            // GenerateImage keeps the rectangle equal to the bitmap size instead.
            g.DrawImage(Image, r.X, r.Y);

        }
        #endregion

        #region ApplyProperties
        public override void ApplyProperties()
        {
            // update object
            GenerateImage();
        }
        #endregion

        #region GenerateImage
        /// <summary>
        /// 生成图形
        /// </summary>
        public override void GenerateImage()
        {
            try
            {
                BarcodeWriter qrCodeWriter;
                // A null or unrecognised type falls through to the default case, which builds the
                // same QR writer as "QR_CODE".
                switch (QRCodeType)
                {
                    // Example: zoom 4 requests an 84 x 84 pixel QR image; Margin 0 leaves no quiet
                    // zone, so the image edge is the symbol edge.
                    case "QR_CODE":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.QR_CODE,
                            Options = EncodingOptions as ZXing.QrCode.QrCodeEncodingOptions ?? new ZXing.QrCode.QrCodeEncodingOptions
                            {
                                CharacterSet = "UTF-8",
                                Width = zoom * 21, Height = zoom * 21, // ZXing.Net has no Zoom: zoom pixels per module of a 21-module symbol
                                ErrorCorrection = GetECLevel(ECLevel),
                                Margin = 0
                            },
                        };

                        break;

                    // Requests a 163 x 92 module area scaled by zoom, for example 326 x 184 pixels
                    // at zoom 2, with the level taken from the PDF417 mapper.
                    case "PDF_417":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.PDF_417,
                            Options = EncodingOptions as ZXing.PDF417.PDF417EncodingOptions ?? new ZXing.PDF417.PDF417EncodingOptions
                            {
                                Width = zoom * 163, Height = zoom * 92, // ZXing.Net has no Zoom: zoom pixels per module of a 163 x 92 symbol
                                AspectRatio = ZXing.PDF417.Internal.PDF417AspectRatio.A4,
                                ErrorCorrection = GetPDF417ECLevel(ECLevel)
                            },
                        };
                        break;

                    // GS1Format encodes the data as GS1 DataMatrix, and FORCE_SQUARE stops the
                    // encoder from choosing a rectangular symbol.
                    case "DATA_MATRIX": //GS1 DataMatrix
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.DATA_MATRIX,
                            Options = EncodingOptions as ZXing.Datamatrix.DatamatrixEncodingOptions ?? new ZXing.Datamatrix.DatamatrixEncodingOptions
                            {
                                Width = zoom * 12, Height = zoom * 12, // ZXing.Net has no Zoom: zoom pixels per module of a 12-module symbol
                                GS1Format = true,
                                SymbolShape = ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE,
                            },
                        };
                        break;

                    // Only size is set for Aztec; its error correction is left at the library
                    // default and ECLevel is not consulted.
                    case "AZTEC":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.AZTEC,
                            Options = EncodingOptions as ZXing.Aztec.AztecEncodingOptions ?? new ZXing.Aztec.AztecEncodingOptions
                            {
                                Width = zoom * 15, Height = zoom * 15, // ZXing.Net has no Zoom: zoom pixels per module of a 15-module symbol
                            },
                        };
                        break;

                    // Rendered as CODE_128 with GS1Format; the height stays 60 pixels whatever the
                    // zoom, and PureBarcode false lets ZXing print the content text under the
                    // bars.
                    case "GS1-128":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.CODE_128,
                            Options = EncodingOptions as ZXing.Common.EncodingOptions ?? new ZXing.Common.EncodingOptions
                            {
                                Height = 60,
                                Width = zoom * 121, // ZXing.Net has no Zoom: zoom pixels per module of a 121-module code
                                GS1Format = true,
                                PureBarcode = false,
                            },

                        };  
                        break;

                    default:  //qrcode
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.QR_CODE,
                            Options = EncodingOptions as ZXing.QrCode.QrCodeEncodingOptions ?? new ZXing.QrCode.QrCodeEncodingOptions
                            {
                                CharacterSet = "UTF-8",
                                Width = zoom * 21, Height = zoom * 21, // ZXing.Net has no Zoom: zoom pixels per module of a 21-module symbol
                                ErrorCorrection = GetECLevel(ECLevel),
                                Margin = 0
                            },
                        };
                        break;
                }
               
                // Only the first value of DataSourceList is encoded, so a list of values still
                // yields a single barcode.
                Image = qrCodeWriter.Write(UtilsHelper.GetFirstValue(DataSourceList));

                // The position is kept while the size becomes the bitmap's, which keeps handles
                // and hit-testing aligned with what Draw paints; if Write throws, the catch below
                // leaves the previous Image and Rectangle in place.
                this.SetRectangle(this.Rectangle.X, this.Rectangle.Y, Image.Width, Image.Height);
            }
            catch (Exception)
            {

            }


        }
        #endregion


        #region tallenixGenerateImage
        /// <summary>
        /// 预览二维码生成图形
        /// </summary>
        public void tallenixGenerateImage(string type,string ecLevel, string data, Int32 startX, Int32 startY, Int32 width, Int32 height, Int32 zoom, Graphics _g)
        {
            // Builds the same writers as GenerateImage but from the arguments instead of the
            // object's properties, then paints straight onto the given Graphics.
            try
            {
                BarcodeWriter qrCodeWriter;
                // Type, level and zoom come from the arguments, so a preview can differ from the
                // object's saved settings while the writer setup stays identical.
                switch (type)
                {
                    case "QR_CODE":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.QR_CODE,
                            Options = EncodingOptions as ZXing.QrCode.QrCodeEncodingOptions ?? new ZXing.QrCode.QrCodeEncodingOptions
                            {
                                CharacterSet = "UTF-8",
                                Width = zoom * 21, Height = zoom * 21, // ZXing.Net has no Zoom: zoom pixels per module of a 21-module symbol
                                ErrorCorrection = GetECLevel(ecLevel),
                                Margin = 0
                            },
                        };

                        break;

                    case "PDF_417":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.PDF_417,
                            Options = EncodingOptions as ZXing.PDF417.PDF417EncodingOptions ?? new ZXing.PDF417.PDF417EncodingOptions
                            {
                                Width = zoom * 163, Height = zoom * 92, // ZXing.Net has no Zoom: zoom pixels per module of a 163 x 92 symbol
                                AspectRatio = ZXing.PDF417.Internal.PDF417AspectRatio.A4,
                                ErrorCorrection = GetPDF417ECLevel(ecLevel)
                            },
                        };
                        break;

                    case "DATA_MATRIX": //GS1 DataMatrix
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.DATA_MATRIX,
                            Options = EncodingOptions as ZXing.Datamatrix.DatamatrixEncodingOptions ?? new ZXing.Datamatrix.DatamatrixEncodingOptions
                            {
                                Width = zoom * 12, Height = zoom * 12, // ZXing.Net has no Zoom: zoom pixels per module of a 12-module symbol
                                GS1Format = true,
                                SymbolShape = ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE,
                            },
                        };
                        break;

                    case "AZTEC":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.AZTEC,
                            Options = EncodingOptions as ZXing.Aztec.AztecEncodingOptions ?? new ZXing.Aztec.AztecEncodingOptions
                            {
                                Width = zoom * 15, Height = zoom * 15, // ZXing.Net has no Zoom: zoom pixels per module of a 15-module symbol
                            },
                        };
                        break;

                    case "GS1-128":
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.CODE_128,
                            Options = EncodingOptions as ZXing.Common.EncodingOptions ?? new ZXing.Common.EncodingOptions
                            {
                                Height = 60,
                                Width = zoom * 121, // ZXing.Net has no Zoom: zoom pixels per module of a 121-module code
                                GS1Format = true,
                                PureBarcode = false,
                            },

                        }; 
                        break;

                    default:  //qrcode
                        qrCodeWriter = new BarcodeWriter
                        {
                            Format = BarcodeFormat.QR_CODE,
                            Options = EncodingOptions as ZXing.QrCode.QrCodeEncodingOptions ?? new ZXing.QrCode.QrCodeEncodingOptions
                            {
                                CharacterSet = "UTF-8",
                                Width = zoom * 21, Height = zoom * 21, // ZXing.Net has no Zoom: zoom pixels per module of a 21-module symbol
                                ErrorCorrection = GetECLevel(ecLevel),
                                Margin = 0
                            },
                        };
                        break;
                }

                // Encodes the data argument directly rather than DataSourceList, and overwrites
                // this object's Image, so the preview replaces the cached bitmap.
                Image = qrCodeWriter.Write(data);
               
                // The rectangle is resized just as in GenerateImage, but the bitmap is drawn at
                // startX and startY rather than at the rectangle position.
                this.SetRectangle(this.Rectangle.X, this.Rectangle.Y, Image.Width, Image.Height);
                _g.DrawImage(Image, startX, startY);
            }
            catch (Exception ex)
            {
                // Failures are logged with the exception message under a fixed category text and
                // the method returns without drawing.
                SimpleLog.Log(ex.Message, "预览二维码");
            }


        }
        #endregion

        #region Stream
        public override void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            // Every key here must match a key written by SaveToStream with the same orderNumber
            // suffix; SerializationInfo looks values up by name, and an absent key throws.
            this.ecLevel = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] {entryECLevel, orderNumber}));
            this.zoom = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] {entryZoom, orderNumber}));
            this.originalSize = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] {entryOriginalSize, orderNumber}));
            this.Key = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] {entryKey, orderNumber}));
            this.InitialValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryInitialValue, orderNumber }));
            this.AddedValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryAddedValue, orderNumber }));
            this.EndValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryEndValue, orderNumber }));
            this.IntervalValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryIntervalValue, orderNumber }));
            // Width and height are read back as strings and parsed, so the stored values must
            // format as plain integers.
            this.QRCodeWidth = int.Parse(info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { "QRCodeWidth", orderNumber })));
            this.QRCodeHeight = int.Parse(info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { "QRCodeHeight", orderNumber })));
            this.QRCodeType = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { "QRCodeType", orderNumber }));
            // DataSource is dereferenced directly, so it must already exist before loading starts.
            this.DataSource.DataSourceType = info.GetUInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryDataSourceType, orderNumber }));
            this.DataSource.FirstValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryFirstValue, orderNumber }));
            this.DataSource.ColumnName = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryColumnName, orderNumber }));
            this.DataSource.QuerySql = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryQuerySql, orderNumber }));
            this.DataSource.ConnectionStr = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryConnectionStr, orderNumber }));
            this.DataSource.TableName = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryTableName, orderNumber }));
            this.DataSource.ConnectType = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryConnectType, orderNumber }));
            // Rebuilds the list from the string form that SaveToStream wrote with
            // DictionaryListToString.
            this.DataSourceList = XmlDocumentHelper.StringToListForDictionary(info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryDataSourceList, orderNumber })));
            base.LoadFromStream(info, orderNumber);

            // Runs last, after the base fields are loaded, because it reads DataSourceList, zoom,
            // ECLevel, QRCodeType and the rectangle position and then resizes the rectangle to the
            // new bitmap.
            GenerateImage();
        }

        public override void SaveToStream(SerializationInfo info, int orderNumber)
        {
            // Writes the same key set that LoadFromStream reads; a key added here needs a matching
            // read there, or it is ignored on load.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] {entryECLevel, orderNumber}), ecLevel);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] {entryZoom, orderNumber}), zoom);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryOriginalSize, orderNumber }), originalSize);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryKey, orderNumber }), Key);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryInitialValue, orderNumber }), InitialValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryAddedValue, orderNumber }), AddedValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryEndValue, orderNumber }), EndValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryIntervalValue, orderNumber }), IntervalValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { "QRCodeWidth", orderNumber }), QRCodeWidth);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { "QRCodeHeight", orderNumber }), QRCodeHeight);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { "QRCodeType", orderNumber }), QRCodeType);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryDataSourceType, orderNumber }), DataSource.DataSourceType);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryFirstValue, orderNumber }), this.DataSource.FirstValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryColumnName, orderNumber }), this.DataSource.ColumnName);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryQuerySql, orderNumber }), this.DataSource.QuerySql);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryConnectionStr, orderNumber }), this.DataSource.ConnectionStr);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryTableName, orderNumber }), this.DataSource.TableName);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryConnectType, orderNumber }), this.DataSource.ConnectType);
            // The list is flattened to one string because each entry is a single named value;
            // StringToListForDictionary reverses it on load.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { entryDataSourceList, orderNumber }), XmlDocumentHelper.DictionaryListToString(DataSourceList));
            base.SaveToStream(info, orderNumber);
        }

        public override void SaveToXML(XmlElement node)
        {
            // Only the barcode-specific values are written here; base.SaveToXML adds the shared
            // fields to the same node afterwards.
            XmlDocumentHelper.AddXmlElement(node, entryECLevel, ecLevel);
            XmlDocumentHelper.AddXmlElement(node, entryZoom, zoom);
            XmlDocumentHelper.AddXmlElement(node, entryOriginalSize, originalSize);
            XmlDocumentHelper.AddXmlElement(node, "QRCodeWidth", QRCodeWidth);
            XmlDocumentHelper.AddXmlElement(node, "QRCodeHeight", QRCodeHeight);
            XmlDocumentHelper.AddXmlElement(node, entryQRCodeType, QRCodeType);
            base.SaveToXML(node);
            XmlDocumentHelper.AddStep2Xml(node);

        }

        public override void LoadFromXML(XmlNode node)
        {
            try
            {
                // If reading the current element name throws, the catch retries the older element
                // name "ECLevel", so either spelling loads.
                this.ecLevel = XmlDocumentHelper.ReadXmlElement(node, entryECLevel);
            }
            catch
            {
                this.ecLevel = XmlDocumentHelper.ReadXmlElement(node, "ECLevel");
            }


         // Zoom and original size have no fallback, so a missing or non-numeric element makes
         // int.Parse throw out of this method.
         this.zoom = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryZoom));
         this.originalSize = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryOriginalSize));

          try
          {

              // If the type element cannot be read, the object falls back to QR_CODE.
              this.QRCodeType = XmlDocumentHelper.ReadXmlElement(node, entryQRCodeType);
          }

         catch
           {

               this.QRCodeType = "QR_CODE";

           }

            this.Key = XmlDocumentHelper.ReadXmlElement(node, entryKey);

          
              // Base fields are loaded before the image is built, so GenerateImage sees the
              // restored data source and rectangle position.
              base.LoadFromXML(node);
           
               GenerateImage();
        }
        #endregion

        #region GetHandleCursor

        public override Cursor GetHandleCursor(int handleNumber)
        {
            // Only the two right-hand corners get resize cursors, matching the red handles that
            // DrawTracker paints there; every other handle shows the default cursor.
            switch (handleNumber)
            {

                case (int)DrawMarker.TopRight:
                    return Cursors.SizeNESW;

                case (int)DrawMarker.BottomRight:
                    return Cursors.SizeNWSE;

                default:
                    return Cursors.Default;
            }
        }
        #endregion

        #region DrawTracker
        public override void DrawTracker(Graphics g)
        {
            // Handles are painted only for a selected object.
            if (!this.Selected)
                return;
            SolidBrush brush = new SolidBrush(Color.Black);

            // Alpha 125 of 255 makes the right-corner handles translucent red.
            SolidBrush brushRightTopAndRightBottom = new SolidBrush(Color.FromArgb(125, Color.Red));

            // A locked object paints every handle gray, and the first selected one paints its
            // non-corner handles blue; otherwise they are black.
            if (this.Lock)
            {

                brushRightTopAndRightBottom = brush = new SolidBrush(Color.FromArgb(125, Color.Gray));
            }
            else if (this.FirstSelected)
            {

                brush = new SolidBrush(Color.FromArgb(125, Color.Blue));
            }
            // Handle numbers are 1-based, so the loop runs through HandleCount inclusive.
            for (int i = 1; i <= HandleCount; i++)
            {

                if (i == (int)DrawMarker.TopRight || i == (int)DrawMarker.BottomRight)
                {
                    g.FillEllipse(brushRightTopAndRightBottom, GetHandleRectangle(i));
                }
                else
                {
                    g.FillEllipse(brush, GetHandleRectangle(i));
                }

            }
            brush.Dispose();
            brushRightTopAndRightBottom.Dispose();

        }
        #endregion

        #region MoveHandleTo

        public override void MoveHandleTo(System.Drawing.Point point, int handleNumber)
        {
            // Width divided by zoom gives the symbol's width in modules; for example, width 84 at
            // zoom 4 gives 21.
            originalSize = Rectangle.Width / zoom;   //记录原始大小
            // The corner opposite the dragged handle stays fixed; only the dragged sides move.
            int left = Rectangle.Left, top = Rectangle.Top;
            int right = Rectangle.Right, bottom = Rectangle.Bottom;
            int origZoom = this.zoom;
            switch (handleNumber)
            {
                case (int)DrawMarker.TopLeft:

                    // The pointer must leave room for at least one module per zoom step in both
                    // directions, or the drag is ignored.
                    if ((right - point.X) >= originalSize &&
                        (bottom - point.Y) >= originalSize)
                    {
                        // Integer division floors each axis to whole zoom steps, and the smaller
                        // axis wins so the area stays square; for example, 130 and 110 pixels over
                        // 21 modules give 6 and 5, so zoom becomes 5.
                        int nRealWidth = (right - point.X) / originalSize;
                        int newZoom = Math.Min(nRealWidth, (bottom - point.Y) / originalSize);
                        // Zoom changes only within 2 to 40 and only when it differs, so a drag
                        // that maps to the current zoom or falls outside those bounds leaves the
                        // object as it was.
                        if (newZoom != zoom && newZoom <= 40 && (newZoom >= 2))
                        {
                            this.zoom = newZoom;
                            left = right - zoom * originalSize;
                            top = bottom - zoom * originalSize;
                        }
                    }
                    break;
                case (int)DrawMarker.TopRight:

                    if (
(point.X - left) >= originalSize &&
        (bottom - point.Y) >= originalSize)
                    {
                        // Same rule as the top-left case, anchored at the left and bottom edges.
                        int nRealWidth = (point.X - left) / originalSize;
                        int newZoom = Math.Min(nRealWidth, (bottom - point.Y) / originalSize);
                        if (newZoom != zoom && newZoom <= 40 && (newZoom >= 2))
                        {
                            this.zoom = newZoom;
                            right = left + zoom * originalSize;
                            top = bottom - zoom * originalSize;
                        }
                    }
                    break;
                case (int)DrawMarker.BottomRight:
                    if (
(point.X - left) >= originalSize &&
        (point.Y - top) >= originalSize
        )
                    {
                        // Anchored at the left and top edges; in the example, zoom 5 on 21 modules
                        // gives right = left + 105 and bottom = top + 105.
                        int nRealWidth = (point.X - left) / originalSize;
                        int newZoom = Math.Min(nRealWidth, (point.Y - top) / originalSize);
                        if (newZoom != zoom && newZoom <= 40 && (newZoom >= 2))
                        {
                            this.zoom = newZoom;
                            right = left + zoom * originalSize;
                            bottom = top + zoom * originalSize;

                        }
                    }
                    break;
                case (int)DrawMarker.BottomLeft:
                    if (
(right - point.X) >= originalSize &&
        (point.Y - top) >= originalSize
        )
                    {
                        // Anchored at the right and top edges.
                        int nRealWidth = (right - point.X) / originalSize;
                        int newZoom = Math.Min(nRealWidth, (point.Y - top) / originalSize);
                        if (newZoom != zoom && newZoom <= 40 && (newZoom >= 2))
                        {
                            this.zoom = newZoom;
                            left = right - zoom * originalSize;
                            bottom = top + zoom * originalSize;

                        }
                    }
                    break;
            }
            // The rectangle and bitmap are rebuilt only when zoom actually changed; GenerateImage
            // then replaces the square size set here with the real bitmap size, which differs for
            // non-square symbologies such as PDF417.
            if (origZoom != zoom)
            {
                SetRectangle(left, top, right - left, bottom - top);
                GenerateImage();
            }

        }
        #endregion

        #region Property
        /// <summary>
        /// 放大倍数
        /// </summary>
        public int Zoom
        {
            get { return zoom; }
            // Setting zoom does not regenerate the bitmap; call ApplyProperties or GenerateImage
            // afterwards.
            set { zoom = value; }
        }

        /// <summary>
        /// 二维码图宽度
        /// </summary>
        public int QRCodeWidth
        {
            get { return qrCodeWidth; }
            set { qrCodeWidth = value; }
        }

        /// <summary>
        /// 二维码图高度
        /// </summary>
        public int QRCodeHeight
        {
            get { return qrCodeHeight; }
            set { qrCodeHeight = value; }
        }

        /// <summary>
        /// 二维码类型
        /// </summary>
        public string QRCodeType
        {
            get { return qrCodeType; }
            // Must be one of the case labels in GenerateImage to pick that symbology; any other
            // value renders a QR code.
            set { qrCodeType = value; }
        }
        /// <summary>
        /// L M Q H
        /// </summary>
        public string ECLevel
        {
            get { return ecLevel; }
            // Stored as given; the mapping to a library level happens only when an image is
            // generated.
            set { ecLevel = value; }
        }
        #endregion

        /// <summary>
        /// Printer output takes the position, size and zoom from the rectangle and the payload from
        /// GetData, not from DataSourceList, and the ZPL helper builds the command.
        /// </summary>
        public override string Translate2ZPL(int dpi)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(PrinterManager.ZPL.ZPLPrinterHelper.ZPL_DrawQrcode(this.Rectangle.X, this.Rectangle.Y, this.Rectangle.Width, zoom, this.Rectangle.Height, this.GetData(),dpi));
            return sb.ToString();
        }


        /// <summary>
        /// 返回指定纠错等级指标。
        /// </summary>
        /// <param name="eCLevel">需求纠错等级指标名称。</param>
        /// <returns>返回指定纠错等级指标。</returns>
        private ZXing.QrCode.Internal.ErrorCorrectionLevel GetECLevel(string eCLevel)
        {
            // Starts at L, so null, unknown text and single letters such as "H" all produce the
            // lowest level.
            var level = ZXing.QrCode.Internal.ErrorCorrectionLevel.L;
            switch (eCLevel)
            {
                // Labels map in order of strength: Low to L, Medium to M, Medium High to Q, High
                // to H.
                case "Low":
                    level = ZXing.QrCode.Internal.ErrorCorrectionLevel.L;
                    break;
                case "Medium":
                    level = ZXing.QrCode.Internal.ErrorCorrectionLevel.M;
                    break;
                case "Medium High":
                    level = ZXing.QrCode.Internal.ErrorCorrectionLevel.Q;
                    break;
                case "High":
                    level = ZXing.QrCode.Internal.ErrorCorrectionLevel.H;
                    break;
            }
            return level;
        }


        private ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel GetPDF417ECLevel(string eCLevel)
        {
            // L1 is both the default and the result for "L1", which has no case of its own; QR
            // labels such as "High" also give L1.
            var level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L1;
            switch (eCLevel)
            {
                case "L0":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L0;
                    break;
                case "L2":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L2;
                    break;
                case "L3":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L3;
                    break;
                case "L4":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L4;
                    break;
                case "L5":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L5;
                    break;
                case "L6":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L6;
                    break;
                case "L7":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L7;
                    break;
                case "L8":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.L8;
                    break;
                // AUTO lets the PDF417 encoder choose the level itself.
                case "AUTO":
                    level = ZXing.PDF417.Internal.PDF417ErrorCorrectionLevel.AUTO;
                    break;
                default:
                    break;
            }
            return level;
        }
    }
}

/*
 * Places a picture on the label inside a resizable rectangle. The loaded picture is kept untouched
 * in _originalImage. RenderImage builds the shown bitmap in image from it, sized to the current
 * box: rotated to AngleRound, mirrored, optionally dithered, then optionally inverted.
 * ApplyProperties, both load paths and the double-click file picker all end by calling
 * RenderImage. Draw, NorviTraDraw and Translate2ZPL use the rendered bitmap, or fall back to an
 * outline when no picture is set. Binary and XML save/load store the settings under the entry
 * names below, and the mouse members resize only through the two right-hand corner handles.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Bitmap = System.Drawing.Bitmap;  //System.Drawing
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using ImageFormat = System.Drawing.Imaging.ImageFormat;  //System.Drawing

namespace DrawToolLib
{
    public class DrawImage : DrawRectangle
    {

        /// <summary>
        /// These entry names are the keys for both the binary stream, with the order number
        /// appended, and the XML node.
        /// </summary>
        private const string entryImageOriginal = "OriginalImage";
        private const string entryMirror = "Mirror";
        private const string entryInverse = "Inverse";
        private const string entryHalftone = "Halftone";
        private const string entryLock = "Lock";
        private const string entryISParticipating = "ISParticipating";
        private const string entryImageFilePath = "ImageFilePath";
        //打印时角度

        private int _angleround;
        /// <summary>
        /// image holds the rendered picture that is painted and printed; RenderImage rebuilds it
        /// from _originalImage. _angleround remembers the angle of the last render, so a change of
        /// angle can swap the box sides.
        /// </summary>
        private Bitmap image;

        //draw image
        private Bitmap _originalImage;
        /// <summary>
        /// mirror, inverse and halftone are the render settings that RenderImage reads; changing
        /// them has no effect on screen until the next render.
        /// </summary>
        private MirrorType mirror;
        private bool inverse;
        private HalftoneType halftone;
        /// <summary>
        /// When set, MoveHandleTo keeps the box's width-to-height ratio while a corner handle is
        /// dragged.
        /// </summary>
        private bool keepProportion;

        public DrawImage() : this(0, 0, 1, 1) { }
        public DrawImage(int x, int y, int width, int height)
            : base()
        {
            // set rectangle
            Rectangle = new Rectangle(x, y, width, height);

            KeyName = entryImage;
            Initialize();
        }

        /// <summary>
        /// Sizes the box to the picture's pixel size with its top-left corner at (x, y); a 100 by
        /// 50 picture at (10, 10) gives a centre of (60, 35). Without a picture a 40 by 40 box is
        /// used. Only the rendered field is set here, so _originalImage stays null and Draw shows
        /// the outline until Image is assigned.
        /// </summary>
        public DrawImage(int x, int y, Bitmap image, bool realSize = false)
        {
            if (image != null)
            {
                Center = new Point(x + image.Width / 2, y + image.Height / 2);
                TipText = string.Format("Image Center @ {0}, {1}", Center.X, Center.Y);
                //照片原始高度
                this.image = image;
                Rectangle = new Rectangle(x, y, image.Width, image.Height);
            }
            else
                Rectangle = new Rectangle(x, y, 40, 40);
            Initialize();
        }

        //对象克隆
        public override DrawObject Clone()
        {
            // The rendered bitmap is deep-copied, but the source bitmap is shared by reference;
            // RenderImage rotates a clone of the source, so sharing it does not change either
            // object's output. The source is only carried over when a rendered bitmap exists.
            DrawImage clone = new DrawImage();
            clone.Rectangle = this.Rectangle;
            clone.ISParticipating = this.ISParticipating;
            clone.AngleRound = this.AngleRound;
            // Copying the last rendered angle keeps the clone from swapping its box sides on its
            // first render.
            clone._angleround = this._angleround;
            clone.ImageFilePath = this.ImageFilePath;
            clone.mirror = this.mirror;
            clone.inverse = this.inverse;
            clone.halftone = this.halftone;
            clone.keepProportion = this.keepProportion;
            if (image != null)
            {
                clone.image = (Bitmap)image.Clone();
                clone._originalImage = this._originalImage;
            }
            FillDrawObjectFields(clone);
            return clone;
        }

        // 普通在桌面上编辑打印
        public override void Draw(Graphics g)
        {
            // The test is on the source bitmap, but the rendered one is what gets painted,
            // stretched over the normalized box. The Image setter fills both fields, and
            // RenderImage then replaces the rendered one.
            if (_originalImage == null)
            {
                using (Pen drawingPen = new Pen(Color, PenWidth))
                {
                    g.DrawRectangle(drawingPen, GetNormalizedRectangle(Rectangle));
                }
            }
            else
            {
                g.DrawImage(image, GetNormalizedRectangle(Rectangle));
            }
        }

        /// <summary>
        /// 不可编辑窗口上的绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="point"></param>
        public override void NorviTraDraw(Graphics g, Point point)
        {
            // Same as Draw, with the box shifted by point before normalizing.
            if (_originalImage == null)
            {
                using (Pen drawingPen = new Pen(Color, PenWidth))
                {
                    g.DrawRectangle(drawingPen, GetNormalizedRectangle(new Rectangle(Rectangle.X + point.X, Rectangle.Y + point.Y, Rectangle.Width, Rectangle.Height)));
                }
            }
            else
            {
                g.DrawImage(image, GetNormalizedRectangle(new Rectangle(Rectangle.X + point.X, Rectangle.Y + point.Y, Rectangle.Width, Rectangle.Height)));
            }
        }

        ///<summary>
        ///应用属性
        ///</summary>
        public override void ApplyProperties()
        {
            // Re-renders so that changed mirror, inversion, halftone or angle settings appear on
            // screen and in print.
            RenderImage();
        }

        /// <summary>
        /// 生成图片
        /// </summary>
        public void RenderImage()
        {
            // With no source picture nothing is rendered, and both the rendered bitmap and the box
            // are left unchanged.
            if (_originalImage == null) return;
            Rectangle rect = GetNormalizedRectangle(Rectangle);
            // A zero side would make the Bitmap constructor throw, so each side is raised to 1
            // pixel.
            if (rect.Width == 0)
            {
                rect = new Rectangle(rect.X, rect.Y, 1, rect.Height);
            }
            if (rect.Height == 0)
            {
                rect = new Rectangle(rect.X, rect.Y, rect.Width, 1);
            }
            // create destination bitmap
            image = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);

            // draw it
            Bitmap rotated;
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image))
            {
                //改变画质 提高
                //这样就可以使图片绘制更准确了。 如果图像绘制在低分辨率的显示设备上，且图像的坐标未与像素边界对齐时，则可以减少图像失真 
                ExpandMethod.ExpandM.SetGDIHigh(graphics);
                // The picture is rotated first, so a mirror flips it as it shows on the label.
                // Rotates a clone so the shared original keeps its orientation across renders.
                rotated = (Bitmap)_originalImage.Clone();
                // Only 90, 180 and 270 turn the picture; 0 and any other AngleRound leave it
                // upright.
                switch (AngleRound)
                {
                    case 0:
                        break;
                    case 90:
                        rotated.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 180:
                        rotated.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 270:
                        rotated.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }
                // Each case stretches the rotated picture over the whole target bitmap. A
                // MirrorType value outside these three leaves the new 32-bit bitmap fully
                // transparent.
                switch (mirror)
                {
                    case MirrorType.None:
                        graphics.DrawImage(rotated, new Rectangle(0, 0, image.Width, image.Height));
                        break;
                    case MirrorType.Horizontal:
                        // A negative width with the x at the right edge draws the picture flipped
                        // left to right, stretched to fit the target.
                        graphics.DrawImage(rotated, new Rectangle(image.Width, 0, -image.Width, image.Height));
                        break;
                    case MirrorType.Vertical:
                        // This is the vertical counterpart of the case above: y at the bottom edge
                        // with a negative height flips the picture top to bottom.
                        graphics.DrawImage(rotated, new Rectangle(0, image.Height, image.Width, -image.Height));
                        break;
                }
            }
            // Only ErrorDiffusion changes pixels; every other halftone value leaves the rendered
            // bitmap as drawn.
            switch (halftone)
            {
                case HalftoneType.None:
                    break;
                case HalftoneType.ErrorDiffusion: // 误差扩散法
                    Dithering.FloySteinbergDithering.process(image);
                    break;
                default:
                    break;
            }
            // Inversion runs after dithering, so it works on the dithered pixels.
            if (inverse)
            {
                Inverting.process(image);
            }
            // The sides swap only when the angle moved by an odd multiple of 90 since the last
            // render. From 0 to 90 the difference is 90, so a 200 by 100 box becomes 100 by 200;
            // from 90 to 270 the difference is 180, so the sides stay.
            if (AngleRound != _angleround)
            {
                if ((AngleRound - _angleround) % 180 == 0)
                    SetRectangle(Rectangle.X, Rectangle.Y, rect.Width, rect.Height);
                else
                    SetRectangle(Rectangle.X, Rectangle.Y, rect.Height, rect.Width);
            }
            // Recording the angle here means the same angle on the next render causes no further
            // swap.
            _angleround = AngleRound;
        }

        /// <summary>
        /// 角度处理
        /// </summary>
        /// <param name="b"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public System.Drawing.Image RotateImg(System.Drawing.Image b, int angle)
        {
            // C# % keeps the sign, so -90 stays -90 and 450 becomes 90.
            angle = angle % 360;
            //度转弧度
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);

            //原图的宽和高
            int w = b.Width;
            int h = b.Height;
            // W and H bound the picture once turned. For 100 by 50 at 90 degrees, cos is 0 and sin
            // is 1, giving W = max(50, 50) = 50 and H = max(100, 100) = 100.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));

            Bitmap img = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(img);
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;
            //计算偏移量
            Point Offset = new Point((W - w) / 2, (H - h) / 2);

            //构造图像显示区域：让图像的中心与窗口的中心点一致
            Rectangle rect = new Rectangle(Offset.X,
               Offset.Y, w, h);
            // Turning about the centre of the picture placed in the middle of the larger canvas
            // keeps the turned picture centred on that canvas.
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);


            g.TranslateTransform(center.X, center.Y); //优化图像移动位置

            // Positive GDI+ angles turn clockwise on screen, so 360 - angle turns the picture
            // counter-clockwise by angle.
            g.RotateTransform(360 - angle);//旋转

            g.TranslateTransform(-center.X, -center.Y);//移动位置
            g.DrawImage(b, rect);

            g.ResetTransform();//优化图像移动位置

            g.Save();
            g.Dispose();
            // The input image is disposed here, so callers cannot use it after this call. The
            // result is also written as a JPEG named FocusPoint.jpg in the current directory.
            b.Dispose();
            img.Save("FocusPoint.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);

            return img;
        }

        #region[保存导出]
        /// <summary>
        /// 自定义的序列化方法
        /// </summary>
        /// <param name="info"></param>
        public override void SaveToStream(SerializationInfo info, int orderNumber)
        {
            // Each key is the entry name followed by orderNumber, for example Mirror and 3 give
            // Mirror3, which keeps the values of objects with different order numbers apart in one
            // SerializationInfo.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryImageOriginal, orderNumber), _originalImage);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryMirror, orderNumber), mirror);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryInverse, orderNumber), inverse);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryHalftone, orderNumber), halftone);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryLock, orderNumber), Lock);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryISParticipating, orderNumber), ISParticipating);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryImageFilePath, orderNumber), ImageFilePath);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAngleRound, orderNumber), AngleRound);
            base.SaveToStream(info, orderNumber);
        }

        public override void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            // Values are read under the same suffixed keys that SaveToStream writes; a missing key
            // makes SerializationInfo throw.
            _originalImage = (Bitmap)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryImageOriginal, orderNumber), typeof(Bitmap));
            mirror = (MirrorType)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryMirror, orderNumber), typeof(MirrorType));
            inverse = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryInverse, orderNumber));
            halftone = (HalftoneType)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryHalftone, orderNumber), typeof(HalftoneType));
            Lock = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryLock, orderNumber));
            ISParticipating = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryISParticipating, orderNumber));
            ImageFilePath = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryImageFilePath, orderNumber));
            AngleRound = info.GetInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAngleRound, orderNumber));
            base.LoadFromStream(info, orderNumber);
            // For 90 and 270 the loaded box has its width and height exchanged before RenderImage
            // runs, so 200 by 100 becomes 100 by 200.
            if (AngleRound == 90 || AngleRound == 270)
            {
                Rectangle = new Rectangle(Rectangle.X, Rectangle.Y, Rectangle.Height, Rectangle.Width);
            }
            RenderImage();
        }

        public override void SaveToXML(XmlElement node)
        {
            // The full-size source is stored here; further down, a copy scaled to the box is
            // stored as well.
            XmlDocumentHelper.AddImage2Xml(node, entryImageOriginal, _originalImage);
            XmlDocumentHelper.AddXmlElement(node, entryMirror, mirror);
            XmlDocumentHelper.AddXmlElement(node, entryInverse, inverse);
            XmlDocumentHelper.AddXmlElement(node, entryHalftone, halftone);
            XmlDocumentHelper.AddXmlElement(node, entryISParticipating, ISParticipating);
            XmlDocumentHelper.AddXmlElement(node, entryImageFilePath, ImageFilePath);
            Rectangle rect = GetNormalizedRectangle(Rectangle);
            // Sides are raised to 1 pixel as in RenderImage, so the resize below never targets a
            // zero size.
            if (rect.Width == 0 || rect.Height == 0)
            {
                rect = new Rectangle(rect.X, rect.Y, rect.Width == 0 ? 1 : rect.Width, rect.Height == 0 ? 1 : rect.Height);
            }

            // Without a picture the scaled copy is written empty.
            Image scaledImage = _originalImage == null ? null : resizeImage(_originalImage, new Size(rect.Width, rect.Height));
            var scaledBitmap = scaledImage == null ? null : new Bitmap(scaledImage);
            // The scaled copy goes under entryImage, next to the source under entryImageOriginal;
            // LoadFromXML here reads back only the source and re-renders from it.
            XmlDocumentHelper.AddImage2Xml(node, entryImage, scaledBitmap);
            base.SaveToXML(node);
        }

        /// <summary>
        /// 图片转换
        /// </summary>
        /// <param name="imgToResize"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        private Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;


            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // The picture is scaled by the smaller of the two ratios, so it fits inside size with
            // its aspect kept. For 400 by 200 into 100 by 100 the ratios are 0.5 and 0.25; 0.25 is
            // used, giving 100 by 50. A side that truncates to 0 makes the Bitmap constructor
            // throw.
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Draw image with new width and height
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return b;
        }

        public override void LoadFromXML(XmlNode node)
        {
            // The source picture element is required; a missing element makes this throw, and an
            // empty one, saved without a picture, loads as none.
            Image original = XmlDocumentHelper.ReadImage2Xml(node, entryImageOriginal);
            _originalImage = original == null ? null : new Bitmap(original);
            // Enum.Parse throws on a name that is not a member, and Convert.ToBoolean accepts only
            // True or False text, ignoring case.
            mirror = (MirrorType)Enum.Parse(typeof(MirrorType), XmlDocumentHelper.ReadXmlElement(node, entryMirror));
            inverse = System.Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryInverse));
            halftone = (HalftoneType)Enum.Parse(typeof(HalftoneType), XmlDocumentHelper.ReadXmlElement(node, entryHalftone));
            Lock = System.Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryLock));
            // ISParticipating and ImageFilePath are read inside empty catches, so any failure
            // while reading them keeps their current values and loading carries on.
            try
            {
                ISParticipating = System.Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryISParticipating));
            }
            catch { }
            try
            {
                ImageFilePath = XmlDocumentHelper.ReadXmlElement(node, entryImageFilePath);
            }
            catch { }
            base.LoadFromXML(node);
            // Box sides are swapped for 90, 270 and any other angle that is not a multiple of 180,
            // before rendering.
            if (AngleRound % 180 != 0)
            {
                Rectangle = new Rectangle(Rectangle.X, Rectangle.Y, Rectangle.Height, Rectangle.Width);
            }
            RenderImage();
        }
        #endregion

        #region 属性
        /// <summary>
        /// The setter points both the source and the rendered field at the same bitmap, so the new
        /// picture shows unrotated and unmirrored until RenderImage runs.
        /// </summary>
        public Bitmap Image
        {
            get
            {
                return this._originalImage;
            }
            set
            {
                this.image = this._originalImage = value;
            }
        }
        public bool Inverse
        {
            get
            {
                return this.inverse;
            }
            set
            {
                this.inverse = value;
            }
        }
        public MirrorType Mirror
        {
            get
            {
                return this.mirror;
            }
            set
            {
                this.mirror = value;
            }
        }

        public HalftoneType Halftone
        {
            get
            {
                return this.halftone;
            }
            set
            {
                this.halftone = value;
            }
        }
        public bool KeepProportion
        {
            get
            {
                return keepProportion;
            }
            set
            {
                keepProportion = value;
            }
        }
        /// <summary>
        /// Width and Height go through SetRectangle and keep the box's X and Y.
        /// </summary>
        public int Width
        {
            set
            {
                SetRectangle(Rectangle.X, Rectangle.Y, value, Rectangle.Height);
            }
            get
            {
                return Rectangle.Width;
            }
        }
        public int Height
        {
            set
            {
                SetRectangle(Rectangle.X, Rectangle.Y, Rectangle.Width, value);
            }
            get
            {
                return Rectangle.Height;
            }
        }

        /// <summary>
        /// The path is saved and loaded with the object; the picture itself is restored from the
        /// stored bitmap, not from this path.
        /// </summary>
        public string ImageFilePath
        {
            get; set;
        }
        #endregion

        /// <summary>
        /// 翻译成ZPL
        /// </summary>
        /// <param name="dpi"></param>
        /// <returns></returns>
        public override string Translate2ZPL(int dpi)
        {
            // Without a picture the outline is printed, as Draw shows it.
            if (_originalImage == null)
                return base.Translate2ZPL(dpi);
            Rectangle rect = GetNormalizedRectangle(Rectangle);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The rendered bitmap is resampled to the normalized box size, and that size, the box
            // position, Name and dpi go to the printer helper.
            Bitmap bm1 = new Bitmap(image, rect.Width, rect.Height);
            sb.Append(PrinterManager.ZPL.ZPLPrinterHelper.ZPL_DrawImage(rect.X, rect.Y, 1, 1, bm1, Name, bm1.Width, bm1.Height, dpi));
            return sb.ToString();
        }

        #region[移动图片]

        /// <summary>
        /// Handles 3 and 5, which MoveHandleTo treats as the top-right and bottom-right corners,
        /// get diagonal resize cursors; handle 4 gets a horizontal one.
        /// </summary>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 3:
                    return Cursors.SizeNESW;
                case 4:
                    return Cursors.SizeWE;
                case 5:
                    return Cursors.SizeNWSE;
                default:
                    return Cursors.Default;
            }
        }

        /// <summary>
        /// Handles are tested only while the object is selected and unlocked, and the loop steps by
        /// 2, so only 3 and 5 are checked. Otherwise the result is 0 for a point on the object and
        /// -1 for a miss.
        /// </summary>
        public override int HitTest(Point point)
        {
            if (Selected)
            {
                if (!Lock)
                    for (int i = 3; i <= 5; i += 2)
                    {
                        if (GetHandleRectangle(i).Contains(point))
                            return i;
                    }
            }
            if (PointInObject(point))
                return 0;
            return -1; // nothing
        }

        public override void MoveHandleTo(Point point, int handleNumber)
        {
            int left = Rectangle.Left;
            int top = Rectangle.Top;
            int right = Rectangle.Right;
            int bottom = Rectangle.Bottom;
            // The ratio is taken from the box before the move. For a wider box, the dragged y sets
            // the height and the width follows: a 200 by 100 box dragged by handle 5 to 60 pixels
            // high becomes 120 by 60. For a taller or square box, the dragged x sets the width and
            // the height follows. A side of 0 or less falls back to 10.
            if (KeepProportion)
            {
                float aspectRatio = (float)Rectangle.Width / (float)Rectangle.Height;
                int width = Rectangle.Width;
                int height = Rectangle.Height;
                switch (handleNumber)
                {
                    case 3:
                        if ((Rectangle.Right - Rectangle.Left) > (bottom - top))
                        {
                            // For handle 3 on a wide box, top is clamped between 0 and bottom
                            // while left stays, so the box grows or shrinks toward the right.
                            top = point.Y <= 0 ? 0 : point.Y >= bottom ? bottom : point.Y;
                            height = (bottom - top) <= 0 ? 10 : (bottom - top);
                            width = (int)(height * (aspectRatio <= 0 ? 1 : aspectRatio));
                        }
                        else
                        {
                            right = point.X < left ? left : point.X;
                            width = (right - left) <= 0 ? 10 : (right - left);
                            height = (int)(width / (aspectRatio <= 0 ? 1 : aspectRatio));
                            // Fixing bottom and recomputing top keeps the bottom edge in place
                            // while handle 3 sets the width.
                            top = bottom - height;
                        }
                        break;
                    case 5:
                        if ((Rectangle.Right - Rectangle.Left) > (bottom - top))
                        {
                            bottom = point.Y < top ? top : point.Y;
                            height = (bottom - top) <= 0 ? 10 : (bottom - top);
                            width = (int)(height * (aspectRatio <= 0 ? 1 : aspectRatio));
                        }
                        else
                        {
                            right = point.X < left ? left : point.X;
                            width = (right - left) <= 0 ? 10 : (right - left);
                            height = (int)(width / (aspectRatio <= 0 ? 1 : aspectRatio));
                        }
                        break;
                }
                SetRectangle(left, top, width, height);
            }
            else
            {
                // Without proportion, handle 3 moves the right and top edges and handle 5 the
                // right and bottom edges; the left edge never moves, and other handle numbers
                // leave the box as is.
                switch (handleNumber)
                {
                    case 3:
                        right = point.X;
                        top = point.Y;
                        break;
                    case 5:
                        right = point.X;
                        bottom = point.Y;
                        break;
                }
                SetRectangle(left, top, right - left, bottom - top);
            }
        }

        public override void DrawTracker(Graphics g)
        {
            // Locked objects draw every handle in grey. Otherwise handles 3 and 5 use a
            // half-transparent red, and the rest are blue for the first selected object and black
            // for the others.
            if (!Selected) return;
            //轮廓标示快
            SolidBrush markerBrush = new SolidBrush(Color.Black);
            SolidBrush resizeHandleBrush = new SolidBrush(Color.FromArgb(125, Color.Red));

            if (Lock)
                resizeHandleBrush = markerBrush = new SolidBrush(Color.FromArgb(125, Color.Gray));
            else if (FirstSelected)
                markerBrush = new SolidBrush(Color.FromArgb(125, Color.Blue));

            //绘制快
            for (int i = 1; i <= HandleCount; i++)
            {
                if (i == 3 || i == 5)
                {
                    g.FillEllipse(resizeHandleBrush, GetHandleRectangle(i));
                }
                else
                {
                    g.FillEllipse(markerBrush, GetHandleRectangle(i));
                }
            }
            markerBrush.Dispose();
            resizeHandleBrush.Dispose();
        }
        #endregion

        #region[快捷菜单事项]
        ///<summary>
        ///双击事件
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The box is resized to the chosen picture's pixel size, the picture becomes both
            // source and rendered bitmap through Image, the path is stored, and the picture is
            // rendered. A file that cannot be opened as a bitmap is ignored and leaves the object
            // unchanged.
            DrawArea area = (DrawArea)sender;
            OpenFileDialog d = new OpenFileDialog();
            d.Title = MultiLingual.PublicLanguage._SelectPicture;
            d.Filter = MultiLingual.PublicLanguage._AllSupportedImage;
            if (d.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    try
                    {
                        Bitmap bitmap = new Bitmap(d.FileName);
                        Rectangle = new Rectangle(Rectangle.X, Rectangle.Y, bitmap.Width, bitmap.Height);
                        Image = bitmap;
                        ImageFilePath = d.FileName;
                        RenderImage();
                    }
                    catch (Exception) { }
                }
                catch (FileNotFoundException) { }
            }
        }
        #endregion
    }
}

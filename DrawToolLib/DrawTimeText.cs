/*
 * Draws a text item that, when its time type is 0, shows the current time in TimeFormat instead of
 * its stored data. Draw either paints the cached bitmap made by RefreshImage (model mode) or
 * builds a display string from the data source list and passes it to DrawPackage. DrawPackage
 * measures the text, resizes the object's rectangle for the rotation, and draws it rotated about
 * the start point. MoveHandleTo changes only the font size to fit a dragged rectangle, and the
 * handle methods expose handles 3 to 5.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Drawing;
using DrawToolLib.Hepler;
using System.Xml;

namespace DrawToolLib
{
    /// <summary>
    /// 与 DrawWinText 等效的时间文本条码类型
    /// </summary>
    public class DrawTimeText : DrawText
    {
        //==================================================
        /// <summary>
        /// Instanciate a DrawTimeText object of the standard size
        /// </summary>
        public DrawTimeText()
            : this(0, 0, 1, 1)
        {
        }

        //==================================================
        /// <summary>
        /// Instanciate a DrawTimeText object of the given size
        /// </summary>
        public DrawTimeText(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            KeyName = "TimeText";
            Data = "Text";
        }
        //==================================================
        /// <summary>
        /// Clone the object
        /// </summary>
        /// <returns></returns>
        public override DrawObject Clone()
        {
            // Copies each text setting by hand; FillDrawObjectFields below copies the DrawText
            // settings again, AutoWrap and BoxWidth among them.
            DrawTimeText newDrawTimeText = new DrawTimeText();
            newDrawTimeText.Rectangle = Rectangle;
            newDrawTimeText.AngleRound = AngleRound;
            newDrawTimeText.text = text;
            newDrawTimeText.DrawModel = DrawModel;
            newDrawTimeText.RowSpacing = RowSpacing;
            newDrawTimeText.WordSpacing = WordSpacing;
            newDrawTimeText.MirrorImage = MirrorImage;
            newDrawTimeText.AntiBlack = AntiBlack;
            // The font and bitmap are cloned, so disposing one object's copy leaves the other's
            // intact. A null font or image leaves the constructor's value on the copy.
            if (font != null) newDrawTimeText.font = (Font)font.Clone();
            newDrawTimeText.vertical = vertical;
            if (image != null) newDrawTimeText.image = (Bitmap)image.Clone();
            newDrawTimeText.DataSource = DataSource;
            FillDrawObjectFields(newDrawTimeText);
            return newDrawTimeText;
        }
        //==================================================
        /// <summary>
        /// Draw the object on the specified graphics context
        /// </summary>
        /// <param name="g">Graphics context on which to draw</param>
        public override void Draw(System.Drawing.Graphics g)
        {
            if (text == null) return;
            // Model mode paints the cached bitmap stretched into Rectangle. If RefreshImage has
            // not built one yet, nothing is drawn.
            if (drawModel)//使用条码模型
            {
                if (image == null) return;
                g.DrawImage(image, Rectangle);
            }
            else//使用单行文本
            {
                // When DataSource.FirstValue is non-empty, a "*" is prefixed, so a first value of
                // "12" is shown as "*12".
                string strData = UtilsHelper.GetFirstValue(DataSourceList);
                if (DataSource.FirstValue != null && DataSource.FirstValue.Length > 0)
                {
                    strData = "*" + strData;
                }
                // One trailing CRLF is cut only from strings longer than two characters: "ab\r\n"
                // becomes "ab", but a bare "\r\n" is kept.
                if (strData.Length > 2 && strData.Substring(strData.Length - 2, 2) == "\r\n")
                {
                    strData = strData.Substring(0, strData.Length - 2);
                }

                if (AutoWrap)////如果用户设置自动换行
                {
                    //调用自动换行函数
                    strData = GetNewString(g, font, strData, BoxWidth, wordSpacing);
                }
                // MoveHandleTo reads displayData as the string to fit, so it must hold the final
                // wrapped text.
                displayData = strData;
                DrawPackage(g, strData, font, Rectangle.X, Rectangle.Y, AngleRound, _TimeType, TimeFormat, AutoWrap, BoxWidth);                
            }
        }

        //==================================================
        /// <summary>
        /// Draw the object on the specified graphics context with given data
        /// </summary>
        /// <param name="g">Graphics context on which to draw</param>
        public void DrawPackage(Graphics g, string data, Font font, int StartX, int StartY, int angleRound, int timeType, string timeFormat, bool autoWrap, int boxWidth)
        {
            // A time type of 0 discards the passed text, including the "*" prefix and the wrapping
            // done in Draw, and formats DateTime.Now instead. Wrapping is then applied to the time
            // string.
            if (timeType == 0) data = DateTime.Now.ToString(timeFormat);
            if (autoWrap) data = GetNewString(g, font, data, boxWidth, wordSpacing);

            // The font is rebuilt with the same name, size and style but in World units, so its
            // size is read in the graphics' world coordinates.
            font = new Font(font.Name, font.Size, font.Style, GraphicsUnit.World);//World,Display,Pixel
            // The saved state is restored at the end, which undoes the rotation and the smoothing
            // change made below.
            GraphicsState gs = g.Save();
            // The width is unbounded, so the text measures as written, and both sides are
            // truncated to whole units.
            SizeF sizef = g.MeasureString(data, font, int.MaxValue, StringFormat.GenericDefault);
            int width = (int)sizef.Width;
            int height = (int)sizef.Height;
            int sX = StartX;
            int sY = StartY;

            // For each angle the draw origin is offset so that, after rotating about the start
            // point, the text covers the area to the right of and below the start. For example,
            // 100x20 text at (50,50) rotated 90 is drawn from (50,30) and occupies (50,50,20,100).
            // Width and height swap for 90 and 270. Any other angle leaves both the origin and the
            // rectangle unchanged.
            switch (angleRound)
            {
                case 0:
                    SetRectangle(StartX, StartY, width, height);
                    break;
                case 90:
                    sY = StartY - height;
                    SetRectangle(StartX, StartY, height, width);
                    break;
                case 180:
                    sY = StartY - height;
                    sX = StartX - width;
                    SetRectangle(StartX, StartY, width, height);
                    break;
                case 270:
                    sY = StartY;
                    sX = StartX - width;
                    SetRectangle(StartX, StartY, height, width);
                    break;
            }

            Matrix m = g.Transform;
            // RotateAt prepends the rotation to the existing transform, so the text is rotated in
            // its own space before any outer transform applies.
            m.RotateAt(angleRound, new PointF(StartX, StartY));
            g.Transform = m;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawString(data, font, Brushes.Black, new Point(sX, sY), StringFormat.GenericDefault);
            g.SmoothingMode = SmoothingMode.Default;
            g.Restore(gs);
        }
        /// <summary>
        /// Draws from a prepared attribute record instead of the object's own fields. The record's
        /// start point, font and time settings go straight into DrawPackage.
        /// </summary>
        public void NorviTraDraw(DrawToolLib.Hepler.AttributeHepler.Attribute attribute, Graphics _g)
        {
            DrawPackage(_g, attribute.Data, attribute.Font, attribute.StartX, attribute.StartY, attribute.AngleRound,
                attribute.TimeType, attribute.TimeFormat, attribute.AutoWrap, attribute.BoxWidth);
        }
        //==================================================
        /// <summary>
        /// Refresh the image for the DrawrotateText object
        /// </summary>
        public override void RefreshImage()
        {
            // If the Text object is Hidden we shan*t create an image
            if (text == null || text.Length == 0) return;
            // Create a bitmap of sufficient size to contain the text

            string DataSourceText = UtilsHelper.GetFirstValue(DataSourceList);

            // With no text the size becomes 2x2, and neither the image nor the rectangle is
            // rebuilt.
            if (DataSourceText.Length == 0)
            {
                sz = new Size(2, 2);

            }
            else
            {
                StringFormat sf = new StringFormat();
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
                // In vertical mode the text is first split into lines by
                // DrawText.splitIntoMultiLines and then laid out with the vertical-direction
                // format.
                if (vertical)
                    DataSourceText = DrawText.splitIntoMultiLines(DataSourceText);

                // The 10x10 bitmap exists only to supply a Graphics for measuring. Vertical text
                // is measured within a width of 300.
                Bitmap bitmap = new Bitmap(10, 10);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    if (!vertical)
                        sz = g.MeasureString(DataSourceText, font);
                    else
                        sz = g.MeasureString(DataSourceText, font, 300, sf);
                }

                // Create the image
                image = new Bitmap((int)sz.Width, (int)sz.Height);
                // The image takes the truncated measured size, and the text is drawn in black from
                // its top-left corner.
                using (Graphics g = Graphics.FromImage(image))
                {
                    if (!vertical)
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawString(DataSourceText, font, Brushes.Black, new RectangleF(0, 0, sz.Width, sz.Height));
                    }
                    else
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawString(DataSourceText, font, Brushes.Black, new RectangleF(0, 0, sz.Width, sz.Height), sf);
                    }
                }
                // The rectangle first takes the unrotated image size. For 90 and 270 the bitmap is
                // turned and the rectangle's width and height are swapped, while 180 only turns
                // the bitmap.
                SetRectangle(Rectangle.X, Rectangle.Y, (int)sz.Width, (int)sz.Height);
                if (AngleRound == 90f)
                {
                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    SetRectangle(Rectangle.X, Rectangle.Y, (int)sz.Height, (int)sz.Width);
                }
                if (AngleRound == 180f)
                {
                    image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                if (AngleRound == 270)
                {
                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    SetRectangle(Rectangle.X, Rectangle.Y, (int)sz.Height, (int)sz.Width);
                }

            }
           
        }

        //==================================================
        /// <summary>
        /// Save the Text object to an XML node
        /// </summary>
        /// <param name="node">Node to save the object into</param>
        public override void SaveToXML(System.Xml.XmlElement node)
        {
            base.SaveToXML(node);
        }
 

        //==================================================
        /// <summary>
        /// Called to resize the Text object
        /// </summary>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            // Capture the Object Position (left, top, right, bottom)
            int l = Rectangle.Left;
            // Handles run clockwise from 1 at top-left: 2 top, 3 top-right, 4 right, 5
            // bottom-right, 6 bottom, 7 bottom-left and 8 left. Each handle moves only its own
            // edges.
            int t = Rectangle.Top;
            int r = Rectangle.Right;
            int b = Rectangle.Bottom;

            // Adjust for move


            switch (handleNumber)
            {
                case 1:
                    l = point.X;
                    t = point.Y;
                    break;
                case 2:
                    t = point.Y;
                    break;
                case 3:
                    r = point.X;
                    t = point.Y;
                    break;
                case 4:
                    r = point.X;
                    break;
                case 5:
                    r = point.X;
                    b = point.Y;
                    break;
                case 6:
                    b = point.Y;
                    break;
                case 7:
                    l = point.X;
                    b = point.Y;
                    break;
                case 8:
                    l = point.X;
                    break;
            }

            Rectangle rct = new Rectangle();
            // At 90 and 270 the on-screen width is the text's height, so the sides are swapped to
            // give the size of the unrotated text.
            if (AngleRound % 180 == 0)
            {
                rct = new Rectangle(l, t, r - l, b - t);
            }
            else rct = new Rectangle(l, t, b - t, r - l);
            // A drag leaving either side under 20 is ignored.
            if (rct.Width < 20 || rct.Height < 20) return;

            float fsize = font.Size;
            // FitStringRect returns the font size that fits displayData into the dragged
            // rectangle. The rectangle itself is never assigned here; only the font changes before
            // Pack.
            fsize = FontHelper.FitStringRect(displayData, font, rct);
            if (fsize != font.Size)
            {
                Font fText = new Font(font.Name, fsize);
                // The fitted size is clamped to at least 10, and the original style is carried
                // onto the new font.
                if (fText.Size < 10)
                {
                    fText = new Font(fText.Name, 10);
                }
                this.font = new Font(fText, this.font.Style);
                fText.Dispose();
                this.Pack();
            }
        }


        /// <summary>
        /// Get the cursor for the resize handle
        /// </summary>
        /// <param name="handleNumber"></param>
        /// <returns></returns>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            // Only handles 3 and 5 get diagonal resize cursors; every other number, including 4,
            // gets the default cursor.
            switch (handleNumber)
            {
                case 3:
                    return Cursors.SizeNESW;
                case 5:
                    return Cursors.SizeNWSE;
            }
            // Invalid handle number
            return Cursors.Default;
        }

        //==================================================
        /// <summary>
        /// Return true if the object contains the specified point
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override int HitTest(Point point)
        {
            // Handles are tested only while selected and unlocked, in order 3, 4, 5, and the first
            // hit wins. 0 means the body was hit and -1 means a miss.
            if (Selected && !Lock)
            {//旋转时,选中后显示的绿点和红点
                for (int n = 3; n <= 5; ++n)
                {
                    if (GetHandleRectangle(n).Contains(point))
                        return n;
                }
            }

            if (PointInObject(point))
                return 0;

            return -1;
        }

        //==================================================
        /// <summary>
        /// Draw the tracker / selection handle for this object when in focus
        /// </summary>
        /// <param name="g">Graphics object on which to draw</param>
        public override void DrawTracker(Graphics g)
        {
            if (!Selected) return;

            // The normal handles are black (blue when first selected) and the active handles
            // half-transparent red. A locked object paints every handle gray.
            SolidBrush handleBrush = new SolidBrush(Color.Black);
            SolidBrush resizeHandleBrush = new SolidBrush(Color.FromArgb(125, Color.Red));
            if (Lock)
            {
                resizeHandleBrush = handleBrush = new SolidBrush(Color.FromArgb(125, Color.Gray));
            }
            else
                if (FirstSelected)
            {
                handleBrush = new SolidBrush(Color.FromArgb(125, Color.Blue));
            }

            // Unrotated or 180-degree text marks handles 3 and 5 as active. At 90 or 270 the
            // marked pair becomes 5 and 7.
            if (AngleRound % 180 == 0)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (i == 3 || i == 5)
                        g.FillEllipse(resizeHandleBrush, GetHandleRectangle(i));
                    else
                        g.FillEllipse(handleBrush, GetHandleRectangle(i));
                }
            }
            else
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (i == 5 || i == 7)
                        g.FillEllipse(resizeHandleBrush, GetHandleRectangle(i));
                    else
                        g.FillEllipse(handleBrush, GetHandleRectangle(i));
                }
            }
            handleBrush.Dispose();
            resizeHandleBrush.Dispose();
        }
    }
}

/*
 * Draws text in a Windows font one character at a time, adding letter and line spacing, with
 * optional mirroring and white-on-black inversion. Draw builds a display string from the data
 * source list and passes it to DrawPackage, which measures the lines, lays them out rotated about
 * the start point and then resizes the object's rectangle. NorviTraDraw runs the same layout from
 * an attribute record. RefreshImage builds the cached bitmap from GetText. MoveHandleTo rescales
 * the font to a dragged rectangle, and the handle methods expose handles 3 to 5.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml;
using DrawToolLib.Hepler;

namespace DrawToolLib
{
    /// <summary>
    /// 这个类是为画Windows字体的文本而实现的.
    /// </summary>
    public class DrawWinText : DrawText
    {
        //==================================================
        /// <summary>
        /// Instanciate a DrawWinText object of the standard size
        /// </summary>
        public DrawWinText()
            : this(0, 0, 1, 1)
        {
        }
        //==================================================
        /// <summary>
        /// Instanciate a DrawWinText object of the given size
        /// </summary>
        public DrawWinText(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            KeyName = "WinText";
            Data = "Text";
        }
     
        //==================================================
        /// <summary>
        /// Draw the object on the specified graphics context
        /// </summary>
        /// <param name="g">Graphics context on which to draw</param>
        public override void Draw(System.Drawing.Graphics g)
        {
            // Do not draw if hidden
            if (text == null) return;
            // A non-empty DataSource.FirstValue adds a "*" prefix, so a first value of "A1" draws
            // as "*A1".
            string strData = UtilsHelper.GetFirstValue(DataSourceList);
            if (DataSource.FirstValue != null && DataSource.FirstValue.Length > 0)
            {
                strData = "*" + strData;
            }
            // One trailing CRLF is cut only from strings longer than two characters. A string that
            // is exactly "\r\n" is drawn as is.
            if (strData.Length > 2 && strData.Substring(strData.Length - 2, 2) == "\r\n")
            {
                strData = strData.Substring(0, strData.Length - 2);
            }

            if (AutoWrap)////如果用户设置自动换行
            {
                //调用自动换行函数
                strData = GetNewString(g, font, strData, BoxWidth, WordSpacing);
            }
            // displayData keeps the final wrapped string, which MoveHandleTo fits against when the
            // font is resized.
            displayData = strData;
            // draw it  
            DrawPackage(g, strData, font, Rectangle.X, Rectangle.Y, AngleRound, RowSpacing, WordSpacing, MirrorImage, AntiBlack);
        }

 
        //==================================================
        private float GetWidth(string[] str, Font font, Graphics g, int wordSpacing)
        {
            // Returns the widest line, adding the spacing argument once between each pair of
            // characters. For example, "abc" measuring 30 with spacing 2 gives 34.
            float strWidth = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // A line's character count minus one sets how many spacings are added. An empty
                // line therefore subtracts one spacing, but the running maximum starts at 0, so
                // the result is never negative.
                float len = g.MeasureString(str[i], font, int.MaxValue, StringFormat.GenericTypographic).Width + wordSpacing * (str[i].Length - 1);
                strWidth = strWidth > len ? strWidth : len;
            }
            return strWidth;
        }
        //==================================================
        /// <summary>
        /// Draw the object on the specified graphics context with given data
        /// </summary>
        /// <param name="g">Graphics context on which to draw</param>
        public void DrawPackage(Graphics g, string data, Font font, int StartX, int StartY, int angleRound, int rowSpacing, int wordSpacing, bool mirrorImage, bool antiBlack)
        {
            // CRLF is normalised to LF before splitting, so "a\r\nb" gives two lines. A trailing
            // newline adds an empty last line that still counts toward the height.
            string[] lines = data.Replace("\r\n", "\n").Split('\n');//分割字符

            // The font is rebuilt in Pixel units, so font.Height and the measured widths below are
            // in pixels.
            font = new Font(font.Name, font.Size, font.Style, GraphicsUnit.Pixel);
            GraphicsState gs = g.Save();
            SizeF sizef = g.MeasureString(data, font, int.MaxValue, StringFormat.GenericTypographic);
            int width = (int)GetWidth(lines, font, g, wordSpacing);
            int height = (int)sizef.Height;
            // The height is recomputed as one font height per line plus one row spacing between
            // lines. For example, 3 lines of height 20 with spacing 4 give 68.
            height = font.Height * lines.Length + rowSpacing * (lines.Length - 1);

            int sX = StartX;
            int sY = StartY;

            // These offsets let the text, once rotated about the start point, cover the area to
            // the right of and below it, the same layout DrawTimeText uses. Angle 0 and any other
            // value keep the start point as the origin.
            switch (angleRound)
            {
                case 90:
                    sY = StartY - height;
                    break;
                case 180:
                    sY = StartY - height;
                    sX = StartX - width;
                    break;
                case 270:
                    sY = StartY;
                    sX = StartX - width;
                    break;
            }
            // Translating by 2*StartX + extent and then scaling X by -1 maps x to 2*StartX +
            // extent - x. With StartX 10 and width 50, x 10 maps to 60 and x 60 maps to 10, so the
            // box reflects onto itself. The rotation is prepended afterwards, so the mirror acts
            // on the rotated footprint, whose horizontal extent is the height at 90 and 270.
            if (mirrorImage)
            {
                if (angleRound % 180 == 0)
                {
                    g.TranslateTransform(StartX * 2 + width, 0); //镜像要把坐标平移到文本的镜像位置
                    g.ScaleTransform(-1, 1);//X轴反转180°
                }
                else
                {
                    g.TranslateTransform(StartX * 2 + height, 0); //镜像要把坐标平移到文本的镜像位置
                    g.ScaleTransform(-1, 1);//X轴反转180°
                }
            }
            Matrix m = g.Transform;
            m.RotateAt(angleRound, new PointF(StartX, StartY));
            g.Transform = m;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF pt = new Point(sX, sY);
            Brush brush = Brushes.Black;
            // Inversion paints a black box over the unrotated text area, then draws the characters
            // in white.
            if (antiBlack)
            {
                g.FillRectangle(brush, sX, sY, width, height);
                brush = Brushes.White;
            }
            // Characters are drawn one by one with the typographic format. A space advances by
            // half the width of "0" plus the letter spacing, and any other character by its own
            // width plus the spacing. Each new line resets X and moves down one font height plus
            // the row spacing.
            for (int j = 0; j < lines.Length; j++)
            {
                pt.X = sX;
                for (int k = 0; k < lines[j].Length; k++)
                {
                    g.DrawString(lines[j][k].ToString(), font, brush, pt, StringFormat.GenericTypographic);
                    if (lines[j][k].ToString() == " ")
                        pt.X = pt.X + (g.MeasureString("0", font, int.MaxValue, StringFormat.GenericTypographic).Width / 2 + wordSpacing);
                    else
                        pt.X = pt.X + (g.MeasureString(lines[j][k].ToString(), font, int.MaxValue, StringFormat.GenericTypographic).Width + wordSpacing);
                }
                pt.Y += font.Height + rowSpacing;
            }
            // The rectangle is set after drawing from the computed size, with the sides swapped at
            // 90 and 270. Its top-left stays at the start point.
            if (angleRound % 180 == 0)
                SetRectangle(StartX, StartY, width, height);
            else
                SetRectangle(StartX, StartY, height, width);
            // Restoring the saved state removes the mirror, the rotation and the smoothing change,
            // so later drawing on g is unaffected.
            g.SmoothingMode = SmoothingMode.Default;
            g.Restore(gs);

        }

        //==================================================
        public void NorviTraDraw(DrawToolLib.Hepler.AttributeHepler.Attribute attribute, Graphics _g)
        {
            // When AutoWrap is set, the wrapped text is written back into attribute.Data before
            // the layout runs.
            if (attribute.AutoWrap)
            {
                attribute.Data = GetNewString(_g, attribute.Font, attribute.Data, attribute.BoxWidth, attribute.WordSpacing);
            }
            DrawPackage(_g, attribute.Data, attribute.Font, attribute.StartX, attribute.StartY, attribute.AngleRound,
                attribute.RowSpacing, attribute.WordSpacing, attribute.MirrorImage, attribute.AntiBlack);
        }
        //==================================================
        /// <summary>
        /// Clone the object
        /// </summary>
        /// <returns></returns>
        public override DrawObject Clone()
        {
            // AutoWrap and BoxWidth are also copied by hand, along with the other text settings.
            // The font and bitmap are cloned so each object owns its own.
            DrawWinText newDrawWinText = new DrawWinText();
            newDrawWinText.Rectangle = Rectangle;
            newDrawWinText.AngleRound = AngleRound;
            newDrawWinText.text = text;
            newDrawWinText.DrawModel = DrawModel;
            newDrawWinText.RowSpacing = RowSpacing;
            newDrawWinText.WordSpacing = WordSpacing;
            newDrawWinText.MirrorImage = MirrorImage;
            newDrawWinText.AntiBlack = AntiBlack;
            if (font != null) newDrawWinText.font = (Font)font.Clone();
            newDrawWinText.vertical = vertical;
            if (image != null) newDrawWinText.image = (Bitmap)image.Clone();
            newDrawWinText.DataSource = DataSource;
            newDrawWinText.AutoWrap = AutoWrap;
            newDrawWinText.BoxWidth = BoxWidth;
            FillDrawObjectFields(newDrawWinText);
            return newDrawWinText;
        }

        //==================================================
        // Refresh the image for the DrawrotateText object
        public override void RefreshImage()
        {
            // If the Text object is Hidden we shan*t create an image
            if (text == null || text.Length == 0) return;
            // Create a bitmap of sufficient size to contain the text
            string DataSourceText = GetText();

            // The bitmap text comes from GetText rather than the data source list that Draw uses.
            // Empty text sets a 2x2 size and keeps the old image and rectangle.
            if (DataSourceText.Length == 0)
            {
                sz = new Size(2, 2);

            }
            else
            {
                StringFormat sf = new StringFormat();
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
                if (vertical)
                    DataSourceText = DrawText.splitIntoMultiLines(DataSourceText);

                // The small bitmap only supplies a Graphics for measuring. Vertical text is
                // measured within a width of 300, after being split into lines.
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
                // The new image takes the measured size truncated to whole pixels, and the text is
                // drawn in black from the top-left.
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
                // The rectangle first matches the unrotated image. At 90 and 270 the bitmap is
                // turned and the sides are swapped, while 180 only turns the bitmap.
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

        /// <summary>
        /// Save the Text object to an XML node
        /// </summary>
        /// <param name="node">Node to save the object into</param>
        public override void SaveToXML(System.Xml.XmlElement node)
        {
            base.SaveToXML(node);
        }


        /// <summary>
        /// Called to resize the Text object
        /// </summary>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            // Capture the Object Position (left, top, right, bottom)
            int l = Rectangle.Left;
            // Handles are numbered clockwise from 1 at top-left, and each one moves just the edges
            // it touches. For example, handle 5 moves the right and bottom edges.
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
            // For text at 90 or 270 the on-screen sides are swapped back, so the fit is measured
            // against the unrotated text.
            if (AngleRound % 180 == 0)
            {
                rct = new Rectangle(l, t, r - l, b - t);
            }
            else rct = new Rectangle(l, t, b - t, r - l);

            // Rectangles with either side under 20 are ignored, so the font stays unchanged.
            if (rct.Width < 20 || rct.Height < 20) return;

            float fsize = font.Size;
            // The font is replaced only when the fitted size differs, and never goes below 10. The
            // style is kept, and Pack then runs on the new font.
            fsize = FontHelper.FitStringRect(displayData, font, rct);
            if (fsize != font.Size)
            {
                Font fText = new Font(font.Name, fsize);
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
            // Handles 3 and 5 get diagonal cursors, and all other numbers get the default.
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
            // Handles 3, 4 and 5 are hit-tested in that order, only while the object is selected
            // and unlocked. Otherwise a body hit returns 0 and a miss returns -1.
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

            // The normal handles are black and the active handles half-transparent red. A locked
            // object paints every handle gray.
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

            // The handles drawn red follow the rotation: 3 and 5 at 0 or 180 degrees, and 5 and 7
            // at 90 or 270.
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

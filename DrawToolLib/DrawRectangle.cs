using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using PrinterManager.ZPL;

namespace DrawToolLib
{
    /// <summary>
    /// Rectangle element and base of every element that lives in a rectangle.
    /// </summary>
    public class DrawRectangle : DrawObject
    {
        private const string entryRectangle = "Rect";
        // Stream key of the rectangle; no subclass writes this name.
        private const string streamRectangle = "ObjectRectangle";

        private Rectangle rectangle;

        public DrawRectangle()
            : this(0, 0, 1, 1)
        {
        }

        public DrawRectangle(int x, int y, int width, int height)
        {
            rectangle = new Rectangle(x, y, width, height);
            KeyName = "Rectangle";
            Initialize();
        }

        #region Properties
        public Rectangle Rectangle
        {
            get { return rectangle; }
            set { rectangle = value; }
        }

        public int CornerRadius { get; set; }

        public bool Filled { get; set; }

        public Brush DrawBrush { get; set; }
        #endregion

        public override DrawObject Clone()
        {
            DrawRectangle drawRectangle = new DrawRectangle();
            FillDrawObjectFields(drawRectangle);
            return drawRectangle;
        }

        public override void FillDrawObjectFields(DrawObject drawObject)
        {
            DrawRectangle drawRectangle = drawObject as DrawRectangle;
            if (drawRectangle != null)
            {
                drawRectangle.rectangle = rectangle;
                drawRectangle.CornerRadius = CornerRadius;
                drawRectangle.Filled = Filled;
                // The brush is copied by reference, so the clone and the source share one brush.
                drawRectangle.DrawBrush = DrawBrush;
            }
            base.FillDrawObjectFields(drawObject);
        }

        public override void Draw(Graphics g)
        {
            // After a handle drag the stored rectangle can have negative width or height, so it is
            // normalized before drawing.
            Rectangle r = GetNormalizedRectangle(Rectangle);
            // A filled rectangle without a brush is drawn as an outline.
            if (Filled && DrawBrush != null)
                g.FillRectangle(DrawBrush, r);
            else
                g.DrawRectangle(DrawPen, r);
        }

        /// <summary>
        /// Virtual so subclasses can react when a handle drag resizes them.
        /// </summary>
        protected virtual void SetRectangle(int x, int y, int width, int height)
        {
            rectangle.X = x;
            rectangle.Y = y;
            rectangle.Width = width;
            rectangle.Height = height;
        }

        protected virtual void SetRectangle(Rectangle rect)
        {
            SetRectangle(rect.X, rect.Y, rect.Width, rect.Height);
        }

        public static Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2)
        {
            if (x2 < x1)
            {
                int tmp = x2;
                x2 = x1;
                x1 = tmp;
            }
            if (y2 < y1)
            {
                int tmp = y2;
                y2 = y1;
                y1 = tmp;
            }
            // The corners are swapped per axis first, so the size is never negative. For example,
            // (10,20) and (4,5) give X 4, Y 5, width 6 and height 15.
            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        public static Rectangle GetNormalizedRectangle(Point p1, Point p2)
        {
            return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
        }

        public static Rectangle GetNormalizedRectangle(Rectangle r)
        {
            // A rectangle with negative size is turned back into its two corners. X 10 with width
            // -6 gives corners 10 and 4, so the result has X 4 and width 6.
            return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
        }

        #region Handles
        public override int HandleCount
        {
            get { return 8; }
        }

        /// <summary>
        /// Handles:
        /// 1  2  3
        /// 8     4
        /// 7  6  5
        /// </summary>
        public override Point GetHandle(int handleNumber)
        {
            // This uses integer division, so a rectangle at X 0 with width 5 has its middle
            // handles at X 2.
            int xCenter = rectangle.X + rectangle.Width / 2;
            int yCenter = rectangle.Y + rectangle.Height / 2;
            int x = rectangle.X;
            // Handle 1 and any number outside 2..8 use the top left corner.
            int y = rectangle.Y;
            switch (handleNumber)
            {
                case 2:
                    x = xCenter;
                    break;
                case 3:
                    x = rectangle.Right;
                    break;
                case 4:
                    x = rectangle.Right;
                    y = yCenter;
                    break;
                case 5:
                    x = rectangle.Right;
                    y = rectangle.Bottom;
                    break;
                case 6:
                    x = xCenter;
                    y = rectangle.Bottom;
                    break;
                case 7:
                    y = rectangle.Bottom;
                    break;
                case 8:
                    y = yCenter;
                    break;
            }
            return new Point(x, y);
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                case 5:
                    return Cursors.SizeNWSE;
                case 2:
                case 6:
                    return Cursors.SizeNS;
                case 3:
                case 7:
                    return Cursors.SizeNESW;
                case 4:
                case 8:
                    return Cursors.SizeWE;
                default:
                    return Cursors.Default;
            }
        }

        public override void MoveHandleTo(Point point, int handleNumber)
        {
            int left = Rectangle.Left;
            int top = Rectangle.Top;
            int right = Rectangle.Right;
            int bottom = Rectangle.Bottom;
            switch (handleNumber)
            {
                case 1:
                    left = point.X;
                    top = point.Y;
                    break;
                case 2:
                    top = point.Y;
                    break;
                case 3:
                    right = point.X;
                    top = point.Y;
                    break;
                case 4:
                    right = point.X;
                    break;
                case 5:
                    right = point.X;
                    bottom = point.Y;
                    break;
                case 6:
                    bottom = point.Y;
                    break;
                case 7:
                    left = point.X;
                    bottom = point.Y;
                    break;
                case 8:
                    left = point.X;
                    break;
            }
            // Dragging a handle past the opposite side leaves a negative width or height here, and
            // Normalize turns it positive. An unknown handle number sets the rectangle to its
            // current value.
            SetRectangle(left, top, right - left, bottom - top);
        }

        protected override bool PointInObject(Point point)
        {
            return GetNormalizedRectangle(rectangle).Contains(point);
        }

        public override bool IntersectsWith(Rectangle rect)
        {
            return GetNormalizedRectangle(rectangle).IntersectsWith(rect);
        }
        #endregion

        public override void Move(int deltaX, int deltaY)
        {
            rectangle.X += deltaX;
            rectangle.Y += deltaY;
        }

        public override void SizeRectangle(int width, int height)
        {
            // The top left corner stays where it is.
            rectangle.Width = width;
            rectangle.Height = height;
        }

        public override void Normalize()
        {
            rectangle = GetNormalizedRectangle(rectangle);
        }

        public override Rectangle GetBoundingBox()
        {
            // Returned as stored, possibly with a negative size.
            return rectangle;
        }

        public override void Dump()
        {
            base.Dump();
            Trace.WriteLine("rectangle = " + rectangle.ToString());
        }

        public override string Translate2ZPL(int dpi)
        {
            // Normalized so the printer command gets a positive width and height.
            Rectangle r = GetNormalizedRectangle(rectangle);
            return ZPLPrinterHelper.ZPL_DrawRectangle(r.X, r.Y, PenWidth, r.Width, r.Height, dpi);
        }

        #region Persistence
        public override void SaveToStream(SerializationInfo info, int orderNumber)
        {
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamRectangle, orderNumber), rectangle);
            base.SaveToStream(info, orderNumber);
        }

        public override void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            rectangle = (Rectangle)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamRectangle, orderNumber), typeof(Rectangle));
            base.LoadFromStream(info, orderNumber);
        }

        public override void SaveToXML(XmlElement node)
        {
            // Written before base.SaveToXML, whose elements are only added when not already
            // present.
            XmlDocumentHelper.AddRectangle2Xml(node, entryRectangle, rectangle, AreaSize);
            base.SaveToXML(node);
        }

        public override void LoadFromXML(XmlNode node)
        {
            rectangle = XmlDocumentHelper.ReadRectangle2Xml(node, entryRectangle);
            base.LoadFromXML(node);
        }
        #endregion
    }
}

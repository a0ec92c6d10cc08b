/*
 * Draws an ellipse inside the inherited rectangle, which serves as its bounding box. The
 * constructor sets the box and the key name, then runs Initialize. Draw and NorviTraDraw stroke
 * the ellipse with a pen built from Color, PenWidth and the numeric DashStyle; NorviTraDraw first
 * shifts the box by a given offset. Translate2ZPL passes the bounding box, pen width and dpi to
 * the printer helper's ellipse command. DrawImage renders the same outline onto a white bitmap
 * sized to the bounding box.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DrawToolLib
{
    public class DrawEllipse : DrawRectangle
    {
        /// <summary>
        /// The default form builds a 1 by 1 box at the origin; Clone uses it and then overwrites
        /// the rectangle.
        /// </summary>
        public DrawEllipse() : this(0, 0, 1, 1) { }
        public DrawEllipse(int x, int y, int width, int height)
            : base()
        {
            // set rectangle
            Rectangle = new Rectangle(x, y, width, height);

            //注册标志名字
            KeyName = "Ellipse";

            Initialize();
        }

        //对象克隆
        public override DrawObject Clone()
        {
            // Only the rectangle is copied directly; the common drawing fields are left to
            // FillDrawObjectFields, which fills them onto the new ellipse.
            DrawEllipse clone = new DrawEllipse();
            clone.Rectangle = this.Rectangle;
            FillDrawObjectFields(clone);
            return clone;
        }

        ///<summary>
        /// 绘制椭圆
        ///</summary>
        ///<param name="g">画笔</param>
        public override void Draw(Graphics g)
        {
            Pen drawingPen = new Pen(Color, PenWidth);
            // DashStyle 0, 1 and 2 map to solid, dash and dash-dot; any other value keeps the
            // pen's default, which is solid.
            switch (DashStyle)
            {
                case 0:
                    drawingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case 1:
                    drawingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case 2:
                    drawingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
            }
            // 绘制椭圆
            g.DrawEllipse(drawingPen, GetNormalizedRectangle(Rectangle));
            drawingPen.Dispose();
        }

        /// <summary>
        /// 绘制椭圆
        /// </summary>
        /// <param name="g">画笔</param>
        /// <param name="point"></param>
        public override void NorviTraDraw(Graphics g, Point point)
        {
            // Same drawing as Draw, but the box is shifted by point first: a box at (10, 20) with
            // point (5, 5) is drawn at (15, 25) with its size unchanged.
            Pen drawingPen = new Pen(Color, PenWidth);
            switch (DashStyle)
            {
                case 0:
                    drawingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case 1:
                    drawingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case 2:
                    drawingPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
            }
            // 绘制椭圆
            g.DrawEllipse(drawingPen, GetNormalizedRectangle(new Rectangle(Rectangle.X + point.X, Rectangle.Y + point.Y, Rectangle.Width, Rectangle.Height)));
            drawingPen.Dispose();
        }

        /// <summary>
        /// 翻译成ZPL
        /// </summary>
        /// <param name="dpi"></param>
        /// <returns></returns>
        public override string Translate2ZPL(int dpi)
        {
            Bitmap objBmp = this.DrawImage();
            Rectangle objRect = GetBoundingBox();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The printer command gets the bounding box position and size, the pen width as line
            // thickness, and the dpi.
            sb.Append(PrinterManager.ZPL.ZPLPrinterHelper.ZPL_DrawEllipse(objRect.X, objRect.Y, PenWidth, objRect.Width, objRect.Height, dpi));

            return sb.ToString();
        }

        /// <summary>
        /// 绘制椭圆图片
        /// </summary>
        private Bitmap DrawImage()
        {
            Rectangle objRect = GetBoundingBox();

            // The bitmap takes the bounding box size, so a box with a zero width or height makes
            // the Bitmap constructor throw.
            Bitmap bitmap = new Bitmap(objRect.Width, objRect.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            Pen drawingPen = new Pen(Color, PenWidth);
            // The ellipse is drawn into the box moved to the bitmap's origin, so it fills the
            // bitmap instead of sitting at its page position.
            Rectangle objRectChange = new Rectangle(new Point(0, 0), new Size(objRect.Width, objRect.Height));
            g.DrawEllipse(drawingPen, GetNormalizedRectangle(objRectChange));
            drawingPen.Dispose();
            g.Dispose();
            return bitmap;
        }
    }
}

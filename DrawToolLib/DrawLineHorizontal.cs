/*
 * Models a line whose end point takes the start point's Y, so construction and editing keep it
 * horizontal. The constructor and Clone set both points before Initialize or FillDrawObjectFields
 * run. Handle drags and resizing change only X coordinates and then call Invalidate. Translate2ZPL
 * passes the bounding box, the pen width truncated to int, and the dpi to
 * ZPLPrinterHelper.ZPL_DrawRectangle.
 */
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using PrinterManager.ZPL;

namespace DrawToolLib
{
    class DrawLineHorizontal : DrawLine
    {
        public DrawLineHorizontal()
            : this(0, 0, 1, 0)
        {
        }

        public DrawLineHorizontal(int x1, int y1, int x2, int y2)
        {
            startPoint.X = x1;
            startPoint.Y = y1;
            endPoint.X = x2;
            // y2 is not used: the end point takes y1, so the line is horizontal from the start.
            endPoint.Y = y1;
            KeyName = "LineHorizontal";
            Initialize();
        }

        public override DrawObject Clone()
        {
            DrawLineHorizontal obj = new DrawLineHorizontal();
            obj.startPoint = this.startPoint;
            obj.endPoint = this.endPoint;
            FillDrawObjectFields(obj);
            return obj;
        }

        /// <summary>
        /// Gets the handle and location ralative to the passed point
        /// </summary>
        /// <param name="point">A point entered by the user</param>
        /// <param name="handleNumber">The handle number that was clicked at</param>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            // Handle 1 moves the start point and any other handle number moves the end point, and
            // only X changes.
            if (handleNumber == 1)
                startPoint.X = point.X;
            else
                endPoint.X = point.X;
            Invalidate();
        }
        public override void SizeRectangle(int width, int height)
        {
            // height is not used, so a start X of 10 with width 50 puts the end point at X 60.
            endPoint.X = startPoint.X + width;
            Invalidate();
        }

        public override string Translate2ZPL(int dpi)
        {
            Rectangle r = GetBoundingBox();
            StringBuilder build = new StringBuilder();
            build.Append(ZPLPrinterHelper.ZPL_DrawRectangle(r.X, r.Y, (int)DrawPen.Width, r.Width, r.Height, dpi));
            return build.ToString();
        }
    }
}

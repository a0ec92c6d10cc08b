/*
 * Models a line whose end point takes the start point's X, so construction and editing keep it
 * vertical. The constructor and Clone set both points before Initialize or FillDrawObjectFields
 * run. Handle drags and resizing change only Y coordinates and then call Invalidate. Translate2ZPL
 * passes the bounding box, the pen width truncated to int, and the dpi to
 * ZPLPrinterHelper.ZPL_DrawRectangle.
 */
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using PrinterManager.ZPL;

namespace DrawToolLib
{
    class DrawLineVertical : DrawLine
    {
        public DrawLineVertical()
            : this(0, 0, 0, 1)
        {
        }

        public DrawLineVertical(int x1, int y1, int x2, int y2)
        {
            startPoint.X = x1;
            startPoint.Y = y1;
            // x2 is not used: the end point takes x1, so the line is vertical from the start.
            endPoint.X = x1;
            endPoint.Y = y2;
            KeyName = "LineVertical";
            Initialize();
        }

        public override DrawObject Clone()
        {
            DrawLineVertical obj = new DrawLineVertical();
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
            // only Y changes.
            if (handleNumber == 1)
                startPoint.Y = point.Y;
            else
                endPoint.Y = point.Y;
            Invalidate();
        }
        public override void SizeRectangle(int width, int height)
        {
            // width is not used, so a start Y of 10 with height 50 puts the end point at Y 60.
            endPoint.Y = startPoint.Y + height;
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

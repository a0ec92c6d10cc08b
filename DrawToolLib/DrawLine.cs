/*
 * Draws a straight line between two points and lets the editor select, move and resize it through
 * handles on those points. Every change to the points, from a handle drag, a move, a resize or
 * loading, goes through Invalidate, which drops the cached hit area. PointInObject and
 * IntersectsWith call CreateObjects to rebuild that area as a band around the line before testing.
 * Persistence writes the two points under this class's own names and then hands over to the base
 * class for the shared state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace DrawToolLib
{
    /// <summary>
    /// Line element and base of the vertical and horizontal lines.
    /// </summary>
    public class DrawLine : DrawObject
    {
        /// <summary>
        /// XML element names of the end points, passed to XmlDocumentHelper on save and load.
        /// </summary>
        private const string entryStart = "Start";
        private const string entryEnd = "End";
        // Stream keys of the end points; no subclass writes these names.
        private const string streamStart = "ObjectStartPoint";
        private const string streamEnd = "ObjectEndPoint";

        /// <summary>
        /// End points in label coordinates; protected so subclasses can change them, but any code
        /// that writes them must call Invalidate afterwards or hit tests keep using the old band.
        /// </summary>
        protected Point startPoint;
        protected Point endPoint;

        // Hit area around the line, built on demand after the points change.
        private GraphicsPath areaPath;
        private Region areaRegion;

        public DrawLine()
            : this(0, 0, 1, 0)
        {
        }

        public DrawLine(int x1, int y1, int x2, int y2)
        {
            startPoint = new Point(x1, y1);
            endPoint = new Point(x2, y2);
            KeyName = "Line";
            Initialize();
        }

        public override DrawObject Clone()
        {
            // The new line gets its own ID and pen from Initialize, then FillDrawObjectFields
            // overwrites the ID with this one's, so the clone carries the source's ID.
            DrawLine drawLine = new DrawLine();
            FillDrawObjectFields(drawLine);
            return drawLine;
        }

        public override void FillDrawObjectFields(DrawObject drawObject)
        {
            DrawLine drawLine = drawObject as DrawLine;
            if (drawLine != null)
            {
                drawLine.startPoint = startPoint;
                drawLine.endPoint = endPoint;
                // The target may already hold a band built from its old points, so it is dropped
                // here; a target that is not a line only receives the shared fields below.
                drawLine.Invalidate();
            }
            base.FillDrawObjectFields(drawObject);
        }

        public override void Draw(Graphics g)
        {
            g.DrawLine(DrawPen, startPoint, endPoint);
        }

        public override int HandleCount
        {
            get { return 2; }
        }

        /// <summary>
        /// Handle 1 is the start point, handle 2 the end point.
        /// </summary>
        public override Point GetHandle(int handleNumber)
        {
            // Any number other than 1, including 0 or 3, returns the end point, and MoveHandleTo
            // likewise moves the end point.
            if (handleNumber == 1)
                return startPoint;
            return endPoint;
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.SizeAll;
        }

        public override void MoveHandleTo(Point point, int handleNumber)
        {
            if (handleNumber == 1)
                startPoint = point;
            else
                endPoint = point;
            Invalidate();
        }

        public override void Move(int deltaX, int deltaY)
        {
            // Point is a struct held in a field, so these lines change the stored points in place;
            // both ends move by the same amount, keeping length and direction.
            startPoint.X += deltaX;
            startPoint.Y += deltaY;
            endPoint.X += deltaX;
            endPoint.Y += deltaY;
            Invalidate();
        }

        public override void SizeRectangle(int width, int height)
        {
            // The start stays fixed and the end is placed relative to it: start (10,20) with width
            // 30 and height -5 gives end (40,15).
            endPoint.X = startPoint.X + width;
            endPoint.Y = startPoint.Y + height;
            Invalidate();
        }

        public override Rectangle GetBoundingBox()
        {
            return DrawRectangle.GetNormalizedRectangle(startPoint, endPoint);
        }

        protected override bool PointInObject(Point point)
        {
            CreateObjects();
            return areaRegion.IsVisible(point);
        }

        public override bool IntersectsWith(Rectangle rectangle)
        {
            CreateObjects();
            // Region.IsVisible with a rectangle is true when any part of the rectangle lies in the
            // band, so a selection frame only has to touch the line.
            return areaRegion.IsVisible(rectangle);
        }

        /// <summary>
        /// Drops the cached hit area after the points changed.
        /// </summary>
        protected void Invalidate()
        {
            if (areaPath != null)
            {
                areaPath.Dispose();
                areaPath = null;
            }
            if (areaRegion != null)
            {
                areaRegion.Dispose();
                areaRegion = null;
            }
        }

        private void CreateObjects()
        {
            if (areaPath != null)
                return;
            // The hit area is a band along the line, at least 7 pixels wide.
            areaPath = new GraphicsPath();
            // f scales the direction (dx, dy) to half the band width, and turned by 90 degrees as
            // (-dy, dx) it gives the offset of the long sides. From (0,0) to (10,0) with PenWidth
            // 1: length 10, f = 3.5 / 10 = 0.35, corners (0,3.5), (10,3.5), (10,-3.5), (0,-3.5), a
            // band 7 pixels high ending at the end points.
            float dx = endPoint.X - startPoint.X, dy = endPoint.Y - startPoint.Y;
            // Math.Max(1f, ...) keeps a zero-length line from dividing by zero; then dx and dy are
            // 0 and all four corners fall on the start point.
            float f = Math.Max(7, PenWidth) / 2f / Math.Max(1f, (float)Math.Sqrt(dx * dx + dy * dy));
            areaPath.AddPolygon(new[] { new PointF(startPoint.X - dy * f, startPoint.Y + dx * f), new PointF(endPoint.X - dy * f, endPoint.Y + dx * f),
                                        new PointF(endPoint.X + dy * f, endPoint.Y - dx * f), new PointF(startPoint.X + dy * f, startPoint.Y - dx * f) });
            areaRegion = new Region(areaPath);
        }

        public override void Dump()
        {
            base.Dump();
            Trace.WriteLine("startPoint = " + startPoint.ToString() + "   endPoint = " + endPoint.ToString());
        }

        #region Persistence
        public override void SaveToStream(SerializationInfo info, int orderNumber)
        {
            // Keys carry the order number, e.g. ObjectStartPoint3 for order number 3, so many
            // objects share one SerializationInfo; LoadFromStream must be given the same number.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamStart, orderNumber), startPoint);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamEnd, orderNumber), endPoint);
            base.SaveToStream(info, orderNumber);
        }

        public override void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            startPoint = (Point)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamStart, orderNumber), typeof(Point));
            endPoint = (Point)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamEnd, orderNumber), typeof(Point));
            // The loaded points replace the old ones, so the cached band is dropped before the
            // base reads the shared state.
            Invalidate();
            base.LoadFromStream(info, orderNumber);
        }

        public override void SaveToXML(XmlElement node)
        {
            XmlDocumentHelper.AddPoint2Xml(node, entryStart, startPoint, 0);
            XmlDocumentHelper.AddPoint2Xml(node, entryEnd, endPoint, 0);
            base.SaveToXML(node);
        }

        public override void LoadFromXML(XmlNode node)
        {
            startPoint = XmlDocumentHelper.ReadPoint2Xml(node, entryStart, 0);
            endPoint = XmlDocumentHelper.ReadPoint2Xml(node, entryEnd, 0);
            Invalidate();
            base.LoadFromXML(node);
        }
        #endregion
    }
}

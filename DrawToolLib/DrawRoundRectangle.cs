using System.Text;
using System.Security.Permissions;
using System.Xml;
using PrinterManager.ZPL;
using PublicTool;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DrawToolLib
{
    /// <summary>
    /// Summary description for DrawRoundRectangle.
    /// </summary>
    class DrawRoundRectangle : DrawRectangle
    {

        protected const string entryCornerRadius = "CornerRadius";

        //==================================================
        /// <summary>
        /// Instanciate a DrawRoundRectangle object of the standard size
        /// </summary>
        public DrawRoundRectangle()
            : this(0, 0, 1, 1)
        {
            // Initialize runs once in the chained constructor and again here, so the parameterless
            // constructor calls it twice.
            Initialize();
        }
        //==================================================
        /// <summary>
        /// Instanciate a DrawRoundRectangle object of the specified bounds
        /// </summary>
        /// <param name="x">left position</param>
        /// <param name="y">top position</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public DrawRoundRectangle(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            KeyName = "RoundRectangle";
            // Filled defaults to true, but Draw only strokes the outline and never reads Filled.
            Filled = true;
            CornerRadius = 1;
            Initialize();
        }

        // Note the Clone function does not clone any child objects
        // NOTE: If any objects are added to the DrawRoundRectangle, the clone function
        //       for the aggregation MUST also be called to ensure objects are copied.
        // If additional properties were added to DrawRoundRectangle, the Clone function should
        // be overridden, and set the property after calling the base DrawRectangle clone
        public override DrawObject Clone()
        {
            // Clone the aggregation
            DrawRoundRectangle draw = new DrawRoundRectangle();
            // SetRectangle is used, unlike DrawTriangle.Clone, so any override logic runs for the
            // copy too.
            draw.SetRectangle(Rectangle);      // Assign the rectangle
            draw.CornerRadius = CornerRadius;  // Assign the Cornerradius
            // Copy the DrawObject's fields
            FillDrawObjectFields(draw);
            return draw;
        }

        //==================================================
        /// <summary>
        /// Draw the object on the specified graphics context
        /// </summary>
        /// <param name="g">Graphics context on which to draw</param>
        public override void Draw(Graphics g)
        {
            int nCornerRadius = this.CornerRadius;
            switch (DashStyle)
            {
                case (int)DashStyles.Solid:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case (int)DashStyles.Dash:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case (int)DashStyles.DashDot:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path =
                CreateRoundedRectanglePath(GetNormalizedRectangle(Rectangle), nCornerRadius))
            {
                g.DrawPath(DrawPen, path);
            }
        }

        //==================================================
        /// <summary>
        /// Draw the object on the specified graphics context
        /// </summary>
        /// <param name="g">Graphics context on which to draw</param>
        public override void NorviTraDraw(Graphics g, Point point)
        {
            int nCornerRadius = this.CornerRadius;
            switch (DashStyle)
            {
                case (int)DashStyles.Solid:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case (int)DashStyles.Dash:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case (int)DashStyles.DashDot:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path =
                CreateRoundedRectanglePath(GetNormalizedRectangle(
                new Rectangle(Rectangle.X + point.X, Rectangle.Y + point.Y, Rectangle.Width, Rectangle.Height))
                , nCornerRadius))
            {
                g.DrawPath(DrawPen, path);
            }
        }

        //==================================================
        /// <summary>
        /// Creates a rounded rectangle
        /// </summary>
        /// <param name="rect">Containing rectangle</param>
        /// <param name="cornerRadius">Rounding radius</param>
        /// <returns>The new graphics path</returns>
        internal GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            // The radius is limited to a third of the shorter side so the corner arcs never
            // overlap. For example, a 60x30 box allows a radius of 10.
            int maxCornerRadius = (rect.Width < rect.Height ? rect.Width : rect.Height) / 3;
            if (cornerRadius > maxCornerRadius)
            {
                cornerRadius = maxCornerRadius;
            }

            // Zero or negative radii become 1, since AddArc needs a non-empty bounding box.
            cornerRadius = cornerRadius > 0 ? cornerRadius : 1;
            GraphicsPath roundedRect = new GraphicsPath();
            // The path goes clockwise from the top-left arc. Each arc's box is 2*radius on a side,
            // and the lines join the arcs' ends.
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// Save the DrawRoundRectangle object to the XML node
        /// </summary>
        /// <param name="node">Node to store the object's properties in</param>
        public override void SaveToXML(System.Xml.XmlElement node)
        {
            XmlDocumentHelper.AddXmlElement(node, entryCornerRadius, CornerRadius);
            base.SaveToXML(node);
        }


        /// <summary>
        /// Restore the DrawRoundRectangle object with values in the XML node.
        /// </summary>
        /// <param name="node">XML Node holding the object's property values</param>
        public override void LoadFromXML(System.Xml.XmlNode node)
        {
            // int.Parse throws if the CornerRadius element is missing or not a number, so files
            // saved without this element will not load.
            CornerRadius = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryCornerRadius));
            base.LoadFromXML(node);
        }

        public override string Translate2ZPL(int dpi)
        {
            StringBuilder sbZPLData = new StringBuilder();

            Rectangle r = Rectangle;
            // Only the rectangle is sent, with a line thickness of 1; CornerRadius and the dash
            // style are not part of the printer command.
            sbZPLData.Append(ZPLPrinterHelper.ZPL_DrawRoundRectangle(r.X, r.Y, 1, r.Width, r.Height,dpi));

            return sbZPLData.ToString();
        }
    }

}

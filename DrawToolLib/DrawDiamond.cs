namespace DrawToolLib
{
    #region Using Directives

    using System.Text;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Design;
    using System.Windows.Forms;

    using System.Runtime.Serialization;
    using System.Xml;


    using ZXing;
    using ZXing.Common;
    using ZXing.QrCode;
    using ZXing.QrCode.Internal;
    #endregion
    /// <summary>
    /// A diamond whose four vertices are worked out from the bounding rectangle and cached. Every
    /// change to the rectangle must regenerate them, or drawing, saving and printing use the old
    /// shape.
    /// </summary>
    internal class DrawDiamond : DrawRectangle
    {
        protected const string entryVertice = "Vertice";


        /// <summary>
        ///     Contains all vertices in the diamond.
        /// </summary>
        private Point[] vertices;

        /// <summary>
        ///     Initializes a new instance of the <code>DrawDiamond</code> class.
        ///     Example: new DrawDiamond();
        /// </summary>
        public DrawDiamond()
            : this( 0, 0, 1, 1 )
        {
            Initialize();
        }

        /// <summary>
        ///     Initializes a new instance of the <code>DrawDiamond</code> class
        ///     with the given <paramref name="x"/> and <paramref name="y"/> co-ords and
        /// <paramref name="width"/> and <paramref name="height"/>.
        ///     This overload of the DrawDiamond constructor can be used by
        ///     subclasses to avoid re-generating new vertices until the
        ///     dimensions of the subclass object have been finalized.
        /// </summary>
        /// <param name="x">Theleft most x value of the rectangle which bounds the diamond.</param>
        /// <param name="y">The top most y value of the rectangle which bounds the diamond.</param>
        /// <param name="width">The width of the diamond.</param>
        /// <param name="height">The height of the diamond.</param>
        public DrawDiamond( int x, int y, int width, int height )
            : base( x, y, width, height )
        {
            KeyName = "Diamond";
            DrawBrush = Brushes.Black;
            // The array must exist before generateVertices writes into it.
            vertices = new Point[ 4 ];
            generateVertices();
            Initialize();
        }

        /// <summary>
        ///     Generates new absolute vertices for the diamond object based
        ///     on the current rectangle boundary.
        /// </summary>
        private void generateVertices()
        {            
            Rectangle rct = Rectangle;            
            // Vertices are inset from the edges by one eighth of the height or width, in the order
            // top, right, bottom, left. A rectangle at 0,0 sized 80x40 gives (40,5), (70,20),
            // (40,35), (10,20). Both shifts and divisions truncate.
            vertices[ 0 ] = new Point( rct.Left + ( rct.Width >> 1 ), rct.Top + ( rct.Height / 8 ) );
            vertices[ 1 ] = new Point( rct.Right - ( rct.Width / 8 ), rct.Top + ( rct.Height >> 1 ) );
            vertices[ 2 ] = new Point( rct.Left + ( rct.Width >> 1 ), rct.Bottom - ( rct.Height / 8 ) );
            vertices[ 3 ] = new Point( rct.Left + ( rct.Width / 8 ), rct.Top + ( rct.Height >> 1 ) );            
        }

        /// <summary>
        ///     Creates a new <code>DrawDiamond</code> object with the same
        ///     position, width, and height as the current instance.
        /// </summary>
        /// <returns>A new DrawDiamond object.</returns>
        public override DrawObject Clone()
        {
            DrawDiamond diamond = new DrawDiamond();
            // Rectangles are value types and are
            // copied implicity via direct assignment.
            diamond.Rectangle = Rectangle;
            // Vertices are regenerated explicitly after the rectangle is copied onto the new
            // object.
            diamond.generateVertices();
            FillDrawObjectFields( diamond );
            return diamond;
        }

        /// <summary>
        ///     Draws the diamond on the specified graphics canvas.
        /// </summary>
        /// <param name="g">The canvas to draw the object on.</param>
        public override void Draw( Graphics g )
        {
            // Maps the stored DashStyle number onto the shared DrawPen. Any other value leaves the
            // pen's current style in place.
            switch ( DashStyle )
            {
                case ( int )enPenType.Solid:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case ( int )enPenType.Dash:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case ( int )enPenType.DashDot:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
            }
            if ( Filled )
            {                
                // A filled diamond is drawn with the brush only, with no outline.
                g.FillPolygon( DrawBrush, vertices );
            }
            else
            {
                g.DrawPolygon( DrawPen, vertices );
            }            
        }

        /// <summary>
        ///     Draws the diamond on the specified graphics canvas.
        /// </summary>
        /// <param name="g">The canvas to draw the object on.</param>
        public override void NorviTraDraw( Graphics g, Point point )
        {
            switch ( DashStyle )
            {
                case ( int )enPenType.Solid:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case ( int )enPenType.Dash:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case ( int )enPenType.DashDot:
                    DrawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
            }
            // Draws an offset copy without moving the cached vertices.
            Point[] shifted = new Point[ 4 ];
            for ( int i = 0; i < shifted.Length; i++ )
            {
                shifted[ i ] = new Point( vertices[ i ].X + point.X, vertices[ i ].Y + point.Y );
            }

            if ( Filled )
            {
                g.FillPolygon( DrawBrush, shifted );
            }
            else
            {
                g.DrawPolygon( DrawPen, shifted );
            }
        }

        #region OverRide
        protected override void SetRectangle( int x, int y, int width, int height )
        {
            // The base call comes first so the rectangle is updated before generateVertices reads
            // it. The same applies to the overrides below.
            base.SetRectangle( x, y, width, height );
            generateVertices();
        }

        protected override void SetRectangle( Rectangle rct )
        {
            base.SetRectangle( rct );
            generateVertices();
        }

        public override void SizeRectangle( int width, int height )
        {
            base.SizeRectangle( width, height );
            generateVertices();
        }

        public override void Move( int deltaX, int deltaY )
        {
            base.Move( deltaX, deltaY );
            generateVertices();
        }

        
        public override void LoadFromStream( SerializationInfo info, int orderNumber )
        {
            // No vertices are stored in the stream; they are rebuilt from the loaded rectangle.
            base.LoadFromStream( info, orderNumber );
            generateVertices();
        }
        #endregion

        /// <summary>
        /// Translate
        /// </summary>
        public override void SaveToXML( XmlElement node )
        {
            // Written with indexes 0 to 3, matching the four reads in LoadFromXML.
            for ( int i = 0; i < vertices.Length; i++ )
            {               
                XmlDocumentHelper.AddPoint2Xml( node, entryVertice, vertices[ i ], i );
            }

            // A rendered bitmap of the shape is also stored, under "Data".
            XmlDocumentHelper.AddImage2Xml( node, "Data", DrawImage() );

            base.SaveToXML( node );
        }

        /// <summary>
        /// Translate
        /// </summary>
        public override void LoadFromXML( XmlNode node )
        {
            // Vertices are taken exactly as stored and are not regenerated here.
            vertices[ 0 ] = XmlDocumentHelper.ReadPoint2Xml( node, entryVertice, 0 );
            vertices[ 1 ] = XmlDocumentHelper.ReadPoint2Xml( node, entryVertice, 1 );
            vertices[ 2 ] = XmlDocumentHelper.ReadPoint2Xml( node, entryVertice, 2 );
            vertices[ 3 ] = XmlDocumentHelper.ReadPoint2Xml( node, entryVertice, 3 );
            base.LoadFromXML( node );
        }


        public override string Translate2ZPL( int dpi )
        {
            Bitmap image = DrawImage();
            // The diamond is sent to the printer as a bitmap placed at the bounding box corner, so
            // fill and dash style print as drawn.
            Rectangle rectangle = GetBoundingBox();
            StringBuilder sbZPLData = new StringBuilder();
            sbZPLData.Append( PrinterManager.ZPL.ZPLPrinterHelper.ZPL_DrawImage( rectangle.X, rectangle.Y, 1, 1, image, Name, image.Width, image.Height, dpi ) );
            return sbZPLData.ToString();
        }

        #region Private method

        private Bitmap DrawImage()
        {
            Rectangle rectangle = GetBoundingBox();
            // A bounding box with zero width or height makes the Bitmap constructor throw. The
            // bitmap starts white.
            Bitmap bitmap = new Bitmap( rectangle.Width, rectangle.Height );
            Graphics graphics = Graphics.FromImage( bitmap );
            graphics.Clear( Color.White );
            Point[] points = new Point[ 4 ];

            for ( int i = 0; i < vertices.Length; i++ )
            {
                // Shifts each vertex by the box origin so the polygon lands inside the bitmap.
                // With the box at (100,50), vertex (140,55) becomes (40,5).
                points[ i ] = new Point( vertices[ i ].X - rectangle.X, vertices[ i ].Y - rectangle.Y );
            }            

            if ( Filled )
            {
                graphics.FillPolygon( DrawBrush, points );
            }
            else
            {
                graphics.DrawPolygon( DrawPen, points );
            }
            // The Graphics is disposed here; the caller owns the returned bitmap.
            graphics.Dispose();
            return bitmap;
        }
        #endregion
    }
}

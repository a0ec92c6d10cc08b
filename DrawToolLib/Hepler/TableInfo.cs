using System;
using System.Drawing;

namespace DrawToolLib.Hepler
{
    [Serializable]
    class TableInfo
    {
        private RectangleF rec;
        public RectangleF Rec
        {
            get { return rec; }
            set { rec = value; }
        }
        private Font font = new Font("宋体", 12);
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }
        private Color txtColor = Color.Black;
        public Color TxtColor
        {
            get { return txtColor; }
            set { txtColor = value; }
        }
        private string text = string.Empty;
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        private enumTxtLocation txtLocStyle = enumTxtLocation.LeftUp;
        public enumTxtLocation TxtLocStyle
        {
            get { return txtLocStyle; }
            set { txtLocStyle = value; }
        }

        /// <summary>
        /// A copy with its own font.
        /// </summary>
        public TableInfo Clone()
        {
            TableInfo copy = (TableInfo)MemberwiseClone();
            copy.font = (Font)font.Clone();
            return copy;
        }
        
        /// <summary>
        /// Works from the rectangle passed in, not the Rec property. Positions keep a 1-pixel inset
        /// from the edges. Centering uses integer division, e.g. width 100 and text width 40 gives
        /// X + 30. Text larger than the rectangle yields a position left of or above it.
        /// </summary>
        public Point GetTxtLocation(Graphics g, Rectangle rec)
        {
            // An integer Rectangle is passed here, so rounding leaves its values unchanged.
            Rectangle Rectangle = Rectangle.Round( rec);
            Point LocationT = Rectangle.Location;
            // Measured with the current Font and Text, so set both before calling.
            Size sizeT = g.MeasureString(Text, Font).ToSize();
            switch (txtLocStyle)
            {
                case enumTxtLocation.LeftUp:
                    LocationT = new Point(Rectangle.X + 1, Rectangle.Y + 1);
                    return LocationT;

                case enumTxtLocation.MiddleUp:
                    LocationT = new Point(Rectangle.X + (Rectangle.Width - sizeT.Width) / 2, Rectangle.Y + 1);
                    return LocationT;

                case enumTxtLocation.RightUp:
                    LocationT = new Point(Rectangle.X + Rectangle.Width - sizeT.Width - 1, Rectangle.Y + 1);
                    return LocationT;

                case enumTxtLocation.LeftMiddle:
                    LocationT = new Point(Rectangle.X + 1, Rectangle.Y + (Rectangle.Height - sizeT.Height) / 2);
                    return LocationT;

                case enumTxtLocation.Middle:
                    LocationT = new Point(Rectangle.X + (Rectangle.Width - sizeT.Width) / 2, Rectangle.Y + (Rectangle.Height - sizeT.Height) / 2);
                    return LocationT;

                case enumTxtLocation.RightMiddle:
                    LocationT = new Point(Rectangle.X + Rectangle.Width - sizeT.Width - 1, Rectangle.Y + (Rectangle.Height - sizeT.Height) / 2);
                    return LocationT;

                case enumTxtLocation.LeftDown:
                    LocationT = new Point(Rectangle.X + 1, Rectangle.Y + Rectangle.Height - sizeT.Height - 1);
                    return LocationT;

                case enumTxtLocation.MiddleDown:
                    LocationT = new Point(Rectangle.X + (Rectangle.Width - sizeT.Width) / 2, Rectangle.Y + Rectangle.Height - sizeT.Height - 1);
                    return LocationT;

                case enumTxtLocation.RightDown:  
                    LocationT = new Point(Rectangle.X + Rectangle.Width - sizeT.Width - 1, Rectangle.Y + Rectangle.Height - sizeT.Height - 1);
                    return LocationT;

            }
            // Reached only for values outside the enum, and returns the corner without the inset.
            return LocationT;
        }
    }
}

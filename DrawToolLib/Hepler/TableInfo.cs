/*
 * Describes the text of one table cell: its rectangle, font, colour, string and one of nine
 * alignment positions. It also computes where that text should be drawn inside a given cell. Clone
 * gives a copy that owns a separate Font, so the two objects can be changed or disposed
 * independently.
 */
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
        /// <summary>
        /// Default is a 12-point font of the named family; each instance creates its own Font
        /// object, which Clone duplicates rather than shares.
        /// </summary>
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
            // MemberwiseClone copies the rectangle, colour and alignment by value and shares the
            // immutable text string. Font is the only shared reference, so it is cloned next;
            // otherwise disposing one object's font would break the other's.
            TableInfo copy = (TableInfo)MemberwiseClone();
            copy.font = (Font)font.Clone();
            return copy;
        }
        
        /// <summary>
        /// Measures Text in Font and truncates the size to whole pixels. It then places the text
        /// with a 1-pixel inset on anchored edges and centres by integer halving. Example: cell at
        /// (10,20) sized 100x30 with text 40x12, Middle gives x = 10 + (100-40)/2 = 40 and y = 20 +
        /// (30-12)/2 = 29. Text larger than the cell gives negative offsets, so it starts left of
        /// or above the cell.
        /// </summary>
        public Point GetTxtLocation(Graphics g, Rectangle cell)
        {
            Point location = cell.Location;
            Size textSize = g.MeasureString(Text, Font).ToSize();
            switch (txtLocStyle)
            {
                case enumTxtLocation.LeftUp:
                    location = new Point(cell.X + 1, cell.Y + 1);
                    return location;

                case enumTxtLocation.MiddleUp:
                    location = new Point(cell.X + (cell.Width - textSize.Width) / 2, cell.Y + 1);
                    return location;

                case enumTxtLocation.RightUp:
                    location = new Point(cell.X + cell.Width - textSize.Width - 1, cell.Y + 1);
                    return location;

                case enumTxtLocation.LeftMiddle:
                    location = new Point(cell.X + 1, cell.Y + (cell.Height - textSize.Height) / 2);
                    return location;

                case enumTxtLocation.Middle:
                    location = new Point(cell.X + (cell.Width - textSize.Width) / 2, cell.Y + (cell.Height - textSize.Height) / 2);
                    return location;

                case enumTxtLocation.RightMiddle:
                    location = new Point(cell.X + cell.Width - textSize.Width - 1, cell.Y + (cell.Height - textSize.Height) / 2);
                    return location;

                case enumTxtLocation.LeftDown:
                    location = new Point(cell.X + 1, cell.Y + cell.Height - textSize.Height - 1);
                    return location;

                case enumTxtLocation.MiddleDown:
                    location = new Point(cell.X + (cell.Width - textSize.Width) / 2, cell.Y + cell.Height - textSize.Height - 1);
                    return location;

                case enumTxtLocation.RightDown:  
                    location = new Point(cell.X + cell.Width - textSize.Width - 1, cell.Y + cell.Height - textSize.Height - 1);
                    return location;

            }
            // Reached only for an enum value outside the nine cases; the cell's top-left corner is
            // returned without inset.
            return location;
        }
    }
}

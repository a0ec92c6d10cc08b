using System.Drawing;
using System.Globalization;
using System.Xml;

namespace PrinterManager.Model
{
    /// <summary>
    /// Label paper settings: the size of one label, how many labels lie across (Rows) and down
    /// (Columns) the paper, the spacing between them and the margins, all in Unit ("Mm" or
    /// "Inch"). Saved in the label file as a LabelPage element inside the PictureArea element.
    /// </summary>
    public class LabelPage
    {
        private const string entryPage = "LabelPage";

        public decimal LabelWidth { get; set; }
        public decimal LabelHeight { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }
        public decimal RowSpacing { get; set; }
        public decimal ColumnSpacing { get; set; }
        public decimal LeftMargin { get; set; }
        public decimal RightMargin { get; set; }
        public decimal UpperMargin { get; set; }
        public decimal LowerMargin { get; set; }
        public string Unit { get; set; }
        public string Shape { get; set; }
        /// <summary>Divisor from the previous unit to the current one while the unit is switched.</summary>
        public decimal Note { get; set; }

        /// <summary>A 50 x 30 mm label, one per row and column.</summary>
        public LabelPage() : this("Mm")
        {
        }

        /// <summary>A 50 x 30 mm label (about 1.969 x 1.181 in inches) in the given unit.</summary>
        public LabelPage(string unit)
        {
            Unit = unit;
            Shape = "";
            Rows = Columns = 1;
            Note = 1;
            LabelWidth = 50;
            LabelHeight = 30;
            if (unit.ToLower() == "inch")
            {
                LabelWidth = decimal.Round(LabelWidth / 25.4M, 3);
                LabelHeight = decimal.Round(LabelHeight / 25.4M, 3);
            }
        }

        /// <summary>One label of the drawing area's size (screen pixels), in millimetres.</summary>
        public LabelPage(Size size) : this("Mm")
        {
            decimal pixelsPerMm;
            using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero)) pixelsPerMm = (decimal)g.DpiX / 25.4M;
            LabelWidth = decimal.Round(size.Width / pixelsPerMm, 3);
            LabelHeight = decimal.Round(size.Height / pixelsPerMm, 3);
        }

        public LabelPage Clone()
        {
            return (LabelPage)MemberwiseClone();
        }

        public void SaveToXML(XmlElement parent)
        {
            XmlElement node = parent.OwnerDocument.CreateElement(entryPage);
            Add(node, "LabelWidth", LabelWidth);
            Add(node, "LabelHeight", LabelHeight);
            Add(node, "Rows", Rows);
            Add(node, "Columns", Columns);
            Add(node, "RowSpacing", RowSpacing);
            Add(node, "ColumnSpacing", ColumnSpacing);
            Add(node, "LeftMargin", LeftMargin);
            Add(node, "RightMargin", RightMargin);
            Add(node, "UpperMargin", UpperMargin);
            Add(node, "LowerMargin", LowerMargin);
            Add(node, "Unit", Unit);
            Add(node, "Shape", Shape);
            parent.AppendChild(node);
        }

        /// <summary>
        /// Reads the LabelPage element under parent. Files without one (or a null parent) get one
        /// label of the given size.
        /// </summary>
        public void LoadFromXml(XmlNode parent, Size size)
        {
            XmlNode node = parent == null ? null : parent.SelectSingleNode("./" + entryPage);
            if (node == null)
            {
                LabelPage page = new LabelPage(size);
                LabelWidth = page.LabelWidth;
                LabelHeight = page.LabelHeight;
                Rows = page.Rows;
                Columns = page.Columns;
                RowSpacing = ColumnSpacing = LeftMargin = RightMargin = UpperMargin = LowerMargin = 0;
                Unit = page.Unit;
                Shape = page.Shape;
                return;
            }
            LabelWidth = Number(node, "LabelWidth");
            LabelHeight = Number(node, "LabelHeight");
            Rows = (int)Number(node, "Rows");
            Columns = (int)Number(node, "Columns");
            RowSpacing = Number(node, "RowSpacing");
            ColumnSpacing = Number(node, "ColumnSpacing");
            LeftMargin = Number(node, "LeftMargin");
            RightMargin = Number(node, "RightMargin");
            UpperMargin = Number(node, "UpperMargin");
            LowerMargin = Number(node, "LowerMargin");
            Unit = node.SelectSingleNode("./Unit").InnerText;
            Shape = node.SelectSingleNode("./Shape").InnerText;
        }

        static void Add(XmlElement node, string name, object value)
        {
            XmlElement element = node.OwnerDocument.CreateElement(name);
            element.InnerText = System.Convert.ToString(value, CultureInfo.InvariantCulture);
            node.AppendChild(element);
        }

        static decimal Number(XmlNode node, string name)
        {
            return decimal.Parse(node.SelectSingleNode("./" + name).InnerText, CultureInfo.InvariantCulture);
        }
    }
}

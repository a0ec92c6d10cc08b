using System.Collections.Generic;
using System.Drawing;

namespace DrawToolLib.Hepler
{
    /// <summary>
    /// Holds the attributes of one element read from a label file, for printing with record
    /// data.
    /// </summary>
    public class AttributeHepler
    {
        public class Attribute
        {
            public string Id { get; set; }
            public string Data { get; set; }
            public Font Font { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public int Zoom { get; set; }
            public int StartX { get; set; }
            public int StartY { get; set; }
            public int AngleRound { get; set; }
            public int DisplaPosition { get; set; }
            public BarcodeLib.TYPE Type { get; set; }
            public bool HasLabel { get; set; }
            public bool AutoWrap { get; set; }
            public int BoxWidth { get; set; }
            public int RowSpacing { get; set; }
            public int WordSpacing { get; set; }
            public bool MirrorImage { get; set; }
            public bool AntiBlack { get; set; }
            public int DataSourceType { get; set; }
            public int TimeType { get; set; }
            public string TimeFormat { get; set; }
            public List<Dictionary<string, string>> DataSourceList { get; set; }
        }
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib
{
    /// <summary>
    /// 文本: a click places a text of the default data, sized to fit it.
    /// </summary>
    class ToolWinText : ToolObject
    {
        public ToolWinText()
        {
            Cursor = Cursors.IBeam;
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
            AddNewObject(drawArea, new DrawWinText(point.X, point.Y, 1, 1));
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            DrawWinText text = drawArea.GraphicsList[0] as DrawWinText;
            if (text != null)
            {
                // The text shows the first value of its data source list.
                Dictionary<string, string> entry = new Dictionary<string, string>();
                entry.Add("Type", "0");
                entry.Add("FirstValue", text.Data);
                text.DataSourceList.Add(entry);
                text.Pack();
            }
            base.OnMouseUp(drawArea, e);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib
{
    /// <summary>
    /// 圆角矩形
    /// </summary>
    class ToolRoundRectangle : ToolRectangle
    {
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
            // Starts as a 1x1 round rectangle; the inherited ToolRectangle drag sizes it.
            AddNewObject(drawArea, new DrawRoundRectangle(point.X, point.Y, 1, 1));
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib
{
    /// <summary>
    /// 横线
    /// </summary>
    class ToolLineHorizontal : ToolLine
    {
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
            // The inherited ToolLine drag moves the end point, which only follows the mouse's X.
            AddNewObject(drawArea, new DrawLineHorizontal(point.X, point.Y, point.X + 1, point.Y));
        }
    }
}

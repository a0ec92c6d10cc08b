using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib
{
    /// <summary>
    /// 竖线
    /// </summary>
    class ToolLineVertical : ToolLine
    {
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
            // The inherited ToolLine drag moves the end point, which only follows the mouse's Y.
            AddNewObject(drawArea, new DrawLineVertical(point.X, point.Y, point.X, point.Y + 1));
        }
    }
}

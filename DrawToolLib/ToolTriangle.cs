using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib
{
    /// <summary>
    /// 三角形
    /// </summary>
    class ToolTriangle : ToolRectangle
    {
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
            // Starts as a 1x1 triangle; the inherited ToolRectangle drag sizes it.
            AddNewObject(drawArea, new DrawTriangle(point.X, point.Y, 1, 1));
        }
    }
}

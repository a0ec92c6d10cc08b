/*
 * Diamond tool that keeps ToolRectangle's drag-to-size and ToolObject's mouse-up handling, and
 * differs only in its cursor and in creating a 1x1 DrawDiamond at the pressed point.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib
{
    /// <summary>
    /// 菱形
    /// </summary>
    class ToolDiamond : ToolRectangle
    {
        public ToolDiamond()
        {
            Cursor = new Cursor(GetType(), "Resources.Diamond.cur");
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
            AddNewObject(drawArea, new DrawDiamond(point.X, point.Y, 1, 1));
        }
    }
}

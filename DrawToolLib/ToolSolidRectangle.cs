/*
 * Filled-rectangle tool: it inherits rectangle dragging and mouse-up handling and changes only the
 * cursor and the object it creates, a 1x1 DrawSolidRectangle at the converted point.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib {
    /// <summary>
    /// 填充矩形
    /// </summary>
    class ToolSolidRectangle : ToolRectangle {
        public ToolSolidRectangle(){
            Cursor = new Cursor(GetType(),"Resources.SolidRectangle.cur");
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            AddNewObject(drawArea, new DrawSolidRectangle(point.X, point.Y, 1, 1));
        }
    }
}

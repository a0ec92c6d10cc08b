/*
 * Line tool: mouse down starts a line from the converted point to one pixel down and right, and
 * dragging with the left button moves its handle 2 to the cursor. A line that is never dragged
 * keeps a 1x1 bounding box, so ToolObject's mouse-up deletes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib {
    /// <summary>
    /// 直线
    /// </summary>
    class ToolLine : ToolObject {
        public ToolLine() {
            Cursor = new Cursor(GetType(), "Resources.Line.cur");
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            // The one-pixel offset gives the line a second end that can be dragged. The resulting
            // 1x1 box is also what lets a bare click be treated as no line.
            AddNewObject(drawArea, new DrawLine(point.X, point.Y, point.X + 1, point.Y + 1));
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left) {
                // Moves handle 2 of the newest object, which is the end set by the one-pixel
                // offset, to the cursor.
                drawArea.GraphicsList[0].MoveHandleTo(point, 2);
                drawArea.Refresh();
                drawArea.GraphicsList.Dirty = true;
            }
        }
    }
}

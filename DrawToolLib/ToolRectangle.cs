/*
 * Rectangle tool and base of the diamond, ellipse and filled-rectangle tools: mouse down adds a
 * 1x1 shape, dragging with the left button moves its lower-right handle to the cursor, and
 * ToolObject's mouse-up keeps or discards it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib {
    class ToolRectangle : ToolObject {
        public ToolRectangle() {
            Cursor = new Cursor(GetType(), "Resources.Rectangle.cur");
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            // A 1x1 start means a bare click is deleted by the base mouse-up.
            AddNewObject(drawArea, new DrawRectangle(point.X, point.Y, 1, 1));
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            drawArea.Cursor = Cursor;
            if (e.Button == MouseButtons.Left) {
                // Subclasses inherit this drag, so any shape they create at slot 0 is sized
                // through its lower-right handle.
                drawArea.GraphicsList[0].MoveHandleTo(point, HandleDirection.LowerRight);
                drawArea.Refresh();
                drawArea.GraphicsList.Dirty = true;
            }
        }
    }
}

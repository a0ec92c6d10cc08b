/*
 * Defines the tool base, whose three mouse handlers do nothing unless overridden, together with
 * the shared point conversion. It also holds an ellipse tool that inherits rectangle dragging and
 * starts a 1x1 DrawEllipse.
 */
using System.Drawing;
using System.Windows.Forms;
using GDI = DrawToolLib.GDI;

namespace DrawToolLib {
    /// <summary>
    /// ToolObject的抽象积累
    /// </summary>
    abstract class ToolBase {
        public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e){ }
        public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e) { }
        public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e) { }
        /// <summary>
        /// 获取鼠标点的实际位置
        /// </summary>
        protected Point GetEventPointInArea(DrawArea drawArea, MouseEventArgs e) {
            // Passes the client mouse position through drawArea.BackTrackMouse. Shape tools create
            // and move objects with this converted point rather than with raw e.X/e.Y.
            Point point = drawArea.BackTrackMouse(new Point(e.X, e.Y));
           return point;
        }
    }

    /// <summary>
    /// 椭圆
    /// </summary>
    class ToolEllipse : ToolRectangle {
        public ToolEllipse() {
            Cursor = new Cursor(GetType(), "Resources.Ellipse.cur");
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            AddNewObject(drawArea, new DrawEllipse(point.X, point.Y, 1, 1));
        }
    }
}

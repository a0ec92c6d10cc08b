/*
 * Base for tools that create shapes. AddNewObject makes a new object the sole selection at slot 0,
 * and the shared mouse-up either deletes that object if it never grew beyond 1 pixel or normalizes
 * it, records an add command for undo and switches back to the pointer tool. Subclasses set Cursor
 * and call AddNewObject from their mouse-down handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GDI = DrawToolLib.GDI;

namespace DrawToolLib {
    /// <summary>
    /// 对象抽象基类
    /// </summary>
    abstract class ToolObject : ToolBase {
        private Cursor cursor;
        protected Cursor Cursor {
            get { return cursor; }
            set { cursor = value; }
        }

        /// <summary>
        ///  鼠标up事件
        /// </summary>
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e) {
            DrawObject o = null;
            try {
                // An empty list throws here; the exception is swallowed and o stays null, so
                // mouse-up does nothing.
                o = drawArea.GraphicsList[0];
            } catch {
            }
            if (o == null) {
            } else {
                Rectangle rect = o.GetBoundingBox();
                // A drag up or to the left leaves negative width or height until Normalize runs,
                // so the absolute values are used for the size test.
                rect.Width = Math.Abs(rect.Width);
                rect.Height = Math.Abs(rect.Height);

                // For example, a click without dragging leaves 1x1 and the object is removed,
                // while a drag to 50x1 keeps it because only one side needs to exceed 1.
                if (rect.Width <= 1 && rect.Height <= 1) {
                    // 如果整个对象都不超出1个像素，就认为在画布上点击，就删除该对象
                    DeleteLastObject(drawArea);
                } else {
                    // Normalize runs before the command is created, so the history holds
                    // positive-size geometry. The tool then returns to the pointer and mouse
                    // capture is released.
                    o.Normalize();
                    drawArea.AddCommandToHistory(new CommandAdd(o));
                    drawArea.ActiveTool = DrawToolType.Pointer;
                    drawArea.ReleaseTool();
                    drawArea.Capture = false;
                    drawArea.Refresh();
                    drawArea.GraphicsList.Dirty = true;
                }
            }
        }

        /// <summary>
        /// 添加新对象
        /// </summary>
        protected void AddNewObject(DrawArea drawArea, DrawObject o) {
            // The new object becomes the only selected one; later mouse handlers read it at
            // GraphicsList[0].
            drawArea.GraphicsList.UnselectAll();
            drawArea.GraphicsList.Add(o);
            o.SetFirstSelected(true);
            drawArea.SetDirty();
        }

        /// <summary>
        /// 删除 
        /// </summary>
        protected void DeleteLastObject(DrawArea drawArea) {
            // Removes the most recently added object, which is the one this tool just created, and
            // returns to the pointer tool just as a successful draw does.
            drawArea.GraphicsList.UnselectAll();
            drawArea.GraphicsList.DeleteLastAddedObject();
            drawArea.ActiveTool = DrawToolType.Pointer;
            drawArea.ReleaseTool();
            drawArea.Refresh();
            drawArea.SetDirty();
        }
    }
}

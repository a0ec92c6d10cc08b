/*
 * Selection tool. Mouse down picks a mode: resize when a handle of a selected object is hit, move
 * when an object body is hit, or a rubber-band selection on empty canvas. It also snapshots the
 * list state for undo. Mouse move resizes through the held handle, shifts every unlocked selected
 * object by the step delta, or redraws a dotted XOR band straight on the window. Mouse up erases
 * the band and selects inside it, normalizes a resized object, and records the undo command only
 * if the mouse moved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GDI = DrawToolLib.GDI;

namespace DrawToolLib {
    /// <summary>
    /// 选择工具
    /// </summary>
    class ToolPointer : ToolBase {
        #region 变量

        /// <summary>
        /// Chosen in OnMouseDown and consumed by OnMouseMove and OnMouseUp; OnMouseDown resets it
        /// to None at the start of each press.
        /// </summary>
        private enum SelectionMode : int {
            None = 0,
            /// <summary>
            /// 选择框
            /// </summary>
            NetSelection = 1,
            /// <summary>
            /// 移动
            /// </summary>
            Move = 2,
            /// <summary>
            /// 改变大小
            /// </summary>
            Size = 3
        }

        private SelectionMode selectMode = SelectionMode.None;
        /// <summary>
        /// A dotted black pen used with XOR drawing, so drawing the same rectangle twice restores
        /// the pixels beneath it.
        /// </summary>
        private static readonly GDI.GDIPen selectionPen = new GDI.GDIPen(GDI.PenStyle.PS_DOT, 1, GDI.GDIColor.BLACK);
        private DrawObject resizedObject;
        /// <summary>
        /// The positive handle number returned by HitTest for the object being resized.
        /// </summary>
        private int resizedObjectHandle;
        /// <summary>
        /// lastPoint and startPoint are in drawing coordinates and are used for move deltas and for
        /// the selection rectangle; the raw pair below holds client pixels for the GDI band.
        /// </summary>
        private Point lastPoint = Point.Empty;
        private Point startPoint = Point.Empty;
        private Point rawStartPoint = Point.Empty;
        private Point rawLastPoint = Point.Empty;
        /// <summary>
        /// State captured at mouse down and completed at mouse up. wasMove ensures a click without
        /// movement adds no history entry.
        /// </summary>
        private CommandChangeState commandChangeState;
        private bool wasMove;
        #endregion

        public ToolPointer() { }
        #region ToolObject 成员

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            commandChangeState = null;
            wasMove = false;
            selectMode = SelectionMode.None;

            int handleNumber;
            //已经有对象选中，则点击的区域在该区域内
            foreach (DrawObject o in drawArea.GraphicsList.Selection) {
                // A value above 0 is a handle, which means resize; 0 is treated below as a hit on
                // the body, and any other value is a miss here.
                handleNumber = o.HitTest(point);
                if (handleNumber > 0) {
                    selectMode = SelectionMode.Size;
                    resizedObject = o;
                    resizedObjectHandle = handleNumber;
                    // The object being resized becomes the only selection.
                    drawArea.GraphicsList.UnselectAll();
                    o.SetFirstSelected(true);
                    commandChangeState = new CommandChangeState(drawArea.GraphicsList);
                    drawArea.GraphicsList.Dirty = true;
                    break;
                }
            }

            //未激活任何对象，在对象列表中找
            if (selectMode == SelectionMode.None) {
                int n = drawArea.GraphicsList.Count;
                DrawObject o = null;

                // 如果多个图形被覆盖，应该优先选择最顶层的那一个
                for (int i = 0; i < n; i++) {
                    if (drawArea.GraphicsList[i].HitTest(point) == 0) {
                        o = drawArea.GraphicsList[i];
                        break;
                    }
                }

                if (o != null) {
                    selectMode = SelectionMode.Move;
                    // Without Ctrl, clicking an unselected object clears the other selections;
                    // clicking an already selected object keeps the group, so all of it can be
                    // moved.
                    if ((Control.ModifierKeys & Keys.Control) == 0 && !o.Selected) drawArea.GraphicsList.UnselectAll();
                    if (!o.Selected) {
                        // The object becomes the first selected only when nothing else is
                        // selected; otherwise it joins the existing selection.
                        if (drawArea.GraphicsList.SelectionCount > 0)
                            o.SetSelected(false);
                        else
                            o.SetFirstSelected(false);
                    }

                    commandChangeState = new CommandChangeState(drawArea.GraphicsList);
                    drawArea.Cursor = Cursors.SizeAll;
                    drawArea.GraphicsList.Dirty = true;

                }
            }

            //在对象上还未对对象操作
            if (selectMode == SelectionMode.None) {
                // Clicking on empty canvas without Ctrl clears the selection before the rubber
                // band starts; with Ctrl the current selection is kept and extended.
                if ((Control.ModifierKeys & Keys.Control) == 0) drawArea.GraphicsList.UnselectAll();
                selectMode = SelectionMode.NetSelection;
            }

            // Both points start at the press, so the first move delta is measured from there.
            lastPoint.X = startPoint.X = point.X;
            lastPoint.Y = startPoint.Y = point.Y;
            drawArea.Capture = true;

            //设置网工具描绘的开始点
            if (selectMode == SelectionMode.NetSelection) {
                // Draws a zero-size XOR rectangle in client pixels, which the first move erases by
                // drawing it again.
                GDI.DCObject dc = GDI.DCObject.FromHWND(drawArea.Handle);
                dc.RasterOperation = GDI.RasterOperation.R2_XORPEN;
                dc.Rectangle(selectionPen, GDI.GDIBrush.NULL_BRUSH, e.X, e.Y, e.X, e.Y);
                dc.Dispose();
                rawLastPoint = rawStartPoint = e.Location;
            }
        }
        /// <summary>
        /// 在DrawArea上的鼠标事件
        /// </summary>
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            Point oldPoint = lastPoint;
            wasMove = true;

            // With no button held, the cursor changes to the handle cursor of the first object
            // whose handle is under the pointer, or to the default cursor.
            if (e.Button == MouseButtons.None) {
                //当鼠标没有移动到任何选择的handle时，如何显示Cursor
                Cursor sizingCursor = null;
                for (int i = 0; i < drawArea.GraphicsList.Count; i++) {
                    int handleNumber = drawArea.GraphicsList[i].HitTest(point);
                    if (handleNumber > 0) {
                        sizingCursor = drawArea.GraphicsList[i].GetHandleCursor(handleNumber);
                        break;
                    }
                }

                if (sizingCursor == null)
                    sizingCursor = Cursors.Default;

                drawArea.Cursor = sizingCursor;
            } else if (e.Button == MouseButtons.Left) {
                // Deltas are measured from the previous move, not from the press, so objects move
                // step by step. For example, last (10,10) and now (13,8) moves them by (3,-2).
                int deltaX = point.X - lastPoint.X;
                int deltaY = point.Y - lastPoint.Y;

                lastPoint.X = point.X;
                lastPoint.Y = point.Y;

                if (selectMode == SelectionMode.Size) {
                    if (resizedObject != null) {
                        resizedObject.MoveHandleTo(point, resizedObjectHandle);
                        drawArea.SetDirty();
                        drawArea.Refresh();
                        drawArea.GraphicsList.Dirty = true;
                    }
                }

                if (selectMode == SelectionMode.Move) {
                    foreach (DrawObject o in drawArea.GraphicsList.Selection) {
                        // Locked objects stay where they are while the rest of the selection
                        // moves.
                        if(!o.Lock)
                         o.Move(deltaX, deltaY);
                    }
                    drawArea.Cursor = Cursors.SizeAll;
                    drawArea.Dirty = true;
                    drawArea.Refresh();
                    drawArea.GraphicsList.Dirty = true;
                }

                // 如果是按下左键，并且是画布空白处，则通过GDI画复制桌面的思路进行资源库选中区域框选的反选描绘
                if (selectMode == SelectionMode.NetSelection) {
                    GDI.DCObject dc = GDI.DCObject.FromHWND(drawArea.Handle);
                    dc.RasterOperation = GDI.RasterOperation.R2_XORPEN;
                    // The new band is drawn and then the previous one is drawn again, which erases
                    // it through XOR, so only the current band stays visible.
                    dc.Rectangle(selectionPen, GDI.GDIBrush.NULL_BRUSH, new GDI.GDIRectangle(rawStartPoint.X, rawStartPoint.Y, e.X, e.Y));
                    dc.Rectangle(selectionPen, GDI.GDIBrush.NULL_BRUSH, new GDI.GDIRectangle(rawStartPoint.X, rawStartPoint.Y, rawLastPoint.X, rawLastPoint.Y));
                    dc.Dispose();
                    rawLastPoint = e.Location;
                }
            }
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e) {
            // 执行选择区域的状态判断
            if (selectMode == SelectionMode.NetSelection) {
                // Normalizing lets the band be dragged in any direction; it uses the drawing
                // coordinates, not the raw pixels.
                Rectangle rect = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);

                //选择区域框删除
                GDI.DCObject dc = GDI.DCObject.FromHWND(drawArea.Handle);
                dc.RasterOperation = GDI.RasterOperation.R2_XORPEN;
                // Draws the last band a final time to erase it from the window before the
                // selection changes.
                dc.Rectangle(selectionPen, GDI.GDIBrush.NULL_BRUSH, new GDI.GDIRectangle(rawStartPoint.X, rawStartPoint.Y, rawLastPoint.X, rawLastPoint.Y));
                dc.Dispose();

                drawArea.GraphicsList.SelectInRectangle(rect);
                selectMode = SelectionMode.None;
            }

            if (resizedObject != null) {
                // Normalize fixes negative sizes left by dragging a handle past the opposite edge.
                resizedObject.Normalize();
                resizedObject = null;
            }

            drawArea.Capture = false;
            drawArea.Refresh();
            drawArea.GraphicsList.Dirty = true;

            // NewState completes the snapshot taken at mouse down; the history gets an entry only
            // when the pointer moved after the press.
            if (commandChangeState != null && wasMove) {
                commandChangeState.NewState(drawArea.GraphicsList);
                drawArea.AddCommandToHistory(commandChangeState);
                commandChangeState = null;
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PrinterManager.Model;

namespace DrawToolLib
{
    /// <summary>
    /// 标签画布: hosts one label (PictureArea + GraphicsList), hands left-button mouse events to
    /// the active tool and keeps the undo history. Canvas units are screen pixels at zoom 1 (the
    /// ZPL commands convert them to printer dots by the screen resolution); the label is drawn
    /// Offset pixels from the control's corner, leaving room for the ruler and the RFID markers
    /// above the origin.
    /// </summary>
    public class DrawArea : UserControl, DocumentDirtyObserver
    {
        private const int Offset = 60;
        private const int RulerSize = 20;
        /// <summary>
        /// Screen pixels per millimetre.
        /// </summary>
        private float pixelsPerMm;

        private GraphicsList graphicsList = new GraphicsList();
        internal PictureArea pictureArea;
        private Dictionary<DrawToolType, ToolBase> tools = new Dictionary<DrawToolType, ToolBase>();
        private DrawToolType activeTool = DrawToolType.Pointer;
        private List<Command> history = new List<Command>();
        /// <summary>
        /// Commands before this index are done, the ones from it on are undone (redo-able).
        /// </summary>
        private int historyIndex;
        private float zoom = 1f;
        private int? gridsVisible;
        private bool rulerVisible;
        /// <summary>
        /// Copied elements, serialized; shared by every canvas of the program.
        /// </summary>
        private static byte[] clipboard;

        public DrawArea()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(236, 236, 236);
            AutoScroll = true;
            ImageFilePath = string.Empty;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) pixelsPerMm = g.DpiX / 25.4f;
            LabelPage page = new LabelPage();
            pictureArea = new PictureArea(LabelSize(page));
            pictureArea.PageSetting = page;
            tools.Add(DrawToolType.Pointer, new ToolPointer());
            tools.Add(DrawToolType.Rectangle, new ToolRectangle());
            tools.Add(DrawToolType.SolidRectangle, new ToolSolidRectangle());
            tools.Add(DrawToolType.RoundRectangle, new ToolRoundRectangle());
            tools.Add(DrawToolType.Ellipse, new ToolEllipse());
            tools.Add(DrawToolType.Diamond, new ToolDiamond());
            tools.Add(DrawToolType.Triangle, new ToolTriangle());
            tools.Add(DrawToolType.Line, new ToolLine());
            tools.Add(DrawToolType.LineVertical, new ToolLineVertical());
            tools.Add(DrawToolType.LineHorizontal, new ToolLineHorizontal());
            tools.Add(DrawToolType.WinText, new ToolWinText());
            tools.Add(DrawToolType.Image, new ToolImage());
            tools.Add(DrawToolType.Barcode, new ToolGeneralBarCode());
            tools.Add(DrawToolType.QRCode, new ToolQRCode());
            tools.Add(DrawToolType.PDF417, new ToolPDF417());
            tools.Add(DrawToolType.RFID, new ToolRFID());
            graphicsList.AddObserver(this);
            UpdateScrollSize();
        }

        #region 属性
        public GraphicsList GraphicsList { get { return graphicsList; } }
        public PictureArea PictureArea { get { return pictureArea; } }
        public DrawToolType ActiveTool { get { return activeTool; } set { activeTool = value; } }
        /// <summary>
        /// Picture the image and RFID tools place; empty means the default picture.
        /// </summary>
        public string ImageFilePath { get; set; }
        public PrinterManager.Printer CurrentPrinter { get; set; }
        /// <summary>
        /// Receives SetProperty (after each mouse up) and DocDirty (when the label changes).
        /// </summary>
        public EventManager EventManager { get; set; }
        public bool Dirty
        {
            get { return graphicsList.Dirty; }
            set { graphicsList.Dirty = value; }
        }
        /// <summary>
        /// 1.0 = 100%.
        /// </summary>
        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
                graphicsList.RefreshRFIDControl(zoom);
                UpdateScrollSize();
                Invalidate();
            }
        }
        /// <summary>
        /// Grid spacing in canvas units; null hides the grid.
        /// </summary>
        public int? GridsVisible
        {
            get { return gridsVisible; }
            set { gridsVisible = value; Invalidate(); }
        }
        public bool RulerVisible
        {
            get { return rulerVisible; }
            set { rulerVisible = value; Invalidate(); }
        }
        public bool CanUndo { get { return historyIndex > 0; } }
        public bool CanRedo { get { return historyIndex < history.Count; } }
        public bool CanAlign { get { return graphicsList.SelectionCount > 1; } }
        #endregion

        #region 鼠标
        /// <summary>
        /// Control point to canvas point: undoes scrolling, the label offset and the zoom.
        /// </summary>
        public Point BackTrackMouse(Point p)
        {
            return new Point((int)Math.Floor((p.X - AutoScrollPosition.X - Offset) / zoom), (int)Math.Floor((p.Y - AutoScrollPosition.Y - Offset) / zoom));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) tools[activeTool].OnMouseDown(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.None) tools[activeTool].OnMouseMove(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left) tools[activeTool].OnMouseUp(this, e);
            if (e.Button == MouseButtons.Right)
            {
                // A right click on an element that is not selected selects it alone.
                DrawObject o = HitObject(BackTrackMouse(e.Location));
                if (o != null && !o.Selected)
                {
                    graphicsList.UnselectAll();
                    o.SetFirstSelected(true);
                    Refresh();
                }
            }
            if (EventManager != null) EventManager.SetProperty(this, new PropertyEventArgs(this, e.Button == MouseButtons.Right));
            // The panel shown for the selection may take the focus; the canvas keeps it, so the
            // editing keys act on the label until a box of the panel is clicked.
            Focus();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            DrawObject o = HitObject(BackTrackMouse(e.Location));
            if (o != null) o.OnMouseDoubleClick(this, e);
        }

        /// <summary>
        /// The topmost element whose body is under the canvas point, or null.
        /// </summary>
        private DrawObject HitObject(Point point)
        {
            return graphicsList.ToList().FirstOrDefault(o => o.HitTest(point) == 0);
        }

        /// <summary>
        /// A tool has finished: the pointer is back.
        /// </summary>
        public void ReleaseTool()
        {
            Cursor = Cursors.Default;
            if (EventManager != null) EventManager.AfterDraw(this, EventArgs.Empty);
        }

        public void CancelTool()
        {
            activeTool = DrawToolType.Pointer;
            ReleaseTool();
        }
        #endregion

        #region 绘制
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X + Offset, AutoScrollPosition.Y + Offset);
            g.ScaleTransform(zoom, zoom);
            Rectangle label = pictureArea.RelativeRectange;
            g.FillRectangle(Brushes.White, label);
            if (gridsVisible > 0)
            {
                using (Pen pen = new Pen(Color.Gainsboro, 0))
                {
                    for (int x = gridsVisible.Value; x < label.Width; x += gridsVisible.Value) g.DrawLine(pen, x, 0, x, label.Height);
                    for (int y = gridsVisible.Value; y < label.Height; y += gridsVisible.Value) g.DrawLine(pen, 0, y, label.Width, y);
                }
            }
            g.DrawRectangle(Pens.DarkGray, label);
            graphicsList.Draw(g);
            g.ResetTransform();
            if (rulerVisible) DrawRuler(g);
        }

        /// <summary>
        /// Millimetre rulers along the top and left edges: a tick per mm, a long tick and the
        /// number every 10 mm.
        /// </summary>
        private void DrawRuler(Graphics g)
        {
            int x0 = AutoScrollPosition.X + Offset, y0 = AutoScrollPosition.Y + Offset;
            g.FillRectangle(Brushes.WhiteSmoke, 0, 0, ClientSize.Width, RulerSize);
            g.FillRectangle(Brushes.WhiteSmoke, 0, 0, RulerSize, ClientSize.Height);
            using (Font font = new Font(FontFamily.GenericSansSerif, 6))
            {
                for (int mm = 0; mm * pixelsPerMm <= pictureArea.Width; mm++)
                {
                    float x = x0 + mm * pixelsPerMm * zoom;
                    g.DrawLine(Pens.Black, x, RulerSize, x, RulerSize - (mm % 10 == 0 ? 10 : mm % 5 == 0 ? 6 : 3));
                    if (mm % 10 == 0) g.DrawString(mm.ToString(), font, Brushes.Black, x + 1, 0);
                }
                for (int mm = 0; mm * pixelsPerMm <= pictureArea.Height; mm++)
                {
                    float y = y0 + mm * pixelsPerMm * zoom;
                    g.DrawLine(Pens.Black, RulerSize, y, RulerSize - (mm % 10 == 0 ? 10 : mm % 5 == 0 ? 6 : 3), y);
                    if (mm % 10 == 0) g.DrawString(mm.ToString(), font, Brushes.Black, 0, y + 1);
                }
            }
        }

        private void UpdateScrollSize()
        {
            AutoScrollMinSize = new Size((int)(pictureArea.Width * zoom) + 2 * Offset, (int)(pictureArea.Height * zoom) + 2 * Offset);
        }
        #endregion

        #region 历史
        public void AddCommandToHistory(Command command)
        {
            // A new command drops the commands that were undone.
            history.RemoveRange(historyIndex, history.Count - historyIndex);
            history.Add(command);
            historyIndex = history.Count;
        }

        public void Undo()
        {
            if (!CanUndo) return;
            history[--historyIndex].Undo(graphicsList);
            SetDirty();
            Refresh();
        }

        public void Redo()
        {
            if (!CanRedo) return;
            history[historyIndex++].Redo(graphicsList);
            SetDirty();
            Refresh();
        }

        public void ClearHistory()
        {
            history.Clear();
            historyIndex = 0;
        }

        public void SetDirty()
        {
            Dirty = true;
        }

        /// <summary>
        /// DocumentDirtyObserver: passes the list's change on to the owner.
        /// </summary>
        public void IsDirty(GraphicsList list)
        {
            if (EventManager != null) EventManager.DocDirty(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs a change of the selected elements as one undoable step.
        /// </summary>
        private void ChangeSelected(Action change)
        {
            CommandChangeState command = new CommandChangeState(graphicsList);
            change();
            command.NewState(graphicsList);
            AddCommandToHistory(command);
            SetDirty();
            Refresh();
        }
        #endregion

        #region 编辑
        public void SelectAll()
        {
            graphicsList.SelectAll();
            Refresh();
        }

        public void ClearSelection()
        {
            graphicsList.UnselectAll();
            Refresh();
        }

        /// <summary>
        /// Selects the element at this list index alone (label explorer).
        /// </summary>
        public void ChangeSelection(int index)
        {
            graphicsList.UnselectAll();
            if (graphicsList[index] != null) graphicsList[index].SetFirstSelected(true);
            Refresh();
            if (EventManager != null) EventManager.SetProperty(this, new PropertyEventArgs(this, false));
        }

        /// <summary>
        /// Moves an element to another place in the drawing order (label explorer drag).
        /// </summary>
        public void ZmoveObject(int sourceIndex, int destIndex)
        {
            if (graphicsList.MoveObject(sourceIndex, destIndex)) SetDirty();
            Refresh();
        }

        public void DeleteSelection()
        {
            CommandDelete command = new CommandDelete(graphicsList);
            if (graphicsList.DeleteSelection())
            {
                AddCommandToHistory(command);
                SetDirty();
                Refresh();
            }
        }

        public void CopySelection()
        {
            if (graphicsList.SelectionCount == 0) return;
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, graphicsList.SelectionList);
                clipboard = stream.ToArray();
            }
        }

        public void CutSelection()
        {
            CopySelection();
            DeleteSelection();
        }

        /// <summary>
        /// Adds the copied elements (shifted by AddList) and selects them.
        /// </summary>
        public void PasteSelection()
        {
            if (clipboard == null) return;
            List<DrawObject> objects = ((GraphicsList)new BinaryFormatter().Deserialize(new MemoryStream(clipboard))).ToList();
            if (!graphicsList.AddList(objects)) return;
            graphicsList.UnselectAll();
            foreach (DrawObject o in objects)
            {
                if (o == objects[0]) o.SetFirstSelected(true);
                else o.SetSelected(true);
            }
            AddCommandToHistory(new CommandAddList(objects));
            Refresh();
        }

        /// <summary>
        /// Arrow keys: moves the selection by dx, dy canvas units.
        /// </summary>
        public void MoveObject(int dx, int dy)
        {
            if (graphicsList.SelectionCount > 0) ChangeSelected(() => graphicsList.Move(dx, dy));
        }

        /// <summary>
        /// Sets the public property named key on every selected element (property window).
        /// </summary>
        public void ApplyProperties(string key, object value)
        {
            if (graphicsList.SelectionCount > 0) ChangeSelected(() => graphicsList.ApplyProperties(key, value));
        }

        /// <summary>
        /// Puts the ID card reader's fields into the elements whose Key is Address, Number or Name.
        /// </summary>
        public void ReplaceInfo(string address, string number, string name)
        {
            foreach (DrawObject o in graphicsList.ToList())
            {
                string value = "Address".Equals(o.Key, StringComparison.OrdinalIgnoreCase) ? address
                    : "Number".Equals(o.Key, StringComparison.OrdinalIgnoreCase) ? number
                    : "Name".Equals(o.Key, StringComparison.OrdinalIgnoreCase) ? name : null;
                if (value == null || o.DataSourceList.Count == 0) continue;
                o.DataSourceList[0]["FirstValue"] = value;
                o.RefreshImage();
            }
            Invalidate();
        }
        #endregion

        #region 对齐
        private static Rectangle Box(DrawObject o)
        {
            return DrawRectangle.GetNormalizedRectangle(o.GetBoundingBox());
        }

        /// <summary>
        /// Moves each unlocked selected element by offset(first selected's box, its own box).
        /// </summary>
        private void Align(Func<Rectangle, Rectangle, Point> offset)
        {
            DrawObject first = graphicsList.GetFirstSelected();
            if (!CanAlign || first == null) return;
            Rectangle r = Box(first);
            ChangeSelected(() =>
            {
                foreach (DrawObject o in graphicsList.Selection)
                {
                    Point d = offset(r, Box(o));
                    if (!o.Lock) o.Move(d.X, d.Y);
                }
            });
        }

        public void AlignLeft() { Align((r, b) => new Point(r.Left - b.Left, 0)); }
        public void AlignRight() { Align((r, b) => new Point(r.Right - b.Right, 0)); }
        public void AlignVCenter() { Align((r, b) => new Point(r.Left + r.Width / 2 - b.Left - b.Width / 2, 0)); }
        public void AlignTop() { Align((r, b) => new Point(0, r.Top - b.Top)); }
        public void AlignHCenter() { Align((r, b) => new Point(0, r.Top + r.Height / 2 - b.Top - b.Height / 2)); }
        public void AlignBottom() { Align((r, b) => new Point(0, r.Bottom - b.Bottom)); }

        private void SameSize(bool width, bool height)
        {
            DrawObject first = graphicsList.GetFirstSelected();
            if (!CanAlign || first == null) return;
            Rectangle r = Box(first);
            ChangeSelected(() =>
            {
                foreach (DrawObject o in graphicsList.Selection)
                {
                    Rectangle b = Box(o);
                    if (!o.Lock) o.SizeRectangle(width ? r.Width : b.Width, height ? r.Height : b.Height);
                }
            });
        }

        public void SameWidth() { SameSize(true, false); }
        public void SameHeight() { SameSize(false, true); }
        public void SameBoth() { SameSize(true, true); }

        /// <summary>
        /// Spreads the selection so the gaps between neighbours are equal; the outermost two stay.
        /// </summary>
        private void Space(bool across)
        {
            if (!CanAlign) return;
            List<DrawObject> list = graphicsList.Selection.OrderBy(o => across ? Box(o).Left : Box(o).Top).ToList();
            int start = across ? Box(list[0]).Left : Box(list[0]).Top;
            int end = list.Max(o => across ? Box(o).Right : Box(o).Bottom);
            int gap = (end - start - list.Sum(o => across ? Box(o).Width : Box(o).Height)) / (list.Count - 1);
            ChangeSelected(() =>
            {
                foreach (DrawObject o in list)
                {
                    Rectangle b = Box(o);
                    if (!o.Lock) o.Move(across ? start - b.Left : 0, across ? 0 : start - b.Top);
                    start += (across ? b.Width : b.Height) + gap;
                }
            });
        }

        public void SpaceAcross() { Space(true); }
        public void SpaceDown() { Space(false); }

        /// <summary>
        /// Centres each selected element on the label, left to right.
        /// </summary>
        public void AlignHorizontally()
        {
            if (graphicsList.SelectionCount == 0) return;
            ChangeSelected(() => { foreach (DrawObject o in graphicsList.Selection) if (!o.Lock) o.Move((pictureArea.Width - Box(o).Width) / 2 - Box(o).Left, 0); });
        }

        /// <summary>
        /// Centres each selected element on the label, top to bottom.
        /// </summary>
        public void AlignVerticalCenter()
        {
            if (graphicsList.SelectionCount == 0) return;
            ChangeSelected(() => { foreach (DrawObject o in graphicsList.Selection) if (!o.Lock) o.Move(0, (pictureArea.Height - Box(o).Height) / 2 - Box(o).Top); });
        }
        #endregion

        #region 标签页与文件
        /// <summary>
        /// Page setup dialog for this label.
        /// </summary>
        public void LabelSetting()
        {
            Form owner = FindForm();
            using (NorviTraPageDialog dialog = new NorviTraPageDialog(this, owner == null ? "" : owner.Text))
            {
                if (dialog.ShowDialog() == DialogResult.OK) SetLabelPage(dialog.LabelPage);
            }
        }

        /// <summary>
        /// Takes a page setting: the label size follows its width and height (mm or inch).
        /// </summary>
        public void SetLabelPage(LabelPage page)
        {
            pictureArea.PageSetting = page;
            pictureArea.AreaSize = LabelSize(page);
            UpdateScrollSize();
            SetDirty();
            Refresh();
        }

        private Size LabelSize(LabelPage page)
        {
            decimal pixels = (decimal)pixelsPerMm * (page.Unit.ToLower() == "inch" ? 25.4M : 1);
            return new Size((int)(page.LabelWidth * pixels), (int)(page.LabelHeight * pixels));
        }

        /// <summary>
        /// Writes the label XML: root PrtLable with FileInfo, PictureArea and ObjectList.
        /// </summary>
        public void Save2XML(Stream stream)
        {
            KeepDataInStep();
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("PrtLable");
            doc.AppendChild(root);
            new FileInfo().SaveToXml(root);
            pictureArea.SaveToXML(root);
            graphicsList.SaveToXML(root, pictureArea.AreaSize);
            doc.Save(stream);
        }

        /// <summary>
        /// A barcode or QR code keeps its value in DataSourceList, whose first value the canvas shows
        /// and the panels set; the saved file, the preview, print and the exports read its Data.
        /// </summary>
        private void KeepDataInStep()
        {
            for (int i = 0; i < graphicsList.Count; i++)
            {
                DrawBarcode barcode = graphicsList[i] as DrawBarcode;
                if (barcode != null) barcode.Data = Hepler.UtilsHelper.GetFirstValue(barcode.DataSourceList);
            }
        }

        public void LoadFromXML(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            pictureArea.LoadFromXml(doc.DocumentElement);
            graphicsList.LoadFromXML(doc.DocumentElement);
            graphicsList.RefreshRFIDControl(zoom);
            // Loading replaces the list's observers.
            graphicsList.Dirty = false;
            graphicsList.AddObserver(this);
            UpdateScrollSize();
            Invalidate();
        }

        /// <summary>
        /// The whole label as one ZPL format, at the current printer's resolution.
        /// </summary>
        public string Translate2ZPL()
        {
            StringBuilder sb = new StringBuilder("^XA");
            int dpi = CurrentPrinter == null ? 203 : CurrentPrinter.Dpi;
            KeepDataInStep();
            for (int i = graphicsList.Count - 1; i >= 0; i--) sb.Append(graphicsList[i].Translate2ZPL(dpi));
            return sb.Append("^XZ").ToString();
        }
        #endregion
    }
}

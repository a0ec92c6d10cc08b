using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Windows.Forms;
using DataSourceManager;
using DrawToolLib.Hepler;

namespace DrawToolLib
{
    class DrawTable : DrawObject
    {
        #region ---------- 单列表格线或矩型后移二个像素会改变方向 ----------
        //----------------------------------------------------------------

        #region ┊实体定义及目的┊
        private Rectangle rectangle;//矩型表格的外型矩型，不包含线条
        const string entryRectangle = "Rect";

        const string entryWidth = "dicLineLocW";
        const string entryHeight = "dicLineLocH";
        const string entryTable = "dicTabInfo";

        const string entryRowsCount = "RowsCount";
        const string entryColumnsCount = "ColumnsCount";
        const string entryDicLineLocW = "DicLineLocW";
        const string entryDicLineLocH = "DicLineLocH";

        //绘制时使用的标准化矩型
        private Rectangle rec;

        #endregion 实体定义及目的

        #region ┊属性定义┊
        /// <summary> 矩型表格的外型矩型，不包含线条 </summary>
        public Rectangle Rectangle
        {

            get
            {
                return rectangle;
            }
            set
            {
                rectangle = value;
            }
        }

        //-------------------------------

        /// <summary> 表格行数 </summary>
        /// <remarks> 不能小于 1，否则作为1 </remarks>
        public int Rows
        {
            get
            {
                return rows;
            }
            set
            {
                rows = value;

                // The clamp keeps GetdicLineLoc from dividing by zero.
                if (rows < 1) rows = 1;
            }
        }

        //-------------------------------

        /// <summary> 表格列数 </summary>
        /// <remarks> 不能小于 1，否则作为1 </remarks>
        public int Columns
        {
            get
            {
                return columns;
            }
            set
            {
                columns = value;

                if (columns < 1) columns = 1;
            }
        }
        #endregion 属性定义

        #region ┊构造函数┊
        //创建默认矩形
        public DrawTable()
            : this(0, 0, 1, 1)
        {
        }
        #endregion 构造函数

        private int rows = 1;
        private int columns = 1;

        //简单表格的矩型列表
        private Dictionary<Point, TableInfo> dicTabInfo = new Dictionary<Point, TableInfo>();

        //平行间隔距离 记录表格中的水平表格线的位置，以及是否可以移动
        public Dictionary<float, bool> dicLineLocW = new Dictionary<float, bool>();
        //垂直间隔距离 记录表格中的垂直表格线的位置，以及是否可以移动
        public Dictionary<float, bool> dicLineLocH = new Dictionary<float, bool>();

        //构造表格
        public DrawTable(int x, int y, int width, int height)
        {
            rectangle.X = x;
            rectangle.Y = y;
            rectangle.Width = width;
            rectangle.Height = height;
            KeyName = "Table";
            // Creates no lines. Set Rows and Columns and then call GetdicLineLoc to build the
            // grid.
            Initialize();
        }

        public void GetdicLineLoc()
        {
            Rectangle Rec = DrawRectangle.GetNormalizedRectangle(Rectangle);
            dicLineLocW.Clear();
            // Integer division leaves the remainder to the last column. Example: width 100 with 3
            // columns puts lines at 33 and 66, so the last column is 34 px wide.
            int W = Rec.Width / columns;
            for (int i = 1; i <= columns - 1; i++)
            {
                dicLineLocW.Add(W * i, false);
            }

            dicLineLocH.Clear();

            int h = Rec.Height / rows;
            for (int i = 1; i <= rows - 1; i++)
            {
                dicLineLocH.Add(h * i, false);
            }

            GetRecList(dicTabInfo);
        }

        /// <summary>
        /// 获取简单表格的矩型列表
        /// </summary>
        private void GetRecList(Dictionary<Point, TableInfo> dicLittleTab)
        {
            // Cells of rows or columns that no longer exist are dropped. With a single row or a
            // single column one dictionary is empty and that axis has one cell spanning the table.
            foreach (Point old in dicLittleTab.Keys.Where(old => old.X > dicLineLocH.Count || old.Y > dicLineLocW.Count).ToList()) dicLittleTab.Remove(old);

            float TableH = 0;
            //一列列向右
            for (int k = 0; k <= dicLineLocH.Count; k++)
            {
                float height = k != dicLineLocH.Count ? dicLineLocH.ElementAt(k).Key - TableH : rectangle.Height - (k == 0 ? 0 : dicLineLocH.ElementAt(k - 1).Key);
                TableH = TableH + height;
                float TableW = 0f;

                for (int i = 0; i <= dicLineLocW.Count; i++)
                {
                    float width = i != dicLineLocW.Count ? dicLineLocW.ElementAt(i).Key - TableW : rectangle.Width - (i == 0 ? 0 : dicLineLocW.ElementAt(i - 1).Key);
                    TableW = TableW + width;
                    // The key is (row index, column index), so Point.X holds the row, not the
                    // horizontal position.
                    Point key = new Point(k, i);
                    TableInfo TabInfo = null;
                    // An existing cell keeps its text, font and colour; only its Rec is replaced.
                    if (dicTabInfo.ContainsKey(key)) TabInfo = dicTabInfo[key];
                    else TabInfo = new TableInfo();
                    RectangleF Rec = new RectangleF();
                    int X = i == 0 ? 0 : Convert.ToInt32(dicLineLocW.ElementAt(i - 1).Key);
                    int Y = k == 0 ? 0 : Convert.ToInt32(dicLineLocH.ElementAt(k - 1).Key);
                    Rec.X = rectangle.X + X;
                    Rec.Y = rectangle.Y + Y;
                    Rec.Width = width;
                    Rec.Height = height;
                    TabInfo.Rec = Rec;
                    if (!dicLittleTab.ContainsKey(key)) dicLittleTab.Add(key, TabInfo);
                    else dicLittleTab[key] = TabInfo;
                }
            }
        }

        //---------------------------

        /// <summary>
        /// Gets the coordinates of a specified handle.
        /// </summary>
        /// <param name="handlenumber">
        /// The handle number for which to get the coordinates.
        /// </param>
        /// <remarks>
        /// The handles are numbered as follows:
        /// 1     2     3
        /// 
        /// 8           4
        /// 
        /// 7     6     5
        /// </remarks>
        /// <returns>
        /// The handle's coordinates.
        /// </returns>
        public override Point GetHandle(int handleNumber)
        {
            int x, y;
            //------------
            int xCenter = rectangle.X + rectangle.Width / 2;
            int yCenter = rectangle.Y + rectangle.Height / 2;
            x = rectangle.X;
            y = rectangle.Y;

            //------------
            switch (handleNumber)
            {
                // Handles 9 and 10 fall through to the top-left corner set above.
                case 1:
                    x = rectangle.X;
                    y = rectangle.Y;

                    break;
                //------------
                case 2:
                    x = xCenter;
                    y = rectangle.Y;

                    break;
                //------------
                case 3:
                    x = rectangle.Right;
                    y = rectangle.Y;

                    break;
                //------------
                case 4:
                    x = rectangle.Right;
                    y = yCenter;

                    break;
                //------------
                case 5:
                    x = rectangle.Right;
                    y = rectangle.Bottom;

                    break;
                //------------
                case 6:
                    x = xCenter;
                    y = rectangle.Bottom;

                    break;
                //------------
                case 7:
                    x = rectangle.X;
                    y = rectangle.Bottom;

                    break;
                //------------
                case 8:
                    x = rectangle.X;
                    y = yCenter;

                    break;
            }

            //---------------------
            return new Point(x, y);

        }

        /// <summary>
        /// Draws the object on the specified graphics context.
        /// </summary>
        /// <param name="g">
        /// The graphics context on which to draw.
        /// </param>
        public override void Draw(Graphics g)
        {
            //表格画的时候不是以鼠标坐标大小为标准，而是在外面嵌着一个矩型的矩阵来画
            //所以要把鼠标坐标大小的矩型标准化，变成可以画的矩型
            rec = DrawRectangle.GetNormalizedRectangle(Rectangle);
            g.DrawRectangle(DrawPen, rec);

            // dicLineLocW keys are x offsets of vertical lines from the left edge. dicLineLocH
            // keys are y offsets of horizontal lines from the top edge.
            foreach (float width in dicLineLocW.Keys)
            {
                // The cast truncates the offset, whereas cell rectangles are placed with
                // Convert.ToInt32, which rounds.
                int x = (int)width;

                g.DrawLine(DrawPen, new Point(rec.X + x, rec.Y), new Point(rec.X + x, rec.Bottom));
            }

            foreach (float height in dicLineLocH.Keys)
            {
                int y = (int)height;

                g.DrawLine(DrawPen, new Point(rec.X, rec.Y + y), new Point(rec.Right, rec.Y + y));
            }

            //---写文字---
            foreach (KeyValuePair<Point, TableInfo> entry in dicTabInfo)
            {
                TableInfo cell = entry.Value;

                // Cells with empty or whitespace-only text are skipped. Text is placed within the
                // cell's Rec, which is computed from the unnormalized rectangle.
                if (cell == null || cell.Text == null || cell.Text.Trim() == string.Empty) continue;

                //-------------
                g.DrawString(cell.Text, cell.Font, new SolidBrush(cell.TxtColor), cell.GetTxtLocation(g, Rectangle.Round(cell.Rec)));
            }
        }

        /// <summary>
        /// The number of handles.
        /// </summary>
        /// <value>
        /// 8 into the rectangle and 1 each for the vertical and horizontal lines
        /// </value>
        public override int HandleCount
        {
            // Handles 9 and 10 are not points. They stand for any vertical line (9) or any
            // horizontal line (10), found by LineJudge.
            get { return (8 + 2); }
        }
        /// <summary>
        /// 确定指定的点是否包含在此 <see cref="DrawToolLib.DrawTable"/> 实例中。
        /// </summary>
        /// <param name='point'>
        /// 测试的位置
        /// </param>
        /// <returns>
        /// 内含返回true， 否则返回 false
        /// </returns>
        protected override bool PointInObject(Point point)
        {
            // Rectangle.Contains is false for a negative width or height, so hit tests need the
            // rectangle normalized first.
            return rectangle.Contains(point);
        }

        /// <summary>
        /// Returns a cursor for the given handle number.
        /// </summary>
        /// <param name="handlenumber">
        /// Handle number for which to get the cursor.
        /// </param>
        /// <returns>
        /// The cursor to use when the mouse is over the given handle.
        /// </returns>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {

                case 1:
                    return Cursors.SizeNWSE;
                case 2:
                    return Cursors.SizeNS;
                case 3:
                    return Cursors.SizeNESW;
                case 4:
                    return Cursors.SizeWE;
                case 5:
                    return Cursors.SizeNWSE;
                case 6:
                    return Cursors.SizeNS;
                case 7:
                    return Cursors.SizeNESW;
                case 8:
                    return Cursors.SizeWE;
                case 9:
                    return new Cursor(GetType(), "Resources.Image.cur");
                case 10:
                    return new Cursor(GetType(), "Resources.Image.cur");
            }

            return Cursors.Default;
        }

        /// <summary>
        /// Sets the nonnormalized rectangle.
        /// </summary>
        /// <param name="x">
        /// X coordinate.
        /// </param>
        /// <param name="y">
        /// Y coordinate.
        /// </param>
        /// <param name="width">
        /// Width.
        /// </param>
        /// <param name="height">
        /// Height.
        /// </param>
        protected virtual void SetRectangle(int x, int y, int width, int height)
        {
            // Also rejects flipped drags, because a negative width or height is below 20.
            if (width < 20 || height < 20) return;
            float Scale = 0;

            int oldWidth = rectangle.Width;
            int oldHeight = rectangle.Height;

            //--------------------------
            rectangle.X = x;
            rectangle.Y = y;
            rectangle.Width = width;
            rectangle.Height = height;

            //--------------------------
            float[] dicKeys;

            // Keys are copied to an array because the dictionary is emptied and refilled, which
            // would invalidate a live enumeration.
            dicKeys = dicLineLocW.Keys.ToArray();
            // The lines are re-added in their order to the emptied dictionary, so a scaled offset
            // never meets an old offset that is still to be scaled.
            dicLineLocW.Clear();
            foreach (float W in dicKeys)
            {
                // Each line keeps its proportional position. Example: old width 100, line at 40,
                // new width 150 gives 60.
                Scale = Convert.ToSingle(W) / Convert.ToSingle(oldWidth);
                float NewW = Convert.ToSingle(rectangle.Width * Scale);
                // If the scaled offset falls outside the new width, the line keeps its old offset.
                dicLineLocW[NewW < rectangle.Width ? NewW : W] = false;
            }
            dicKeys = dicLineLocH.Keys.ToArray();
            dicLineLocH.Clear();
            foreach (float H in dicKeys)
            {
                Scale = Convert.ToSingle(H) / Convert.ToSingle(oldHeight);
                float NewH = Convert.ToSingle(rectangle.Height * Scale);
                dicLineLocH[NewH < rectangle.Height ? NewH : H] = false;
            }
            GetRecList(dicTabInfo);
        }

        //----------- 移动 -----------
        public void MoveRectangle(int x, int y)
        {
            rectangle.X = x;
            rectangle.Y = y;
        }

        //-------------
        public override void SizeRectangle(int width, int height)
        {

            // Resizes without rescaling line offsets or rebuilding cell rectangles; SetRectangle
            // does both.
            rectangle.Width = width;
            rectangle.Height = height;

        }
        //-------------
        public override void Move(int deltaX, int deltaY)
        {

            // Cell Rec values are absolute, so the cells are moved with the table.
            rectangle.X += deltaX;
            rectangle.Y += deltaY;
            GetRecList(dicTabInfo);
        }

        /// <summary>
        /// Writes the rectangle's properties to the Trace listeners
        /// in the <see cref="Trace"/> class.
        /// </summary>
        public override void Dump()
        {
            base.Dump();

            Trace.WriteLine("rectangle.X = " +
                rectangle.X.ToString(CultureInfo.InvariantCulture));
            Trace.WriteLine("rectangle.Y = " +
                rectangle.Y.ToString(CultureInfo.InvariantCulture));
            Trace.WriteLine("rectangle.Width = " +
                rectangle.Width.ToString(CultureInfo.InvariantCulture));
            Trace.WriteLine("rectangle.Height = " +
                rectangle.Height.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Normalizes the rectangle.
        /// </summary>
        public override void Normalize()
        {
            rectangle = DrawRectangle.GetNormalizedRectangle(rectangle);
        }

        /// <summary>
        /// Moves the specified handle.
        /// </summary>
        /// <param name="point">
        /// The new position of the handle.
        /// </param>
        /// <param name="handlenumber">
        /// The handle to move.
        /// </param>
        /// <remarks>
        /// The handles are numbered as follows:
        ///  1     2     3
        ///
        ///  8           4
        ///
        ///  7     6     5
        /// </remarks>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            int left = Rectangle.Left;
            int top = Rectangle.Top;
            int right = Rectangle.Right;
            int bottom = Rectangle.Bottom;

            switch (handleNumber)
            {

                case 1:
                    left = point.X;
                    top = point.Y;

                    break;
                //----------
                case 2:
                    top = point.Y;

                    break;
                //----------
                case 3:
                    right = point.X;
                    top = point.Y;

                    break;
                //----------
                case 4:
                    right = point.X;

                    break;
                //----------
                case 5:
                    right = point.X;
                    bottom = point.Y;

                    break;
                //----------
                case 6:
                    bottom = point.Y;

                    break;
                //----------
                case 7:
                    left = point.X;
                    bottom = point.Y;

                    break;
                //----------
                case 8:
                    left = point.X;

                    break;
                //行线改变尺寸
                case 9:
                    //点击行线时，会先将行线距离表中对应的值改变成true
                    float[] dicWKeys = dicLineLocW.Keys.ToArray();
                    for (int k = 0; k <= dicWKeys.Length - 1; k++)
                    {
                        if (dicLineLocW[dicWKeys[k]])
                        {

                            //检查要移到的线的坐标点，是否正好和两边的线重合，不能重合否则会出错
                            if (point.X - rectangle.X < 2 || point.X - rectangle.X > rectangle.Width - 2) return;
                            if (k == 0)
                            {
                                if (dicWKeys.Length != 1)
                                    if (point.X - rectangle.X > dicWKeys[k + 1] - 2) return;
                            }
                            else if (k == (dicWKeys.Length - 1))
                            {
                                if (point.X - rectangle.X < dicWKeys[k - 1] + 2) return;
                            }
                            else
                            {
                                if (point.X - rectangle.X < dicWKeys[k - 1] + 2 || point.X - rectangle.X > dicWKeys[k + 1] - 2) return;
                            }


                            dicLineLocW.Remove(dicWKeys[k]);
                            // The moved line is re-added under its new offset with its flag still
                            // true, so the next mouse-move event finds and drags the same line.
                            dicLineLocW.Add(point.X - rectangle.X, true);

                            //每次刷新都要从新读取行线和类线的坐标，根据行线和类线的坐标得到简单表格的位置，再进行wenzi的调整
                            GetRecList(dicTabInfo);
                        }
                    }

                    break;
                //列线改变尺寸
                case 10:
                    float[] dicHKeys = dicLineLocH.Keys.ToArray();
                    for (int k = 0; k <= dicHKeys.Length - 1; k++)
                    {
                        if (dicLineLocH[dicHKeys[k]])
                        {

                            // Row lines keep a 12 px margin from the top and bottom edges, but
                            // only 2 px from neighbouring row lines.
                            if (point.Y - rectangle.Y < 12 || point.Y - rectangle.Y > rectangle.Height - 12) return;
                            if (k == 0)
                            {
                                if (dicHKeys.Length != 1)
                                    if (point.Y - rectangle.Y > dicHKeys[k + 1] - 2) return;
                            }
                            else if (k == (dicHKeys.Length - 1))
                            {
                                if (point.Y - rectangle.Y < dicHKeys[k - 1] + 2) return;
                            }
                            else
                            {
                                if (point.Y - rectangle.Y < dicHKeys[k - 1] + 2 || point.Y - rectangle.Y > dicHKeys[k + 1] - 2) return;
                            }

                            dicLineLocH.Remove(dicHKeys[k]);
                            dicLineLocH.Add(point.Y - rectangle.Y, true);
                            GetRecList(dicTabInfo);
                        }
                    }
                    break;
            }

            //--------------
            if (handleNumber < 9) SetRectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Test whether the given point contains this object.
        /// </summary>
        /// <param name="point">
        /// The point for which to test.
        /// </param>
        /// <returns>
        /// The handle that was hit, or -1 if no handle was hit.
        /// The handles are numbered as follows:
        ///
        /// 1     2      3
        ///
        /// 8            4
        ///
        /// 7      6     5
        ///
        /// If the object was hit but not a handle, the handle number is 0.
        /// </returns>
        public override int HitTest(Point point)
        {
            //如果被选中
            if (Selected)
            {
                //测试是否在现有的HadleCount中
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point)) return i;

                    // Handle 9 is tested before 10, so where a vertical and a horizontal line
                    // cross, the vertical line is grabbed.
                    if (i == 9 || i == 10)
                        if (LineJudge(i, point)) return i;

                }
            }

            //测试是否在对象中
            if (PointInObject(point)) return 0;

            //否则返回-1
            return -1;
        }

        //测试是否在线上，确定测试的点是否正好在矩型范围内，用于判断鼠标是否能拖动线条
        private bool LineJudge(int handleNumber, Point p)
        {
            Rectangle PointArea;

            if (handleNumber == 9)
            {
                float[] dicWKeys = dicLineLocW.Keys.ToArray();
                for (int k = 0; k <= dicWKeys.Length - 1; k++)
                {

                    // The grab band is 4 px wide, from offset-2 up to offset+1, because
                    // Rectangle.Contains excludes the right edge. It spans the full table height.
                    PointArea = new Rectangle(rectangle.X + Convert.ToInt32(dicWKeys[k]) - 2, rectangle.Y, 4, rectangle.Height);
                    // Marks the line under the pointer for MoveHandleTo and returns at the first
                    // match; the lines after it are unmarked first, as a line of an earlier drag
                    // may still be marked.
                    if (PointArea.Contains(p)) { for (int j = k + 1; j < dicWKeys.Length; j++) dicLineLocW[dicWKeys[j]] = false; dicLineLocW[dicWKeys[k]] = true; return true; }
                    dicLineLocW[dicWKeys[k]] = false;


                }
            }
            if (handleNumber == 10)
            {
                float[] dicHKeys = dicLineLocH.Keys.ToArray();
                for (int k = 0; k <= dicHKeys.Length - 1; k++)
                {

                    PointArea = new Rectangle(rectangle.X, rectangle.Y + Convert.ToInt32(dicHKeys[k]) - 2, rectangle.Width, 4);
                    if (PointArea.Contains(p)) { for (int j = k + 1; j < dicHKeys.Length; j++) dicLineLocH[dicHKeys[j]] = false; dicLineLocH[dicHKeys[k]] = true; return true; }
                    dicLineLocH[dicHKeys[k]] = false;

                }
            }


            return false;

        }

        /// <summary>
        /// Clone method.
        /// </summary>
        /// <returns>
        /// The newly created copy.
        /// </returns>
        public override DrawObject Clone()
        {

            DrawTable p = new DrawTable();
            p.rectangle = rectangle;
            p.dicLineLocW = new Dictionary<float, bool>(dicLineLocW);
            p.dicLineLocH = new Dictionary<float, bool>(dicLineLocH);
            p.rows = rows;
            p.columns = columns;
            foreach (KeyValuePair<Point, TableInfo> Cell in dicTabInfo)
                p.dicTabInfo.Add(Cell.Key, Cell.Value.Clone());
            FillDrawObjectFields(p);
            return p;
        }

        /// <summary>
        /// Get a rectangle that describes the object's bounding box.
        /// </summary>
        /// <remarks>
        /// The object should be normalized or the calling operation
        /// should be normalize-aware.
        /// </remarks>
        /// <returns>
        /// The bounding box for this object.
        /// </returns>
        public override Rectangle GetBoundingBox()
        {
            return rectangle;
        }

        public override void SaveToStream(SerializationInfo info, int orderNumber)
        {
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryRectangle, orderNumber), rectangle);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryWidth, orderNumber), dicLineLocW.Keys.ToArray());
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryHeight, orderNumber), dicLineLocH.Keys.ToArray());
            base.SaveToStream(info, orderNumber);
        }

        public override void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            rectangle = (Rectangle)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryRectangle, orderNumber), typeof(Rectangle));
            // Like LoadFromXML: the lines come back unmarked, the counts follow from them and the
            // cell list is rebuilt.
            foreach (float W in (float[])info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryWidth, orderNumber), typeof(float[]))) dicLineLocW.Add(W, false);
            foreach (float H in (float[])info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryHeight, orderNumber), typeof(float[]))) dicLineLocH.Add(H, false);
            Rows = dicLineLocH.Count + 1;
            Columns = dicLineLocW.Count + 1;
            GetRecList(dicTabInfo);
            base.LoadFromStream(info, orderNumber);
        }

        /// <summary>
        /// Allow writing to an XML file.
        /// </summary>
        /// <param name="node">Node object to which xml data is added</param>
        public override void SaveToXML(XmlElement node)
        {
            string WStr = "";
            string HStr = "";
            foreach (KeyValuePair<float, bool> KeyPoint in dicLineLocW)
            {
                WStr += KeyPoint.Key.ToString(CultureInfo.InvariantCulture) + ",";
            }

            foreach (KeyValuePair<float, bool> KeyPoint in dicLineLocH)
            {
                HStr += KeyPoint.Key.ToString(CultureInfo.InvariantCulture) + ",";
            }

            // Drops the trailing comma. With no lines the element value is an empty string.
            if (WStr.Length > 0) WStr = WStr.Remove(WStr.LastIndexOf(","), 1);
            if (HStr.Length > 0) HStr = HStr.Remove(HStr.LastIndexOf(","), 1);

            //---------------------------------------------
            XmlDocumentHelper.AddXmlElement(node, entryDicLineLocW, WStr);
            XmlDocumentHelper.AddXmlElement(node, entryDicLineLocH, HStr);
            XmlDocumentHelper.AddRectangle2Xml(node, entryRectangle, rectangle, AreaSize);

            //-------------
            XmlDocumentHelper.AddData2Xml(node);//寻找数据源加进去

            //--------------
            base.SaveToXML(node);
        }

        /// <summary>
        /// Allow lines to be loaded from an XML file.
        /// </summary>
        /// <param name="node">Node to load points from</param>
        public override void LoadFromXML(XmlNode node)
        {
            string[] WStr = XmlDocumentHelper.ReadXmlElement(node, entryDicLineLocW).ToString().Split(new string[] { "," }, StringSplitOptions.None);
            string[] HStr = XmlDocumentHelper.ReadXmlElement(node, entryDicLineLocH).ToString().Split(new string[] { "," }, StringSplitOptions.None);


            for (int i = 0; i < WStr.Length; i++)
            {
                // Empty entries are skipped, so an empty saved value loads no lines.
                if (string.IsNullOrEmpty(WStr[i])) continue;
                // Entries are added to whatever the dictionaries already hold, and a duplicate
                // offset throws.
                dicLineLocW.Add(float.Parse(WStr[i], CultureInfo.InvariantCulture), false);
            }
            for (int i = 0; i < HStr.Length; i++)
            {
                if (string.IsNullOrEmpty(HStr[i])) continue;
                dicLineLocH.Add(float.Parse(HStr[i], CultureInfo.InvariantCulture), false);
            }

            // The row and column counts follow from the lines, and the cell list is rebuilt
            // for the loaded rectangle.
            rectangle = XmlDocumentHelper.ReadRectangle2Xml(node, entryRectangle);
            Rows = dicLineLocH.Count + 1;
            Columns = dicLineLocW.Count + 1;
            GetRecList(dicTabInfo);

            base.LoadFromXML(node);
        }
        #endregion
    }
}

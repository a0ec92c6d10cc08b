/*
 * A table shape for the drawing surface. It keeps an outline rectangle, the offsets of its
 * vertical and horizontal dividers measured from the outline's left and top edges, and one cell
 * record per row and column. Whenever the outline or a divider changes, GetRecList recomputes
 * every cell rectangle from those offsets, reusing existing records so their text survives.
 * Dragging a divider takes two steps: HitTest calls LineJudge, which flags the divider under the
 * pointer, and MoveHandleTo with handle 9 or 10 then moves only the flagged divider. Handles 1 to
 * 8 resize the outline through SetRectangle, which scales the divider offsets to the new size. The
 * outline and offsets are written to a serialization stream or XML, and on load the row and column
 * counts are derived from the number of dividers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace DrawToolLib
{
    class DrawTable1 : DrawObject
    {
        /// <summary>
        /// Outline in drawing coordinates. Cell rectangles and divider hit bands are measured from
        /// its X and Y as stored, while Draw and GetdicLineLoc work from a normalized copy.
        /// </summary>
        Rectangle rectangle;

        /// <summary>
        /// Name prefixes for persisted values. Stream keys get the object's order number appended,
        /// so "Rect" becomes "Rect3" for order number 3, while the XML element names are used as
        /// they stand.
        /// </summary>
        const string entryRectangle = "Rect";
        const string entryWidth = "dicLineLocW";
        const string entryHeight = "dicLineLocH";
        const string entryTable = "dicTabInfo";
        const string entryRowsCount = "RowsCount";
        const string entryColumnsCount = "ColumnsCount";
        const string entryDicLineLocW = "DicLineLocW" ;
        const string entryDicLineLocH = "DicLineLocH";


        /// <summary>
        /// Setting this replaces only the outline. Divider offsets and cells are not recomputed
        /// until GetdicLineLoc, SetRectangle or Move runs.
        /// </summary>
        public Rectangle Rectangle
        {
            get { return rectangle; }
            set
            {
                rectangle = value;
            }
        }

        /// <summary>
        /// Both counts are clamped to at least one because GetdicLineLoc divides the outline by
        /// them, and integer division by zero would throw.
        /// </summary>
        public int Rows
        {
            get
            {
                return rows;
            }
            set
            {
                rows = value;
                if (rows < 1)
                    rows = 1;
            }
        }
        public int Columns
        {
            get
            {
                return columns;
            }
            set
            {
                columns = value;
                if (columns < 1)
                    columns = 1;
            }
        }

        /// <summary>
        /// Starts as a 1 by 1 outline at the origin with one row, one column and no dividers.
        /// </summary>
        public DrawTable1()
            : this(0, 0, 1, 1)
        {
        }

        /// <summary>
        /// Used only by GetdicLineLoc to spread dividers evenly. After a load, these are reset to
        /// one more than the number of dividers.
        /// </summary>
        int rows = 1;

        /// <summary>
        /// Normalized outline cached by the last Draw call and read only there.
        /// </summary>
        Rectangle rec;

        int columns = 1;

        /// <summary>
        /// Cell records keyed by Point(row, column), both zero-based, so X holds the row index and
        /// Y the column index, the reverse of screen axes.
        /// </summary>
        Dictionary<Point, DrawToolLib.Hepler.TableInfo> dicTabInfo = new Dictionary<Point, DrawToolLib.Hepler.TableInfo>();

        /// <summary>
        /// Offsets of vertical dividers from the outline's left edge, each mapped to a flag marking
        /// the divider chosen for dragging; LineJudge leaves at most one flag true. GetRecList and
        /// the neighbour checks read the keys by position and expect them in ascending order.
        /// </summary>
        public Dictionary<Single, bool> dicLineLocW = new Dictionary<Single, bool>() ;
        /// <summary>
        /// Same as dicLineLocW, for horizontal dividers measured from the top edge.
        /// </summary>
        public Dictionary<Single, bool> dicLineLocH = new Dictionary<Single, bool>(); 

        public DrawTable1(int x, int y, int width, int height)
        {
            rectangle.X = x;
            rectangle.Y = y;
            rectangle.Width = width;
            rectangle.Height = height;
            KeyName = "Table";
            Initialize();
        }

        /// <summary>
        /// Places rows-1 horizontal and columns-1 vertical dividers evenly, discarding any dragged
        /// positions and flags, then rebuilds the cells. The offsets must be distinct because Add
        /// throws on a repeated key, so the width must be at least the column count and the height
        /// at least the row count.
        /// </summary>
        public void GetdicLineLoc()
        {
            Rectangle rect = DrawRectangle.GetNormalizedRectangle(Rectangle);
            dicLineLocW.Clear();
            // Integer division: a width of 100 with 3 columns gives a spacing of 33 and dividers
            // at 33 and 66, which leaves the last column 34 wide.
            int AverageWidth = rect.Width / columns;
            for (int i = 1; i <= columns-1; i++)
            {
                dicLineLocW.Add(AverageWidth * i, false);
            }
            dicLineLocH.Clear();
            int AverageHeight = rect.Height / rows;
            for (int i = 1; i <= rows-1; i++)
            {
                dicLineLocH.Add(AverageHeight * i, false);
            }
            GetRecList(dicTabInfo);
        }

        /// <summary>
        /// Each row's height is the gap between consecutive horizontal keys, and the last row takes
        /// what remains of rectangle.Height. With a height of 90 and dividers at 30 and 60, rows 0,
        /// 1 and 2 start at offsets 0, 30 and 60 and are each 30 high. Existing records are reused,
        /// so only their Rec changes. Every caller in this class passes dicTabInfo itself as the
        /// parameter.
        /// </summary>
        private void GetRecList(Dictionary<Point, DrawToolLib.Hepler.TableInfo> dicLittleTab)
        {
            // Cells of rows or columns that no longer exist are dropped. A table with only one row
            // or only one column has no lines on that axis and one cell spanning it.
            foreach (Point old in dicLittleTab.Keys.Where(old => old.X > dicLineLocH.Count || old.Y > dicLineLocW.Count).ToList())
                dicLittleTab.Remove(old);
            // height and width accumulate the sizes laid out so far, so each equals the previous
            // divider's offset when the next gap is taken.
            float height = 0;
            for (int i = 0; i <= dicLineLocH.Count; i++)
            {
                float _Height;
                if (i != dicLineLocH.Count)
                    _Height = dicLineLocH.ElementAt(i).Key - height;
                else
                    _Height = rectangle.Height - (i == 0 ? 0 : dicLineLocH.ElementAt(i - 1).Key);

                height += _Height;

                float width = 0;
                for (int j = 0; j <= dicLineLocW.Count; j++)
                {
                    float _Width;
                    if (j != dicLineLocW.Count)
                        _Width = dicLineLocW.ElementAt(j).Key - width;
                    else
                        _Width = rectangle.Width - (j == 0 ? 0 : dicLineLocW.ElementAt(j - 1).Key);

                    width += _Width;

                    Point p = new Point(i, j);
                    DrawToolLib.Hepler.TableInfo ti;
                    if (dicTabInfo.ContainsKey(p))
                        ti = dicTabInfo[p];
                    else
                        ti = new DrawToolLib.Hepler.TableInfo();
                    RectangleF _r=new RectangleF();
                    // Cell positions round the float offsets to whole pixels, while cell sizes
                    // stay fractional. A divider at 33.5 puts the next cell at 34 (rounding to
                    // even), but that cell's width is still measured from 33.5.
                    int cellLeft = j == 0 ? 0 : Convert.ToInt32(dicLineLocW.ElementAt(j - 1).Key);
                    int cellTop = i == 0 ? 0 : Convert.ToInt32(dicLineLocH.ElementAt(i - 1).Key);
                    _r.X = rectangle.X + cellLeft;
                    _r.Y = rectangle.Y + cellTop;
                    _r.Width = _Width;
                    _r.Height = _Height;
                    ti.Rec = _r;
                    if (!dicLittleTab.ContainsKey(p))
                        dicLittleTab.Add(p, ti);
                    else
                        dicLittleTab[p] = ti;
                }
            }
        }

        /// <summary>
        /// Handles 1 to 8 run clockwise from the top-left corner through the edge midpoints. Any
        /// other number, including the divider handles 9 and 10, falls through to the top-left
        /// corner.
        /// </summary>
        public override Point GetHandle(int handleNumber)
        {
            int x, y;
            int xCenter = rectangle.X + rectangle.Width / 2;
            int yCenter = rectangle.Y + rectangle.Height / 2;
            x = rectangle.X;
            y = rectangle.Y;

            switch (handleNumber)
            {
                case 1:
                    x = rectangle.X;
                    y = rectangle.Y;
                    break;
                case 2:
                    x = xCenter;
                    y = rectangle.Y;
                    break;
                case 3:
                    x = rectangle.Right;
                    y = rectangle.Y;
                    break;
                case 4:
                    x = rectangle.Right;
                    y = yCenter;
                    break;
                case 5:
                    x = rectangle.Right;
                    y = rectangle.Bottom;
                    break;
                case 6:
                    x = xCenter;
                    y = rectangle.Bottom;
                    break;
                case 7:
                    x = rectangle.X;
                    y = rectangle.Bottom;
                    break;
                case 8:
                    x = rectangle.X;
                    y = yCenter;
                    break;
            }

            return new Point(x, y);
        }

        public override void Draw(Graphics g)
        {
            // The outline and dividers are drawn from the normalized copy, while the text goes
            // into each cell's Rec as laid out by GetRecList, rounded to whole pixels.
            rec = DrawRectangle.GetNormalizedRectangle(Rectangle);
            g.DrawRectangle(DrawPen, rec);
            foreach (Single v in dicLineLocW.Keys)
            {
                // The cast truncates, whereas GetRecList rounds. For an offset of 33.7, the line
                // is drawn at 33 but the next cell starts at 34.
                int vTemp = (int)v;
                g.DrawLine(DrawPen, new Point(rec.X + vTemp, rec.Y), new Point(rec.X + vTemp, rec.Bottom));
            }
            foreach (Single v in dicLineLocH.Keys)
            {
                int vTemp = (int)v;
                g.DrawLine(DrawPen, new Point(rec.X, rec.Y + vTemp), new Point(rec.Right, rec.Y + vTemp));
            }
            int i = 0;
            // A cell without text is numbered by the order it sits in dicTabInfo, which is
            // insertion order, not by row or column. Text already in a cell is kept.
            foreach (KeyValuePair<Point, DrawToolLib.Hepler.TableInfo> kv in  dicTabInfo)
            {
                i++;
                DrawToolLib.Hepler.TableInfo ti = kv.Value;
                if (ti.Text == null || ti.Text.Trim() == string.Empty)
                {
                    ti.Text = i.ToString();
                    ti.TxtLocStyle = DrawToolLib.Hepler.enumTxtLocation.Middle;
                }
                if (ti == null || ti.Text == null || ti.Text.Trim() == string.Empty)
                    continue;

                g.DrawString(ti.Text, ti.Font, new System.Drawing.SolidBrush(ti.TxtColor), ti.GetTxtLocation(g, Rectangle.Round(ti.Rec)));
            }
        }

        /// <summary>
        /// Handles 1 to 8 resize the outline, and 9 and 10 stand for whichever vertical or
        /// horizontal divider LineJudge last flagged.
        /// </summary>
        public override int HandleCount
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Tests the stored rectangle, so with a negative width or height Contains finds no point
        /// at all.
        /// </summary>
        protected override bool PointInObject(Point point)
        {
            return rectangle.Contains(point);
        }

        /// <summary>
        /// Handles 9 and 10 load a cursor from a resource embedded in this type's assembly under
        /// its namespace, creating a new Cursor on every call.
        /// </summary>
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
                default:
                    return Cursors.Default;
            }
        }

        /// <summary>
        /// A resize is refused outright when either size is under 20. This also stops a drag that
        /// would flip the outline, since its width or height then turns negative. Divider offsets
        /// are scaled by new size over old size: going from width 100 to 200 moves dividers at 25
        /// and 50 to 50 and 100.
        /// </summary>
        protected virtual void SetRectangle(int x, int y, int width, int height)
        {
            
            if (width < 20 || height < 20)
                return;
            float scale = 0;
            int oldWidth = rectangle.Width;
            int oldHeight = rectangle.Height;

            rectangle.X = x;
            rectangle.Y = y;
            rectangle.Width = width;
            rectangle.Height = height;

            float[] Keys = dicLineLocW.Keys.ToArray();
            // The lines are re-added in their order to the emptied dictionary, so the ascending
            // order that GetRecList and the neighbour checks in MoveHandleTo rely on is kept, and
            // a new offset never meets an old offset that is still to be scaled.
            dicLineLocW.Clear();
            foreach (float v in Keys)
            {
                // With an old size of zero, the ratio is infinite (or NaN for offset 0). The
                // comparison below then fails, and the offset is kept unchanged.
                scale = Convert.ToSingle(v) / Convert.ToSingle(oldWidth);
                float newKey = Convert.ToSingle(rectangle.Width * scale);
                // A new offset outside the rectangle leaves the line at its old offset.
                dicLineLocW[newKey < rectangle.Width ? newKey : v] = false;
            }
            Keys = dicLineLocH.Keys.ToArray();
            dicLineLocH.Clear();
            foreach (float v in Keys)
            {
                scale = Convert.ToSingle(v) / Convert.ToSingle(oldHeight);
                float newKey = Convert.ToSingle(rectangle.Height * scale);
                dicLineLocH[newKey < rectangle.Height ? newKey : v] = false;
            }

            GetRecList(dicTabInfo);
        }
        
        /// <summary>
        /// Unlike Move, this shifts only the rectangle and does not rebuild the cells.
        /// </summary>
        public void MoveRectangle(int x, int y)
        {
            rectangle.X = x;
            rectangle.Y = y;
        }

        /// <summary>
        /// Changes only the size. Divider offsets are not scaled and cells are not rebuilt, unlike
        /// a resize through SetRectangle.
        /// </summary>
        public override void SizeRectangle(int width, int height)
        {
            rectangle.Width = width;
            rectangle.Height = height;
        }

        public override void Move(int deltaX, int deltaY)
        {
            rectangle.X += deltaX;
            rectangle.Y += deltaY;
            // The dividers keep their offsets; only the cells follow the table.
            GetRecList(dicTabInfo);
        }

        /// <summary>
        /// Logs the outline after the base fields, formatted with the invariant culture so the
        /// trace reads the same in every locale.
        /// </summary>
        public override void Dump()
        {
            base.Dump();

            System.Diagnostics.Trace.WriteLine("rectangle.X = " + rectangle.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
            System.Diagnostics.Trace.WriteLine("rectangle.Y = " + rectangle.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
            System.Diagnostics.Trace.WriteLine("rectangle.Width = " + rectangle.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
            System.Diagnostics.Trace.WriteLine("rectangle.Height = " + rectangle.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Only the outline is normalized. Divider offsets and cell rectangles keep their values.
        /// </summary>
        public override void Normalize()
        {
            rectangle = DrawRectangle.GetNormalizedRectangle(rectangle);
        }

        /// <summary>
        /// Handles 1 to 8 move one edge or corner and pass the new bounds to SetRectangle, which
        /// may refuse them. Handles 9 and 10 move only the divider whose flag LineJudge set during
        /// HitTest; if no divider is flagged, nothing moves.
        /// </summary>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            int left = Rectangle.Left;
            int top = Rectangle.Top;
            int right = Rectangle.Right;            
            int bottom = Rectangle.Bottom;


            float[] Keys;
            switch (handleNumber)
            {
                case 1:
                    left = point.X;
                    top = point.Y;
                    break;
                case 2:
                    top = point.Y;
                    break;
                case 3:
                    right = point.X;
                    top = point.Y;
                    break;
                case 4:
                    right = point.X;
                    break;
                case 5:
                    right = point.X;
                    bottom = point.Y;
                    break;
                case 6:
                    bottom = point.Y;
                    break;
                case 7:
                    left = point.X;
                    bottom = point.Y;
                    break;
                case 8:
                    left = point.X;
                    break;
                case 9:
                    // Keys is a snapshot, so removing and re-adding the dragged divider inside the
                    // loop does not disturb the iteration. The neighbour limits come from the
                    // positions before the move.
                    Keys = dicLineLocW.Keys.ToArray();
                    for (int i = 0; i <= Keys.Length - 1; i++)
                    {
                        if (dicLineLocW[Keys[i]])
                        {
                            // A vertical divider must stay at least two pixels inside the outline
                            // and two pixels from each neighbour. With width 100 and dividers at
                            // 33 and 66, dragging the first to offset 70 exceeds 66 minus 2, so
                            // the call returns without moving it. Offset 40, by contrast, replaces
                            // key 33 with 40.
                            if (point.X - rectangle.X < 2 || point.X - rectangle.X > rectangle.Width - 2)
                                return;
                            //判断点是否合法，如果超出了边界或者与左右分割线太近将不会移动
                            if (i == 0)
                            {
                                if (Keys.Length != 1)
                                    if (point.X - rectangle.X > Keys[i + 1] - 2)
                                        return;
                            }
                            else if (i == Keys.Length - 1)
                            {
                                if (point.X - rectangle.X < Keys[i - 1] + 2)
                                    return;
                            }
                            else
                            {
                                if (point.X - rectangle.X < Keys[i - 1] + 2 || point.X - rectangle.X > Keys[i + 1] - 2)
                                    return;                               
                            }
                            dicLineLocW.Remove(Keys[i]);
                            // The new offset is stored flagged true, so each later drag step keeps
                            // moving the same divider.
                            dicLineLocW.Add((float)point.X - rectangle.X, true);
                            GetRecList(dicTabInfo);
                        }
                    }
                    
                    break;
                case 10:
                    Keys = dicLineLocH.Keys.ToArray();
                    for (int i = 0; i <= Keys.Length - 1; i++)
                    {
                        if (dicLineLocH[Keys[i]])
                        {
                            // Horizontal dividers keep twelve pixels from the top and bottom edges
                            // instead of two, though neighbours still need only two.
                            if (point.Y - rectangle.Y < 12 || point.Y - rectangle.Y > rectangle.Height - 12)
                                return;
                            if (i == 0)
                            {
                                if (Keys.Length != 1)
                                    if (point.Y - rectangle.Y > Keys[i + 1] - 2)
                                        return;
                            }
                            else if (i == Keys.Length - 1)
                            {
                                if (point.Y - rectangle.Y < Keys[i - 1] + 2)
                                    return;
                            }
                            else
                            {
                                if (point.Y - rectangle.Y < Keys[i - 1] + 2 || point.Y - rectangle.Y > Keys[i + 1] - 2)
                                    return;
                            }
                            dicLineLocH.Remove(Keys[i]);
                            dicLineLocH.Add((float)point.Y - rectangle.Y, true);
                            GetRecList(dicTabInfo);
                        }
                    }
                    break;
            }
            // Divider handles skip SetRectangle, so the outline stays where it is.
            if (handleNumber < 9)
                SetRectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// When selected, handles are checked in order 1 to 10, and for 9 and 10 LineJudge also
        /// counts a point near any divider. Because 9 comes first, a point where a vertical and a
        /// horizontal divider cross picks the vertical one. Unselected tables report only 0 for
        /// inside or -1 for outside.
        /// </summary>
        public override int HitTest(Point point)
        {
            if (Selected)
            {
                for (int iHandle = 1; iHandle <= HandleCount; iHandle++)
                {
                    if (GetHandleRectangle(iHandle).Contains(point))
                        return iHandle;
                    if (iHandle == 9 || iHandle == 10)
                        if (LineJudge(iHandle, point))
                            return iHandle;
                }
            }
            if (PointInObject(point))
                return 0;
            return -1;
        }

        /// <summary>
        /// Besides testing the point, this has a side effect: it marks the line under the point as
        /// true and clears the flags of all other lines of that direction, so a line marked in an
        /// earlier drag is not moved along.
        /// </summary>
        private bool LineJudge(int handleNumber, Point p)
        {
            Rectangle _r;
            float[] Keys;
            if (handleNumber == 9)
            {
                _r = new Rectangle();
                Keys = dicLineLocW.Keys.ToArray();
                for (int i = 0; i <= Keys.Length - 1; i++)
                {
                    // The band is four pixels wide and starts two pixels left of the rounded
                    // offset, and Contains excludes its right edge, so a divider at 33 catches
                    // points at offsets 31 to 34.
                    _r.X = rectangle.X + Convert.ToInt32(Keys[i]) - 2;
                    _r.Y = rectangle.Y;
                    _r.Width = 4;
                    _r.Height = rectangle.Height;
                    if (_r.Contains(p))
                    {
                        // Dividers after the hit are cleared here because the loop returns before
                        // reaching them; those before it were cleared as the loop passed them.
                        for (int j = i + 1; j < Keys.Length; j++)
                            dicLineLocW[Keys[j]] = false;
                        dicLineLocW[Keys[i]] = true;
                        return true;
                    }
                    dicLineLocW[Keys[i]] = false;
                }
            }
            if (handleNumber == 10)
            {
                _r = new Rectangle();
                Keys = dicLineLocH.Keys.ToArray();
                for (int i = 0; i <= Keys.Length - 1; i++)
                {
                    _r.X = rectangle.X;
                    _r.Y = rectangle.Y + Convert.ToInt32(Keys[i]) - 2;
                    _r.Width = rectangle.Width;
                    _r.Height = 4;
                    if (_r.Contains(p))
                    {
                        for (int j = i + 1; j < Keys.Length; j++)
                            dicLineLocH[Keys[j]] = false;
                        dicLineLocH[Keys[i]] = true;
                        return true;
                    }
                    dicLineLocH[Keys[i]] = false;
                }
            }
            return false;
        }
        /// <summary>
        /// The divider dictionaries are copied into new dictionaries, drag flags included, and each
        /// cell record is passed through TableInfo.Clone before it is added to the copy.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawTable1 result = new DrawTable1();
            result.rectangle = rectangle;
            result.dicLineLocW = new Dictionary<Single, bool>(dicLineLocW);
            result.dicLineLocH = new Dictionary<Single, bool>(dicLineLocH);
            result.rows = rows;
            result.columns = columns;
            foreach (KeyValuePair<Point, DrawToolLib.Hepler.TableInfo> kv in dicTabInfo)
                result.dicTabInfo.Add(kv.Key, kv.Value.Clone());
            FillDrawObjectFields(result);

            return result;
        }

        /// <summary>
        /// Returns the outline as stored, without normalizing it.
        /// </summary>
        public override Rectangle GetBoundingBox()
        {
            return rectangle;
        }

        /// <summary>
        /// Writes neither the drag flags nor the cell records, so a load rebuilds the cells from
        /// the offsets alone.
        /// </summary>
        public override void SaveToStream(System.Runtime.Serialization.SerializationInfo info, int orderNumber)
        {
            info.AddValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryRectangle, orderNumber), rectangle);
            info.AddValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryWidth, orderNumber), dicLineLocW.Keys.ToArray());
            info.AddValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryHeight, orderNumber), dicLineLocH.Keys.ToArray());
            base.SaveToStream(info, orderNumber);
        }

        public override void LoadFromStream(System.Runtime.Serialization.SerializationInfo info, int orderNumber)
        {
            // As in LoadFromXML, the counts follow from the lines and the cells are rebuilt.
            rectangle = (Rectangle)info.GetValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryRectangle, orderNumber), typeof(Rectangle));
            // Offsets are added to the existing dictionaries, so these must start empty, since a
            // repeated key makes Add throw. Cells missing from dicTabInfo get a new TableInfo in
            // GetRecList.
            foreach (float v in (float[])info.GetValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryWidth, orderNumber), typeof(float[])))
                dicLineLocW.Add(v, false);
            foreach (float v in (float[])info.GetValue(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryHeight, orderNumber), typeof(float[])))
                dicLineLocH.Add(v, false);
            Rows = dicLineLocH.Count + 1;
            Columns = dicLineLocW.Count + 1;
            GetRecList(dicTabInfo);
            base.LoadFromStream(info, orderNumber);
        }

        /// <summary>
        /// Offsets are joined with commas in dictionary order, so dividers at 33 and 66.5 give
        /// "33,66.5", and no dividers give an empty string.
        /// </summary>
        public override void SaveToXML(XmlElement node)
        {
            string _tmpW = "";
            string _tmpH = "";
            foreach (KeyValuePair<Single, bool> KV in dicLineLocW)
            {
                // The keys are written in the invariant number format, so a decimal comma of the
                // current culture cannot split them when the string is read back.
                _tmpW += KV.Key.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
            }
            foreach (KeyValuePair<Single, bool> KV in dicLineLocH)
            {
                _tmpH += KV.Key.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
            }
            // The last comma is removed only when something was written, since on an empty string
            // LastIndexOf returns -1 and Remove would throw.
            if (_tmpW.Trim() != "")
                _tmpW = _tmpW.Remove(_tmpW.LastIndexOf(","), 1);
            if (_tmpH.Trim() != "")
                _tmpH = _tmpH.Remove(_tmpH.LastIndexOf(","), 1);
            XmlDocumentHelper.AddXmlElement(node, entryDicLineLocW, _tmpW);
            XmlDocumentHelper.AddXmlElement(node, entryDicLineLocH, _tmpH);
            XmlDocumentHelper.AddRectangle2Xml(node, entryRectangle, rectangle, AreaSize);
            XmlDocumentHelper.AddData2Xml(node);
            base.SaveToXML(node);
        }

        public override void LoadFromXML(XmlNode node)
        {
            // Splitting an empty element yields one empty string, which the Trim checks skip, so a
            // table saved without dividers loads with none.
            string[] _w = XmlDocumentHelper.ReadXmlElement(node, entryDicLineLocW).ToString().Split(',');
            string[] _h = XmlDocumentHelper.ReadXmlElement(node, entryDicLineLocH).ToString().Split(',');
            for (int i = 0; i < _w.Length; i++)
            {
                if (_w[i].Trim() == "")
                    continue;
                dicLineLocW.Add(float.Parse(_w[i], System.Globalization.CultureInfo.InvariantCulture),false);
            }
            for (int i = 0; i < _h.Length; i++)
            {
                if (_h[i].Trim() == "")
                    continue;
                dicLineLocH.Add(float.Parse(_h[i], System.Globalization.CultureInfo.InvariantCulture),false);
            }
            // The row and column counts follow from the lines, and the cells are rebuilt for the
            // loaded rectangle.
            rectangle = XmlDocumentHelper.ReadRectangle2Xml(node, entryRectangle);
            Rows = dicLineLocH.Count + 1;
            Columns = dicLineLocW.Count + 1;
            GetRecList(dicTabInfo);
            base.LoadFromXML(node);
        }      
    }
}

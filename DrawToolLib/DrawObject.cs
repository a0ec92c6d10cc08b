/*
 * Defines the state every label element shares and the virtual members each element overrides for
 * its own shape. HitTest, DrawTracker and GetHandleRectangle build on HandleCount, GetHandle and
 * PointInObject, so overriding those gives an element selection and handle dragging. A subclass
 * constructor calls Initialize after its own fields; until then DrawPen is null and the Color and
 * PenWidth setters only store values. FillDrawObjectFields copies shared state into a clone, and
 * persistence writes it under order-numbered stream keys or into an XML element after the
 * subclass's own elements.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace DrawToolLib
{
    /// <summary>
    /// Base class of every label element. Holds the state shared by all elements (id, name,
    /// selection, pen, rotation, lock, data source) and the members the element classes override.
    /// </summary>
    public abstract class DrawObject
    {
        #region Property names
        /// <summary>
        /// XML element names shared with the subclasses; the base itself writes AngleRound and
        /// checks DataSourceType, FirstValue and DataSourceList to decide whether the data source
        /// parts are present.
        /// </summary>
        protected const string entryAngleRound = "AngleRound";
        protected const string entryDataSourceType = "DataSourceType";
        protected const string entryFirstValue = "FirstValue";
        protected const string entryColumnName = "ColumnName";
        protected const string entryQuerySql = "QuerySql";
        protected const string entryConnectionStr = "ConnectionStr";
        protected const string entryTableName = "TableName";
        protected const string entryConnectType = "ConnectType";
        protected const string entryAddedValue = "AddedValue";
        protected const string entryInitialValue = "InitialValue";
        protected const string entryEndValue = "EndValue";
        protected const string entryIntervalValue = "IntervalValue";
        protected const string entryDataSourceList = "DataSourceList";
        protected const string entryKey = "Key";
        protected const string entryBarCodeHight = "BarCodeHight";
        protected const string entryImage = "Image";

        // Names of the shared elements in the label XML.
        private const string xmlId = "Id";
        private const string xmlName = "Name";
        private const string xmlPenWidth = "PenWidth";
        private const string xmlLock = "Lock";

        // Stream keys of the shared state; no subclass writes these names.
        private const string streamId = "ObjectId";
        private const string streamName = "ObjectName";
        private const string streamColor = "ObjectColor";
        private const string streamPenWidth = "ObjectPenWidth";
        #endregion

        /// <summary>
        /// Black and width 1 are what Initialize builds the pen from unless set earlier; the Color
        /// and PenWidth setters keep these fields and the pen in step.
        /// </summary>
        private Color color = Color.Black;
        private int penWidth = 1;
        private Pen drawPen;

        protected DrawObject()
        {
            // Both exist from construction, so the data source methods have an object to ask and
            // LoadFromXML keeps an empty list when no list element is stored.
            DataSource = new ComDataSource();
            DataSourceList = new List<Dictionary<string, string>>();
        }

        #region Properties
        /// <summary>
        /// Set from GetHashCode in Initialize, then overwritten by FillDrawObjectFields,
        /// LoadFromStream and LoadFromXML.
        /// </summary>
        public int ID { get; set; }

        /// <summary> Kind name plus a number, e.g. Text3. </summary>
        public string Name { get; set; }

        /// <summary> Kind name set by the element's constructor, e.g. Text. </summary>
        public string KeyName { get; set; }

        /// <summary>
        /// Copied to clones but not written by the base persistence methods.
        /// </summary>
        public string Key { get; set; }

        public bool Selected { get; set; }

        /// <summary> Reference object of a multi-selection. </summary>
        public bool FirstSelected { get; private set; }

        public bool Lock { get; set; }

        /// <summary>
        /// Copied to clones only; the base persistence methods neither write nor read it.
        /// </summary>
        public bool ISParticipating { get; set; }

        /// <summary> Rotation in degrees: 0, 90, 180 or 270. </summary>
        public int AngleRound { get; set; }

        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                // Before Initialize there is no pen yet, and the stored value is picked up when
                // Initialize creates it.
                if (drawPen != null) drawPen.Color = value;
            }
        }

        public int PenWidth
        {
            get { return penWidth; }
            set
            {
                penWidth = value;
                if (drawPen != null) drawPen.Width = value;
            }
        }

        public Pen DrawPen
        {
            // Read-only: the pen is created by Initialize and afterwards changed through Color and
            // PenWidth.
            get { return drawPen; }
        }

        /// <summary> 0 solid, 1 dash, 2 dash-dot (see DashStyles). </summary>
        public int DashStyle { get; set; }

        /// <summary> Size of the label area; set by GraphicsList before SaveToXML. </summary>
        public Size AreaSize { get; set; }

        public ComDataSource DataSource { get; set; }

        public List<Dictionary<string, string>> DataSourceList { get; set; }

        public string InitialValue { get; set; }
        public string AddedValue { get; set; }
        public string EndValue { get; set; }
        public string IntervalValue { get; set; }

        public Point Center { get; set; }

        public string TipText { get; set; }
        #endregion

        #region Shared methods
        /// <summary>
        /// Called last by the constructors: gives the element a fresh ID and its pen.
        /// </summary>
        protected void Initialize()
        {
            // The ID comes from the object's hash code; the pen must exist before Draw uses
            // DrawPen.
            ID = GetHashCode();
            drawPen = new Pen(color, penWidth);
        }

        public Rectangle GetHandleRectangle(int handleNumber)
        {
            Point point = GetHandle(handleNumber);
            // A 7 by 7 square centred on the handle: handle (10,20) gives x 7 to 13 and y 17 to
            // 23. DrawTracker paints this square and HitTest tests against it, so the hot spot
            // matches what is drawn.
            return new Rectangle(point.X - 3, point.Y - 3, 7, 7);
        }

        public void SetSelected(bool selected)
        {
            // Marks the object as selected but not as the reference of the selection.
            Selected = true;
            FirstSelected = false;
        }

        public void SetFirstSelected(bool selected)
        {
            Selected = true;
            FirstSelected = true;
        }

        public void UnSelected()
        {
            Selected = false;
            FirstSelected = false;
        }
        #endregion

        #region Virtual members
        public abstract DrawObject Clone();

        public virtual void Draw(Graphics g)
        {
        }

        /// <summary> Draws the element shifted by offset (printing and preview). </summary>
        public virtual void NorviTraDraw(Graphics g, Point offset)
        {
            // The opposite shift after Draw returns g to its earlier transform, so later drawing
            // on the same Graphics is not offset.
            g.TranslateTransform(offset.X, offset.Y);
            Draw(g);
            g.TranslateTransform(-offset.X, -offset.Y);
        }

        public virtual void DrawTracker(Graphics g)
        {
            if (!Selected)
                return;
            // Lock takes precedence over FirstSelected: a locked object gets half-transparent gray
            // handles, an unlocked reference object red, any other selected object black.
            SolidBrush brush = new SolidBrush(Color.Black);
            if (Lock)
                brush = new SolidBrush(Color.FromArgb(125, Color.Gray));
            else if (FirstSelected)
                brush = new SolidBrush(Color.FromArgb(125, Color.Red));
            // Elements with HandleCount 0 draw no handles.
            for (int i = 1; i <= HandleCount; i++)
            {
                g.FillRectangle(brush, GetHandleRectangle(i));
            }
            brush.Dispose();
        }

        public virtual void ApplyProperties()
        {
        }

        public virtual void RefreshImage()
        {
        }

        public virtual void Dump()
        {
            // Writes a blank line, the type name and the shared fields to the trace listeners;
            // overrides call this first and add their own fields.
            Trace.WriteLine("");
            Trace.WriteLine(GetType().Name);
            Trace.WriteLine("ID = " + ID.ToString(CultureInfo.InvariantCulture) + "   Name = " + Name + "   Selected = " + Selected.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Copies the shared state into a clone, the ID included. The data source list is shared
        /// with the clone, as the element classes' Clone methods do; the data source is left to
        /// them.
        /// </summary>
        public virtual void FillDrawObjectFields(DrawObject drawObject)
        {
            drawObject.ID = ID;
            drawObject.Name = Name;
            drawObject.Key = Key;
            drawObject.Selected = Selected;
            drawObject.FirstSelected = FirstSelected;
            drawObject.Lock = Lock;
            drawObject.ISParticipating = ISParticipating;
            drawObject.AngleRound = AngleRound;
            // Going through the properties updates the target's pen, which its own constructor
            // already created.
            drawObject.Color = Color;
            drawObject.PenWidth = PenWidth;
            drawObject.DashStyle = DashStyle;
            drawObject.AreaSize = AreaSize;
            drawObject.InitialValue = InitialValue;
            drawObject.AddedValue = AddedValue;
            drawObject.EndValue = EndValue;
            drawObject.IntervalValue = IntervalValue;
            drawObject.Center = Center;
            drawObject.TipText = TipText;
            drawObject.DataSourceList = DataSourceList;
        }

        public virtual Rectangle GetBoundingBox()
        {
            // Elements that do not override this report an empty box, which the default
            // IntersectsWith then tests.
            return Rectangle.Empty;
        }

        public virtual List<string> GetDataList()
        {
            // GetDataList, GetDataTag and HasDataSource pass the question on to DataSource.
            return DataSource.GetDataList();
        }

        public virtual string GetDataTag()
        {
            return DataSource.ColFormat();
        }

        /// <summary> True when the element is bound to a data source column (barcode, QR code, text). </summary>
        public virtual bool HasDataSource()
        {
            return DataSource.HasDataSource();
        }

        /// <summary>
        /// Handles are numbered 1..HandleCount, clockwise from the top left.
        /// </summary>
        public virtual Point GetHandle(int handleNumber)
        {
            // Base objects have no handles (HandleCount 0), so the loops in HitTest and
            // DrawTracker never ask for this point.
            return new Point(0, 0);
        }

        public virtual Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.Default;
        }

        public virtual int HandleCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns the handle hit (1..HandleCount, only when selected), 0 for the body, -1 for a
        /// miss.
        /// </summary>
        public virtual int HitTest(Point point)
        {
            // Handles are tested only on a selected object and before the body, so a handle lying
            // over the body wins; where handles overlap, the lowest number is returned.
            if (Selected)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            // With the default PointInObject returning false, an element that does not override it
            // can only be hit on a handle.
            if (PointInObject(point))
                return 0;
            return -1;
        }

        protected virtual bool PointInObject(Point point)
        {
            return false;
        }

        public virtual bool IntersectsWith(Rectangle rectangle)
        {
            // The default test uses the bounding box; DrawLine overrides it with its band, so a
            // frame must touch the line itself rather than its box.
            return DrawRectangle.GetNormalizedRectangle(GetBoundingBox()).IntersectsWith(rectangle);
        }

        public virtual void Move(int deltaX, int deltaY)
        {
        }

        public virtual void MoveHandleTo(Point point, int handleNumber)
        {
        }

        public virtual void Normalize()
        {
        }

        public virtual void SizeRectangle(int width, int height)
        {
        }

        public virtual void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        public virtual string Translate2ZPL(int dpi)
        {
            // Elements that produce no printer commands keep this empty default.
            return string.Empty;
        }
        #endregion

        #region Persistence
        public virtual void SaveToStream(SerializationInfo info, int orderNumber)
        {
            // Keys are the stream name plus the order number, e.g. ObjectId4 and ObjectColor4 for
            // order number 4; the colour is stored as its ARGB integer.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamId, orderNumber), ID);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamName, orderNumber), Name);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamColor, orderNumber), Color.ToArgb());
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamPenWidth, orderNumber), PenWidth);
        }

        public virtual void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            // Must be given the same order number as SaveToStream; GetInt32 and GetString throw
            // when a key is missing. Color and PenWidth are set through their properties so the
            // pen follows.
            ID = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamId, orderNumber));
            Name = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamName, orderNumber));
            Color = Color.FromArgb(info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamColor, orderNumber)));
            PenWidth = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", streamPenWidth, orderNumber));
        }

        /// <summary>
        /// Writes the shared elements. Subclasses write their own first, so an element a subclass
        /// already wrote (e.g. DataSourceType of an RFID) is not written twice.
        /// </summary>
        public virtual void SaveToXML(XmlElement node)
        {
            AddXmlElementOnce(node, xmlId, ID);
            AddXmlElementOnce(node, xmlName, Name);
            AddXmlElementOnce(node, xmlPenWidth, PenWidth);
            AddXmlElementOnce(node, entryAngleRound, AngleRound);
            AddXmlElementOnce(node, xmlLock, Lock);
            // The data source writes its own elements; a DataSourceType element already present
            // means a subclass wrote them, so they are skipped.
            if (DataSource != null && node.SelectSingleNode(entryDataSourceType) == null)
                DataSource.SaveToXML(node);
            if (node.SelectSingleNode(entryDataSourceList) == null)
                XmlDocumentHelper.AddDataSourceList2Xml(node, entryDataSourceList, DataSourceList);
        }

        public virtual void LoadFromXML(XmlNode node)
        {
            // These shared elements are required: int.Parse fails on text that is not a whole
            // number, and Convert.ToBoolean on text other than True or False, ignoring letter
            // case.
            ID = int.Parse(XmlDocumentHelper.ReadXmlElement(node, xmlId));
            Name = XmlDocumentHelper.ReadXmlElement(node, xmlName);
            PenWidth = int.Parse(XmlDocumentHelper.ReadXmlElement(node, xmlPenWidth));
            AngleRound = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryAngleRound));
            Lock = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, xmlLock));
            // A FirstValue element marks a saved data source; without it DataSource keeps the
            // state it had.
            if (DataSource != null && node.SelectSingleNode(entryFirstValue) != null)
                DataSource.LoadFromXML(node);
            // Without a stored list the current DataSourceList stays, which on a new object is the
            // empty list from the constructor.
            if (node.SelectSingleNode(entryDataSourceList) != null)
                DataSourceList = XmlDocumentHelper.ReadDataSourceList2Xml(node, entryDataSourceList);
        }

        private static void AddXmlElementOnce(XmlElement node, string name, object value)
        {
            // SelectSingleNode with a plain name matches a direct child element of that name, so
            // the check sees elements a subclass already added to this node.
            if (node.SelectSingleNode(name) == null)
                XmlDocumentHelper.AddXmlElement(node, name, value);
        }
        #endregion
    }
}

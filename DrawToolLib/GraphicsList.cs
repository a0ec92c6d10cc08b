using System;
using System.Drawing;
using System.Xml;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using DrawToolLib;
using System.Security.Permissions;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;
using System.Text;

namespace DrawToolLib
{
    /// <summary>
    /// Keeps shapes in painting order: index 0 is painted last and so sits on top, and Add puts
    /// each new shape there. Every load method discards the registered observers.
    /// </summary>
    [Serializable()]
    public class GraphicsList : ISerializable
    {
        List<DrawObject> graphicsList;
        List<DocumentDirtyObserver> observers;	/* List of observers (usually controls) */
        /// <summary>
        /// Static, so one paste offset is shared by every GraphicsList in the process.
        /// </summary>
        static int DrawCopyCount = 0;
        private bool dirty;	/* True if the list has been modified since a save */
        const string entryCount = "Count";	/* Keys for the serialization dictionary */
        const string entryType = "Type";
        const string entryName = "ObjectList";
        const string DrawObjectNode = "DrawObject";
        const string OrderEntry = "zOrder";
        /// <summary>
        /// Shared templates handed to the drawing helper for every barcode, QR code and text shape
        /// in Draw1 and DrawI.
        /// </summary>
        DrawGeneralBarcode Barcode = new DrawGeneralBarcode();
        DrawQRCode QRCode = new DrawQRCode();
        DrawWinText WinText = new DrawWinText();

        public GraphicsList()
        {
            graphicsList = new List<DrawObject>();
            observers = new List<DocumentDirtyObserver>();
            dirty = false;
        }

        /// <summary>
        /// Register a new observer for this document.
        /// </summary>
        /// <param name="obs">The obj.</param>
        public void AddObserver(DocumentDirtyObserver obs)
        {
            observers.Add(obs);
            // The new observer is told at once only if the document is already dirty.
            NotifyDirty();
        }

        /// <summary>
        /// Rebuilds from the TypeN entries. RFID shapes are dropped, and an entry that is missing
        /// or fails to load is skipped without error while the rest keep their order.
        /// </summary>
        public GraphicsList(SerializationInfo info, StreamingContext context)
        {
            graphicsList = new List<DrawObject>();
            observers = new List<DocumentDirtyObserver>();
            int itemCount = info.GetInt32(entryCount);
            string typeName;
            DrawObject obj;
            for (int i = 0; i < itemCount; i++)
            {
                try
                {
                    typeName = info.GetString(
                        string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryType, i));
                    // Type names are looked up in this assembly only; an unknown name yields null,
                    // and the exception that follows is swallowed below.
                    obj = (DrawObject)Assembly.GetExecutingAssembly().
                        CreateInstance(typeName);
                    if (obj.KeyName != "RFID")
                    {
                        obj.LoadFromStream(info, i);
                        graphicsList.Add(obj);
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Unlike the deserializing constructor, this keeps RFID shapes and lets any failure
        /// propagate. Observers registered before the call are discarded.
        /// </summary>
        public void LoadFromStream(SerializationInfo info)
        {
            graphicsList = new List<DrawObject>();
            observers = new List<DocumentDirtyObserver>();
            int itemCount = info.GetInt32(entryCount);
            string typeName;
            DrawObject obj;
            for (int i = 0; i < itemCount; i++)
            {
                typeName = info.GetString(
                    string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryType, i));
                obj = (DrawObject)Assembly.GetExecutingAssembly().
                    CreateInstance(typeName);
                obj.LoadFromStream(info, i);
                graphicsList.Add(obj);
            }
        }

        public virtual void SaveToStream(SerializationInfo info)
        {
            info.AddValue(entryCount, graphicsList.Count);
            int i = 0;
            foreach (DrawObject obj in graphicsList)
            {
                info.AddValue(
                    string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryType, i),
                    obj.GetType().FullName);
                obj.SaveToStream(info, i);
                i++;
            }
        }

        /// <summary>
        /// Returns the object data to serialize.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(
             SerializationInfo info,
             StreamingContext context)
        {
            // Restarts the paste offset, so the next object AddList pastes is shifted by 20,20.
            DrawCopyCount = 1;
            info.AddValue(entryCount, graphicsList.Count);
            int i = 0;
            foreach (DrawObject obj in graphicsList)
            {
                // i advances only for shapes that are written, so skipping RFID shapes leaves no
                // gap in the Type0, Type1 ... numbering.
                if (obj.KeyName != "RFID")
                {
                    info.AddValue(
                        string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryType, i),
                        obj.GetType().FullName);
                    obj.SaveToStream(info, i);
                    i++;
                }
            }
        }

        /// <summary>
        /// Saves to XML.
        /// </summary>
        /// <param name="root">The root.</param>
        public void SaveToXML(XmlElement root, Size areaSize)
        {
            XmlDocument doc = root.OwnerDocument;

            //创建元素
            XmlElement element = doc.CreateElement(entryName);
            //创建属性
            XmlAttribute attribute = doc.CreateAttribute(entryCount);
            attribute.Value = Count.ToString();
            element.Attributes.Append(attribute);//给指定的元素添加属性
            int i = 0;

            foreach (DrawObject obj in graphicsList)
            {
                XmlElement childNode = doc.CreateElement(DrawObjectNode);

                // zOrder records the list position, but LoadFromXML never reads it; load order is
                // document order.
                XmlElement orderNode = doc.CreateElement(OrderEntry);
                orderNode.InnerText = i.ToString();
                childNode.AppendChild(orderNode);

                XmlElement typeNode = doc.CreateElement(entryType);
                // Stores the class name without its first four characters, e.g. DrawQRCode becomes
                // QRCode. LoadFromXML adds "DrawToolLib.Draw" back, so every shape class must keep
                // that prefix.
                typeNode.InnerText = obj.GetType().Name.Substring(4, obj.GetType().Name.Length - 4);
                childNode.AppendChild(typeNode);

                // Each shape receives the area size before it writes itself.
                obj.AreaSize = areaSize;
                obj.SaveToXML(childNode);
                element.AppendChild(childNode);
                i++;
            }
            //添加到指定节点
            root.AppendChild(element);
        }

        /// <summary>
        ///读取Xml格式文件.
        /// </summary>
        /// <param name="root"></param>
        public void LoadFromXML(XmlElement root)
        {
            graphicsList = new List<DrawObject>();
            observers = new List<DocumentDirtyObserver>();
            // Precondition: root must hold an ObjectList child, otherwise rootNode is null and the
            // next line throws.
            XmlNode rootNode = root.SelectSingleNode(string.Format("./{0}", entryName));
            XmlNodeList itemNodeList = null;
            itemNodeList = rootNode.SelectNodes(string.Format("./{0}", DrawObjectNode));
            string typeName;
            DrawObject obj;
            foreach (XmlNode node in itemNodeList)
            {
                try
                {
                    XmlNode typeNode = node.SelectSingleNode(string.Format("./{0}", entryType));
                    typeName = typeNode.InnerText;
                    // A stored type of Barcode loads as DrawGeneralBarcode.
                    if (typeName == "Barcode") typeName = "GeneralBarcode";
                    obj = (DrawObject)Assembly.GetExecutingAssembly().CreateInstance("DrawToolLib.Draw" + typeName);
                    obj.LoadFromXML(node);
                    graphicsList.Add(obj);
                }
                catch (Exception)
                {
                    // A node that fails to load shows a message and is skipped; loading goes on
                    // with the next node.
                    MessageBox.Show(MultiLingual.PublicLanguage._NullData);
                }
            }
        }

        /// <summary>
        /// Notifies all registered observers that this document has changed.
        /// </summary>
        protected void NotifyDirty()
        {
            // Observers hear nothing while the flag is clear.
            if (dirty)
            {
                foreach (DocumentDirtyObserver obs in observers)
                {
                    obs.IsDirty(this);
                }
            }
        }

        /// <summary>
        /// Paint the list of objects to the graphics surface
        /// Paint them such that they appear as on a LIFO stack (in terms of layering)
        /// </summary>
        /// <param name="g">Graphics object to paint to</param>
        public void Draw(Graphics g)
        {
            int maxcount = graphicsList.Count;

            // Painting from the end draws index 0 last, on top, which matches Add inserting new
            // shapes at 0. Handles are drawn with each shape, so a shape painted later can cover
            // them.
            for (int i = (maxcount - 1); i >= 0; i--)
            {
                DrawObject obj = graphicsList[i];
                obj.Draw(g);
                if (obj.Selected)  /* If the object has been selected, draw it with */
                {   /* tracking handles */
                    obj.DrawTracker(g);
                }
            }
        }

        /// <summary>
        /// 绘制，用cards打印时调用
        /// </summary>
        /// <param name="g"></param>
        public void CardsDraw(Graphics g)
        {
            int maxcount = graphicsList.Count;

            // Same back-to-front order as Draw, without selection handles.
            for (int i = (maxcount - 1); i >= 0; i--)
            {
                DrawObject obj = graphicsList[i];
                obj.Draw(g);
            }
        }

        /// <summary>
        /// 绘制数据参考数据源ALLData
        /// 在一页上绘制多页数据
        /// int PreviewPageNumber 预览界面上的页数
        /// Point point 印刷偏移量
        /// </summary>
        /// <param name="g"></param>
        /// <param name="count"></param>
        /// <param name="dicprt"></param>
        /// <param name="PreviewPageNumber"></param>
        public void Draw1(Graphics g, int count, Dictionary<int, Dictionary<string, object>> dicprt, int PreviewPageNumber, List<Hepler.AllData> allDatas, Point point)
        {
            int maxcount = graphicsList.Count;
            for (int i = (maxcount - 1); i >= 0; i--)
            {
                DrawObject obj = graphicsList[i];
                int Id = obj.ID;
                // Data-bound kinds take this page's value from allDatas. When the helper returns
                // false, the shape draws itself unchanged. Images and every other kind are drawn
                // with the print offset.
                switch (obj.KeyName)
                {
                    case "BarCode":
                        string barcodeData = Getdata(allDatas, Id, PreviewPageNumber);
                        if (!Hepler.TallenixHelper.DrawBarCode(dicprt, Barcode, g, barcodeData, obj.ID.ToString(), point)) obj.Draw(g);
                        break;
                    case "QRCode":
                        string qrCodeData = Getdata(allDatas, Id, PreviewPageNumber);
                        if (!Hepler.TallenixHelper.DrawQRCode(dicprt, QRCode, g, qrCodeData, obj.ID.ToString(), point)) obj.Draw(g);
                        break;
                    case "WinText":
                        string textData = Getdata(allDatas, Id, PreviewPageNumber);
                        if (!Hepler.TallenixHelper.DrawWinTexte(dicprt, WinText, g, textData, obj.ID.ToString(), point)) obj.Draw(g);
                        break;
                    case "TimeText":
                        string timeData = Getdata(allDatas, Id, PreviewPageNumber);
                        if (!Hepler.TallenixHelper.DrawTimeTexte(dicprt, g, timeData, obj.ID.ToString(), point)) obj.Draw(g);
                        break;
                    case "Image":
                        obj.NorviTraDraw(g, point);
                        break;
                    default:
                        obj.NorviTraDraw(g, point);
                        break;
                }
            }
        }

        /// <summary>
        /// Draw1 for the records of a data file (DBdata.dicxml): record PreviewPageNumber (1-based)
        /// is this page, and a column named by an element's ID holds that element's data.
        /// </summary>
        public void Draw1(Graphics g, int count, Dictionary<int, Dictionary<string, object>> dicprt, int PreviewPageNumber, Dictionary<int, Dictionary<string, string>> records, Point point)
        {
            List<Hepler.AllData> allDatas = new List<Hepler.AllData>();
            if (records.ContainsKey(PreviewPageNumber))
            {
                foreach (KeyValuePair<string, string> column in records[PreviewPageNumber])
                {
                    int id;
                    if (int.TryParse(column.Key, out id))
                        allDatas.Add(new Hepler.AllData { Id = id, Datalist = new List<List<string>> { new List<string> { column.Value } } });
                }
            }
            Draw1(g, count, dicprt, PreviewPageNumber, allDatas, point);
        }

        /// <summary>
        /// 获取需要绘制的数据
        /// ID相同的数据，根据页数来获取对应的数据
        /// 例：在预览界面或json中，每个属性可以添加多条数据，打印第几页就获取第几条数据
        /// </summary>
        /// <param name="allDatas"></param>
        /// <param name="id"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private string Getdata(List<Hepler.AllData> allDatas, int id, int num)
        {
            // Joins every data column of the first AllData with this ID. A column with several
            // values gives the one for 1-based page num, and a single value repeats on every page.
            // E.g. columns ["A"] and ["1","2","3"] on page 2 give "A2". No match gives null, so
            // the element keeps its own data.
            string data = null;
            foreach (var all in allDatas)
            {
                if (all.Id == id)
                {
                    for (int j = 0; j < all.Datalist.Count; j++)
                    {
                        // num must lie between 1 and the column length for multi-valued columns,
                        // otherwise the index throws.
                        data += all.Datalist[j].Count > 1 ? all.Datalist[j][num - 1] : all.Datalist[j][0];
                    }
                    break;
                }
            }
            return data;
        }

        public void DrawI(Graphics g, int count, Dictionary<int, Dictionary<string, object>> dicprt, int PreviewPageNumber, List<Hepler.AllData> allDatas, Point point)
        {
            int maxcount = graphicsList.Count;
            for (int i = (maxcount - 1); i >= 0; i--)
            {
                DrawObject obj = graphicsList[i];
                int Id = obj.ID;
                // Only barcode, QR code and text shapes are drawn here; every other kind is
                // skipped.
                switch (obj.KeyName)
                {
                    case "BarCode":
                        string barcodeData = Getdata(allDatas, Id, PreviewPageNumber);
                        if (!Hepler.TallenixHelper.DrawBarCode(dicprt, Barcode, g, barcodeData, obj.ID.ToString(), point)) { obj.Draw(g); }
                        break;
                    case "QRCode":
                        string qrCodeData = Getdata(allDatas, Id, PreviewPageNumber);
                        if (!Hepler.TallenixHelper.DrawQRCode(dicprt, QRCode, g, qrCodeData, obj.ID.ToString(), point)) { obj.Draw(g); }
                        break;
                    case "WinText":
                        string textData = Getdata(allDatas, Id, PreviewPageNumber);
                        if (!Hepler.TallenixHelper.DrawWinTexte(dicprt, WinText, g, textData, obj.ID.ToString(), point)) { obj.Draw(g); }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 用cards切图绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="count"></param>
        /// <param name="dicprt"></param>
        /// <param name="PreviewPageNumber"></param>
        public void DrawII(Graphics g, int count, Dictionary<int, Dictionary<string, string>> dicprt, int PreviewPageNumber, Dictionary<int, Dictionary<string, string>> dic, Point point)
        {
            int maxcount = graphicsList.Count;
            for (int i = (maxcount - 1); i >= 0; i--)
            {
                DrawObject obj = graphicsList[i];
                int Id = obj.ID;
                // The reverse of DrawI: barcode, QR code and text are skipped, and the rest are
                // drawn with the offset. dicprt and dic are not read.
                switch (obj.KeyName)
                {
                    case "BarCode":
                        break;
                    case "QRCode":
                        break;
                    case "WinText":
                        break;
                    case "Image":
                        obj.NorviTraDraw(g, point);
                        break;
                    default:
                        obj.NorviTraDraw(g, point);
                        break;
                }
            }
        }

        /// <summary>
        /// Debugging function
        /// Write current contents of list to Trace listener
        /// </summary>
        public void Dump()
        {
            Trace.WriteLine("");
            foreach (var draw in graphicsList)
            {
                draw.Dump();
            }
        }

        public bool Clear()
        {
            // Reports whether anything was removed; Dirty is left unchanged.
            bool bRet = graphicsList.Count > 0 ? true : false;
            graphicsList.Clear();
            return bRet;
        }

        /// <summary>
        /// Get or set the document dirty flag. Setting the document dirty will
        /// notify the registered observers. Reseting it to false however
        /// will not.
        /// </summary>
        /// <value></value>
        public bool Dirty
        {
            get
            {
                return dirty;
            }
            set
            {
                dirty = value;
                if (dirty)
                {
                    NotifyDirty();
                }
            }
        }

        /// <summary>
        /// Get the no of objects in the list
        /// </summary>
        /// <value></value>
        public int Count
        {
            get
            {
                return graphicsList.Count;
            }
        }

        /// <summary>
        /// Get the specified object
        /// </summary>
        /// <value></value>
        public DrawObject this[int index]
        {
            get
            {
                // An out-of-range index gives null rather than throwing.
                if (index < 0 || index >= graphicsList.Count)
                    return null;
                return graphicsList[index];
            }
        }

        public Size GetSize()
        {
            // The bounds always include the origin, so shapes at positive coordinates are measured
            // from 0,0, and then a 50-unit margin is added. E.g. one box at (10,10) sized 100x40
            // gives 110x50, returned as 160x100. An empty list gives 50x50.
            Size size = new Size(0, 0);
            Point starting = new Point(0, 0);
            Point ending = new Point(0, 0);
            foreach (var p in graphicsList)
            {
                Rectangle r = p.GetBoundingBox();
                starting.X = (r.X < starting.X) ? r.X : starting.X;
                starting.Y = (r.Y < starting.Y) ? r.Y : starting.Y;
                ending.X = ((r.X + r.Width) > ending.X) ? (r.X + r.Width) : ending.X;
                ending.Y = ((r.Y + r.Height) > ending.Y) ? (r.Y + r.Height) : ending.Y;
            }
            size.Width = Math.Max(size.Width, ending.X - starting.X);
            size.Height = Math.Max(size.Height, ending.Y - starting.Y);
            size.Width += 50;
            size.Height += 50;
            return size;
        }

        /// <summary>
        /// Get the number of objects that are currently selected
        /// </summary>
        /// <value>The n selected.</value>
        public int SelectionCount
        {
            get
            {
                // Walks the whole list on every read.
                int count = 0;
                foreach (var o in Selection)
                {
                    count += 1;
                }
                return count;
            }
        }

        public bool InSelected(DrawObject obj)
        {
            bool bRet = false;
            foreach (var o in Selection)
            {
                // Matched by ID, not by reference, so a copy with the same ID counts as selected.
                if (obj.ID == o.ID)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Get the first selected object or, if no objects are selected, null
        /// </summary>
        /// <returns>See summary.</returns>
        public DrawObject GetFirstSelected()
        {
            DrawObject first = null;
            // Also returns null when objects are selected but none carries the first-selected
            // mark.
            if (SelectionCount == 0) return first;
            foreach (var o in Selection)
            {
                if (o.FirstSelected == true)
                {
                    first = o;
                    break;
                }
            }
            return first;
        }

        /// <summary>
        /// Provide an enumeration interface to walk through the
        /// currently selected objects.
        /// </summary>
        /// <value>IEnumerable object to walk through selected objects</value>
        public IEnumerable<DrawObject> Selection
        {
            get
            {
                foreach (DrawObject obj in graphicsList)
                {
                    if (obj.Selected)
                    {
                        yield return obj;
                    }
                }
            }
        }


        /// <summary>
        /// 返回所有选择图形的副本列表
        /// </summary>
        public GraphicsList SelectionList
        {
            get
            {
                // The copies pass through Add, so they are renamed by count within the new list
                // and RFID copies are moved. Their order is reversed, since each goes in at index
                // 0.
                GraphicsList newList = new GraphicsList();
                foreach (var o in graphicsList)
                {
                    if (o.Selected)
                    {
                        newList.Add(o.Clone());
                    }
                }
                return newList;
            }
        }

        /// <summary>
        /// 返回该图纸列表
        /// </summary>
        /// <returns></returns>
        public List<DrawObject> ToList()
        {
            // This is the live inner list: changes made through it bypass Dirty and the observers.
            return this.graphicsList;
        }

        /// <summary>
        /// Add an object to the list
        /// </summary>
        /// <param name="obj">Object to add</param>
        public void Add(DrawObject obj)
        {
            //要素ネームセット
            obj.Name = obj.KeyName + (CountObject(obj.KeyName) + 1);
            // The name is the key name plus one more than the highest existing number, e.g.
            // QRCode1 and QRCode3 give QRCode4. An RFID shape gets 28 times its count, itself
            // included, e.g. 84 for the third.
            if (obj.KeyName == "RFID")
            {
                int num = 1;
                foreach (var other in graphicsList)
                {
                    if (other.KeyName == "RFID") num++;
                }
                obj.Move(obj.GetBoundingBox().X , 28 * num);
            }

            // Index 0 is the top of the painting order.
            graphicsList.Insert(0, obj);
            Dirty = true;
        }

        /// <summary>
        /// AddList Function,返回bool值，Added or not added
        /// </summary>
        /// <param name="_list"></param>
        /// <returns></returns>
        public Boolean AddList(List<DrawObject> _list)
        {
            foreach (DrawObject obj in _list)
            {
                //要素ネームセット
                //突然なぜかIDが変わり全部コピーできないことによって、
                //コピーの時ハッシュコードを一回再取得する
                obj.ID = obj.GetHashCode();

                // The ID was just refreshed from GetHashCode, so pasted copies do not keep their
                // source IDs.
                obj.Name = obj.KeyName + (CountObject(obj.KeyName) + 1);
                // Every object of one paste shifts alike, 20 units further than the last paste, e.g.
                // 20, 40, 60 after GetObjectData resets the counter to 1. Only GetObjectData resets it.
                obj.Move(20 * DrawCopyCount, 20 * DrawCopyCount);
                // Each object goes in at index 0, so the last one in _list ends up on top.
                graphicsList.Insert(0, obj);
            }
            DrawCopyCount++;
            // Marked dirty even when _list is empty.
            Dirty = true;
            if (_list.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 計算用
        /// </summary>
        private Int32 CountObject(String _keyname)
        {
            Int32 highest = 0;
            foreach (DrawObject obj in graphicsList)
            {
                if (obj.KeyName.Equals(_keyname))
                {
                    // Every name with this key must be the key name followed by digits only;
                    // anything else makes Int32.Parse throw, which stops Add. Replace removes
                    // every occurrence of the key name.
                    Int32 n = Int32.Parse(obj.Name.Replace(obj.KeyName, ""));
                    if (n > highest) highest = n;
                }
            }
            return highest;
        }

        /// <summary>
        /// Insert an item at the specified z-order position
        /// (0=bottom of the list)
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="obj">Obj to insert</param>
        public void Insert(int index, DrawObject obj)
        {
            // Only existing positions are accepted, so this cannot append, and other indexes are
            // ignored silently. Dirty is not set.
            if (index >= 0 && index < graphicsList.Count)
            {
                graphicsList.Insert(index, obj);
            }
        }

        /// <summary>
        /// Replace an item at the specified z-order position
        /// (0=bottom of the list)
        /// </summary>
        /// <param name="index">The insert position</param>
        /// <param name="obj">Obj to replace</param>
        public void Replace(int index, DrawObject obj)
        {
            // Same range rule as Insert; out-of-range calls do nothing.
            if (index >= 0 && index < graphicsList.Count)
            {
                graphicsList.RemoveAt(index);
                graphicsList.Insert(index, obj);
            }
        }

        /// <summary>
        /// Deletes the object at the given index.
        /// </summary>
        /// <param name="index">Index.</param>
        public void RemoveAt(int index)
        {
            // Throws for an out-of-range index. Dirty is not set.
            graphicsList.RemoveAt(index);
        }

        /// <summary>
        /// Deletes the last added object (used when cancelling initial object place)
        /// </summary>
        public void DeleteLastAddedObject()
        {
            if (graphicsList.Count > 0)
            {
                // The newest shape sits at index 0, so this removes the last one added.
                graphicsList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Deletes the last added object List (used when cancelling initial objects place)
        /// </summary>
        public void DeleteLastAddedObjectList(int _n)
        {
            Int32 n = _n;
            // Removes at most _n shapes; passes on an empty list do nothing.
            while (n > 0)
            {
                if (graphicsList.Count > 0)
                {
                    graphicsList.RemoveAt(0);
                }
                n--;
            }
        }

        /// <summary>
        /// Select all items intersecting with the rectangle
        /// </summary>
        /// <param name="rectangle">The rectangle.</param>
        public void SelectInRectangle(Rectangle rectangle)
        {
            UnselectAll();
            int n = 0;
            foreach (var p in graphicsList)
            {
                if (p.IntersectsWith(rectangle))
                {
                    // The first hit in list order, the topmost shape, carries the first-selected
                    // mark.
                    if (n == 0)
                        p.SetFirstSelected(true);
                    else
                    {
                        p.SetSelected(true);
                    }
                    n++;
                }
            }
        }

        /// <summary>
        /// Return all items to the unselected state
        /// </summary>
        public void UnselectAll()
        {
            foreach (DrawObject obj in graphicsList)
            {
                obj.UnSelected();
            }
        }

        /// <summary>
        /// Select all of the items in the list
        /// </summary>
        public void SelectAll()
        {
            UnselectAll();
            int n = 0;
            if (graphicsList.Count == 0) return;
            //设为第一选择，这样，Ctrl+A后选中所有内容后，才可以复制对象。
            foreach (var p in graphicsList)
            {
                if (n == 0)
                    p.SetFirstSelected(true);
                else
                {
                    p.SetSelected(true);
                }
                n++;
            }
        }

        /// <summary>
        /// Delete the selected items from the list
        /// </summary>
        /// <returns>boolean true if anything was deleted</returns>
        public bool DeleteSelection()
        {
            bool itemRemoved = false;
            int n = graphicsList.Count;
            // Walking backwards keeps the indexes still to be visited valid after each removal.
            for (int i = (n - 1); i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    graphicsList.RemoveAt(i);
                    itemRemoved = true;
                }
            }
            return itemRemoved;
        }

        /// <summary>
        /// Reset RFID Rectangle
        /// </summary>
        /// <param name="zoom"></param>
        public void RefreshRFIDControl(float zoom)
        {
            // Names must be RFID plus a unique number; a repeated number makes Dictionary.Add
            // throw.
            Dictionary<int, DrawObject> RFIDList = new Dictionary<int, DrawObject>();
            int maxRFIDcount = 0;//最大数
            foreach (var obj in graphicsList)
            {
                if (obj.KeyName == "RFID")
                {
                    int num = int.Parse(obj.Name.Replace("RFID", ""));
                    maxRFIDcount = (num > maxRFIDcount) ? num : maxRFIDcount;
                    RFIDList.Add(num, obj);
                }
            }
            int x = 0;
            // Places RFID markers in number order in one row just above the origin, with no gaps
            // for missing numbers. The side is 40/zoom, e.g. zoom 2 gives 20-unit squares at x 0,
            // 20, 40 with y -20.
            for (int i = 1; i <= maxRFIDcount; i++)
            {
                foreach (var kv in RFIDList)
                {
                    if (kv.Key == i)
                    {
                        DrawRFID obj = (DrawRFID)kv.Value;
                        int side = (int)(40f / zoom);
                        obj.Rectangle = new Rectangle(x * side, -side, side, side);
                        x++;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Move the selected items to the front of the list
        /// </summary>
        /// <returns>boolean true if anything was moved</returns>
        public bool MoveSelectionToFront()
        {
            int n, i;
            List<DrawObject> selectedItems = new List<DrawObject>();
            n = graphicsList.Count;
            for (i = (n - 1); i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    selectedItems.Add(graphicsList[i]);
                    graphicsList.RemoveAt(i);
                }
            }
            n = selectedItems.Count;
            // Shapes were collected back to front, and each is inserted at 0, so the selection
            // keeps its relative order at the top, e.g. a,B,c,D becomes B,D,a,c.
            for (i = 0; i < n; i++)
            {
                graphicsList.Insert(0, selectedItems[i]);
            }
            return (n > 0);
        }

        /// <summary>
        /// Move selected items to the back of the list
        /// </summary>
        /// <returns>boolean true if anything was moved</returns>
        public bool MoveSelectionToBack()
        {
            int n, i;
            List<DrawObject> selectedItems = new List<DrawObject>();
            n = graphicsList.Count;

            for (i = (n - 1); i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    selectedItems.Add(graphicsList[i]);
                    graphicsList.RemoveAt(i);
                }
            }
            n = selectedItems.Count;

            // Appending from the end of the back-to-front list keeps relative order, e.g. a,B,c,D
            // becomes a,c,B,D.
            for (i = (n - 1); i >= 0; i--)
            {
                graphicsList.Add(selectedItems[i]);
            }
            return (n > 0);
        }

        /// <summary>
        /// Toggle the lock state of the selected items
        /// </summary>
        /// <returns></returns>
        public bool Locking()
        {
            int n = graphicsList.Count;
            for (int i = (n - 1); i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    // Each shape flips on its own, so a mix of locked and unlocked shapes stays
                    // mixed, inverted.
                    graphicsList[i].Lock = !graphicsList[i].Lock;
                }
            }
            return true;
        }

        /// <summary>
        /// Lock
        /// </summary>
        /// <returns></returns>
        public bool LockState()
        {
            int n = graphicsList.Count;
            // Reports the lock state of the selected shape nearest the end of the list.
            for (int i = (n - 1); i >= 0; i--)
            {
                if (graphicsList[i].Selected)
                {
                    return graphicsList[i].Lock;
                }
            }
            return false;
        }

        /// <summary>
        /// Move selected items one level up or down in the list
        /// </summary>
        /// <param name="direction">1 = Up, 0=Down</param>
        /// <returns></returns>
        public bool MoveSelection(int direction)
        {
            int n;
            List<DrawObject> selectedItems = new List<DrawObject>();
            n = graphicsList.Count;
            DrawObject temp = null;
            // Only the first selected shape in list order moves, and the break stops after it. Up
            // means toward index 0, the top of the painting order.
            for (int i = 0; i < n; i++)
            {
                if (graphicsList[i].Selected)
                {
                    if (direction == 1)
                    {
                        if (i > 0)
                        {
                            temp = graphicsList[i - 1];
                            graphicsList[i - 1] = graphicsList[i];
                            graphicsList[i] = temp;
                        }
                    }
                    else
                    {
                        if (i < (n - 1))
                        {
                            temp = graphicsList[i + 1];
                            graphicsList[i + 1] = graphicsList[i];
                            graphicsList[i] = temp;
                        }
                    }
                    break;
                }
            }
            // True for any non-empty list, whether or not a shape moved.
            return (n > 0);
        }

        /// <summary>
        /// Move object z index to newposition
        /// </summary>
        /// <param name="index"></param>
        /// <param name="newposition"></param>
        /// <returns></returns>
        public bool MoveObject(int index, int newposition)
        {
            if (index == newposition) return false;
            DrawObject moved = graphicsList[index];
            // index must be a valid position. newposition may equal Count to move the shape to the
            // end.
            if (index < newposition)
            {
                if (newposition == graphicsList.Count)
                {
                    this.graphicsList.RemoveAt(index);
                    this.graphicsList.Add(moved);
                }
                else
                {
                    // Inserting before removing means the shape lands just before the one
                    // originally at newposition, e.g. moving index 0 to 2 in a,b,c,d gives
                    // b,a,c,d. A move toward the front lands exactly at newposition.
                    this.graphicsList.Insert((newposition), moved);
                    this.graphicsList.RemoveAt(index);
                }
            }
            else
            {
                this.graphicsList.RemoveAt(index);
                this.graphicsList.Insert((newposition), moved);
            }
            return true;
        }

        /// <summary>
        /// Move all of the selected items the specified number
        /// of pixels in the X and Y direction.
        /// This is used to drag items around.
        /// </summary>
        /// <param name="deltaX">X increment (pixels per scanline)</param>
        /// <param name="deltaY">Y increment</param>
        public void Move(int deltaX, int deltaY)
        {
            foreach (var o in Selection)
            {
                // Locked shapes stay put while the rest of the selection moves.
                if (!o.Lock) o.Move(deltaX, deltaY);
            }
        }

        /// <summary>
        /// Build a GraphicsProperties structure containing information about
        /// objects in their current state
        /// </summary>
        /// <returns>GraphicsProperties structure containing properties</returns>
        public GraphicsProperties GetProperties()
        {
            GraphicsProperties properties = new GraphicsProperties();

            // Color and PenWidth are filled in only when every selected shape agrees; otherwise
            // they keep their zero defaults.
            if (SelectionCount < 1)
                return properties;

            bool first = true;
            int color = 0;
            int width = 1;
            bool same_colors = true, same_width = true;

            foreach (DrawObject o in Selection)
            {
                if (first)
                {
                    color = o.Color.ToArgb();
                    width = o.PenWidth;
                    first = false;
                }
                else
                {
                    if (o.Color.ToArgb() != color)
                        same_colors = false;
                    if (o.PenWidth != width)
                        same_width = false;
                }
            }

            if (same_colors)
            {
                properties.Color = Color.FromArgb(color);
            }

            if (same_width)
            {
                properties.PenWidth = width;
            }

            return properties;
        }

        /// <summary>
        /// 设置外观属性
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="objValue"></param>
        /// <returns></returns>
        public bool ApplyProperties(string strKey, object objValue)
        {
            bool applied = false;

            foreach (DrawObject obj in graphicsList)
            {
                if (obj.Selected)
                {
                    Type myType = obj.GetType();

                    // strKey must name a public property of every selected shape's type, and
                    // objValue must suit that property. Otherwise GetProperty gives null or
                    // SetValue throws, and shapes already changed stay changed.
                    PropertyInfo myPropInfo = myType.GetProperty(strKey);

                    myPropInfo.SetValue(obj, objValue, null);

                    obj.ApplyProperties();
                    applied = true;
                }
            }
            return applied;
        }

        private bool ApplyProperties(GraphicsProperties properties)
        {
            bool applied = false;

            return applied;
        }

    }
}

/*
 * Represents an RFID encoding block on the label, drawn as a fixed icon. Draw shows Images while
 * the block is selected and Imagen otherwise, or a plain outline until the icons are set;
 * LoadFromXML sets them from resources. The data fields and the ComRFID settings are copied by
 * Clone and written by both save methods; ComRFID writes and reads its own XML elements. Move,
 * MoveHandleTo and DrawTracker are empty overrides, so the block cannot be dragged or resized and
 * shows no handles.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using DrawToolLib.Componet;

namespace DrawToolLib
{
    public class DrawRFID : DrawRectangle
    {
        /// <summary>
        /// These entry names are the keys used in both the binary stream and the XML node;
        /// entryRFID also serves as the object's KeyName.
        /// </summary>
        protected const string entryType = "Type";
        protected const string entryData = "Data";
        protected const string entryDataPosition = "DataPosition";
        protected const string entryDataType = "DataType";
        protected const string entryRetry = "Retry";
        protected const string entryRFID = "RFID";
        protected const string entryImagen = "Imagen";
        protected const string entryImages = "Images";
        /// <summary>
        /// Draw checks only imagen for null but paints images while selected, so the two icons are
        /// meant to be set together, as LoadFromXML does.
        /// </summary>
        private Bitmap imagen;
        public Bitmap Imagen
        {
            get { return imagen; }
            set { imagen = value; }
        }
        private Bitmap images;

        public Bitmap Images
        {
            get { return images; }
            set { images = value; }
        }
        /// <summary>
        /// The integer fields are written as numbers and read back with int.Parse, so a missing or
        /// non-numeric element makes LoadFromXML throw.
        /// </summary>
        public int DataSourceType
        {
            get; set;
        }

        public string Data
        {
            get; set;
        }
        public int DataPosition
        {
            get; set;
        }
        public int DataType
        {
            get; set;
        }
        public int Retry
        {
            get; set;
        }
        public DrawRFID() : this(0, 0, 1, 1) { }

        /// <summary>
        /// Encoding settings; Clone gives the copy its own ComRFID with the same values.
        /// </summary>
        public DrawToolLib.Componet.ComRFID RFID = new ComRFID();

        public DrawRFID(int x, int y, int width, int height)
            : base()
        {
            // set rectangle
            Rectangle = new Rectangle(x, y, width, height);
            KeyName = entryRFID;
            Initialize();
        }

        //对象克隆
        public override DrawObject Clone()
        {
            // The numeric and text fields are copied as values; the ComRFID settings are copied
            // through RFID.Clone.
            DrawRFID clone = new DrawRFID();
            clone.DataSourceType = this.DataSourceType;
            clone.Data = this.Data;
            clone.DataPosition = this.DataPosition;
            clone.DataType = this.DataType;
            clone.Retry = this.Retry;
            clone.RFID = RFID.Clone();
            FillDrawObjectFields(clone);
            return clone;
        }

        ///<summary>
        /// 图片处理
        ///</summary>
        ///<param name="g">画笔</param>
        public override void Draw(Graphics g)
        {
            if (imagen == null)
            {
                using (Pen drawingPen = new Pen(Color, PenWidth))
                {
                    g.DrawRectangle(drawingPen, GetNormalizedRectangle(Rectangle));
                }
            }
            else
            {
                // Selection switches between the two icons, stretched over the normalized box.
                if (Selected)
                    g.DrawImage(images, GetNormalizedRectangle(Rectangle));
                else
                    g.DrawImage(imagen, GetNormalizedRectangle(Rectangle));
            }
        }

        //图像不能移动
        public override void Move(int deltaX, int deltaY)
        {

        }


        /// <summary>
        /// 自定义的序列化方法
        /// </summary>
        /// <param name="info"></param>
        public override void SaveToStream(SerializationInfo info, int orderNumber)
        {
            // Unlike the XML save, the binary save also stores both icons and the whole ComRFID
            // object, each under its entry name followed by orderNumber.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataSourceType, orderNumber), this.DataSourceType);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryData, orderNumber), this.Data);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataPosition, orderNumber), this.DataPosition);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataType, orderNumber), this.DataType);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryRetry, orderNumber), this.Retry);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryRFID, orderNumber), this.RFID);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryImagen, orderNumber), this.Imagen);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryImages, orderNumber), this.Images);
            base.SaveToStream(info, orderNumber);
        }

        public override void LoadFromStream(SerializationInfo info, int orderNumber)
        {
        }
        public override void SaveToXML(XmlElement node)
        {
            // The fields are written first; ComRFID then adds its own elements to the same node,
            // and the base class writes the shared fields last.
            XmlDocumentHelper.AddXmlElement(node, entryDataSourceType, DataSourceType);
            XmlDocumentHelper.AddXmlElement(node, entryData, Data);
            XmlDocumentHelper.AddXmlElement(node, entryDataPosition, DataPosition);
            XmlDocumentHelper.AddXmlElement(node, entryDataType, DataType);
            XmlDocumentHelper.AddXmlElement(node, entryRetry, Retry);
            RFID.SaveToXML(node);
            base.SaveToXML(node);
        }

        public override void LoadFromXML(XmlNode node)
        {
            DataSourceType = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryDataSourceType));
            Data = XmlDocumentHelper.ReadXmlElement(node, entryData);
            DataPosition = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryDataPosition));
            DataType = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryDataType));
            Retry = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryRetry));
            // Each load makes fresh Bitmap copies of the two resource icons, so every loaded block
            // has its own bitmaps.
            Imagen = new Bitmap(DrawResource.RFID_n);
            Images = new Bitmap(DrawResource.RFID_s);
            // ComRFID reads its settings from the same node that its SaveToXML wrote to.
            RFID.LoadFromXML(node);
            base.LoadFromXML(node);
        }

        #region [移动]

        public override void MoveHandleTo(Point point, int handleNumber)
        {
        }

        public override void DrawTracker(Graphics g)
        {
        }
        #endregion
    }
}

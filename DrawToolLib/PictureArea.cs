/*
 * Holds a label's drawing area: its size and offset, the label page setting, row and column counts
 * and spacing, and a printer name. Binary serialization writes and reads back only AreaSize, while
 * XML saving writes the size and then the PageSetting inside one PictureArea element. LoadFromXml
 * reads that size first, then ReadRotation scans .param files and may swap width and height and
 * set rotion, and only after that hands the possibly swapped size to PageSetting. SaveToXML checks
 * rotion so that a swapped size is written back in its unswapped form.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using PrinterManager.Model;
using System.IO;

namespace DrawToolLib
{
    [Serializable]
    public class PictureArea : ISerializable {
        /// <summary>
        /// entryName is the element that SaveToXML creates and LoadFromXml looks for; entrySize
        /// keys the size both in binary serialization and inside that element.
        /// </summary>
        private const string entryName = "PictureArea";
        private const string entryPage = "LabelPage";
        private const string entrySize = "AreaSize";
        private const string entryRows = "Rows";
        private const string entryColumns = "Columns";

        private const string entryRowSpacing = "RowSpacing";
        private const string entryColumnSpacing = "ColumnSpacing";
        private const string entryLeftMargin = "LeftMargin";
        private const string entryRightMargin = "RightMargin";
        private const string entryUpperMargin = "UpperMargin";
        private const string entryLowerMargin = "LowerMargin";
        private const string entryLabelWidth = "LabelWidth";
        private const string entryLabelHeight = "LabelHeight";
        private string printerName = "";
    

        public int StartX { get; set; }

        public int StartY { get; set; }

        public Size AreaSize { get; set; }
        /// <summary>
        /// Set by ReadRotation from a .param file and read by SaveToXML. Any value where rotion %
        /// 180 == 90 (90, 270, -90) counts as a quarter turn.
        /// </summary>
        public int rotion { get; set; }

        public int Height { get { return AreaSize.Height; } }

        public int Width { get { return AreaSize.Width; } }
        public string PrinterName {
            get { return printerName; }
            set { printerName = value; }
        }
        /// <summary>
        /// The area's rectangle on the page, offset by StartX/StartY, while RelativeRectange has
        /// the same size at the origin.
        /// </summary>
        public Rectangle AreaRectange {
            get { return new Rectangle(new Point(StartX, StartY), AreaSize); }
        }
        public Rectangle RelativeRectange {
            get { return new Rectangle(new Point(0, 0), AreaSize); }
        }
        public LabelShape PageShape {
            get {
                // With no page setting or an empty Shape the area is a plain rectangle. Otherwise
                // the Shape text must be a LabelShape member name, or Enum.Parse throws.
                if (this.PageSetting == null || PageSetting.Shape.Length == 0) return LabelShape.Rectangle;
                else return (LabelShape)Enum.Parse(typeof(LabelShape), this.PageSetting.Shape);
            }
        }
        /// <summary>
        /// 标签纸纸张设置
        /// </summary>
        public LabelPage PageSetting { get; set; }
        /// <summary>
        /// 左右两边边距
        /// </summary>
        public double LeftRightStart { get; set; }
        /// <summary>
        /// 上下边距
        /// </summary>
        public double UpBottomStart { get; set; }
        /// <summary>
        /// 水平数量
        /// </summary>
        public int HorzNum { get; set; }
        /// <summary>
        /// 垂直个数
        /// </summary>
        public int VertNum { get; set; }
        /// <summary>
        /// 左右间距
        /// </summary>
        public double HorzDis { get; set; }
        /// <summary>
        /// 上下间距
        /// </summary>
        public double VertDis { get; set; }


        /// <summary>
        /// Leaves PageSetting unset, so PageShape reports Rectangle; it starts with one label
        /// across and one down.
        /// </summary>
        public PictureArea() {
            AreaSize = new Size(0, 0);
            HorzNum = VertNum = 1;
        }

        /// <summary>
        /// Builds the page setting from the same size. HorzNum and VertNum are left at 0 here.
        /// </summary>
        public PictureArea(Size size) {
            AreaSize = size;
            this.PageSetting = new LabelPage(size);
        }
        /// <summary>
        /// 当前序列化函数
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Delegates to SaveToStream, so AreaSize is the only value placed in the serialization
            // stream.
            SaveToStream(info);
        }


        #region Binary Serialize

        public void LoadFromStream(SerializationInfo info) {
            // Counterpart of SaveToStream: it restores only the size, under the same entrySize
            // key.
            AreaSize = (System.Drawing.Size)info.GetValue(entrySize, typeof(System.Drawing.Size));
        }

        /// <summary>
        /// 序列化数据
        /// </summary>
        public void SaveToStream(SerializationInfo info) {
            info.AddValue(entrySize, AreaSize);
        }
        #endregion
        #region Save to Xml File
        public void SaveToXML(XmlElement root) {
            XmlElement node = root.OwnerDocument.CreateElement(entryName);
            // Undoes the width/height swap that ReadRotation applies on load. For example, a
            // 400x300 area with rotion 90 is saved as 300x400; 180 or 0 saves it as is.
            if (rotion % 180 == 90)
            {
                Size size=new Size();
                size.Height = this.AreaSize.Width;
                size.Width = this.AreaSize.Height;
                XmlDocumentHelper.AddSize2Xml(node, entrySize, size);
            }
            else
            {
                XmlDocumentHelper.AddSize2Xml(node, entrySize, this.AreaSize);
            }
            // The page setting is written inside the same PictureArea element, after the size.
            this.PageSetting.SaveToXML(node);
            root.AppendChild(node);
        }
        #endregion

        #region Load from Xml File
        public void LoadFromXml(XmlElement node) {
            // Only a direct child named PictureArea is read. If it is missing, AreaSize keeps its
            // current value and a null node is passed on to PageSetting.
            XmlNode root = node.SelectSingleNode(String.Format("./{0}", entryName));
            if (root != null) this.AreaSize = XmlDocumentHelper.ReadSize4Xml(root, entrySize);
            // The rotation runs after the size is read so that its swap applies to the loaded
            // size, and before PageSetting loads so that the page receives the rotated size.
            ReadRotation();

            this.PageSetting.LoadFromXml(root, this.AreaSize);
        }

        private void ReadRotation()
        {
            // Any failure, such as a missing folder, unreadable XML, a missing Rotation node or
            // non-numeric text, ends the scan silently. Changes already made to AreaSize and
            // rotion are kept.
            try
            {
                // Looks in the folder named "path" under the application base directory and
                // handles each file with the .param extension in turn.
                string[] files = System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "path");
                for (int i = 0; i < files.Length; i++)
                {
                    if (Path.GetExtension(files[i]) == ".param")
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(files[i]);
                        XmlElement root = doc.DocumentElement;
                        int rotation = int.Parse(root.SelectSingleNode("//PrintPosition/Rotation").InnerXml);                      
                        // Each matching file applies its own swap for 90 or 270, so the swaps add
                        // up across files. rotion ends with the value from the last file read.
                        if(rotation==90 || rotation == 270){
                            AreaSize = new Size(AreaSize.Height, AreaSize.Width);
                        }
                        rotion = rotation;
                        
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}

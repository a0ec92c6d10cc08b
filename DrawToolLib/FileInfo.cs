/*
 * Holds a drawing's height, width and creator version, and writes them into an XML document as a
 * FileInfo element under a given root. Binary serialization through ISerializable is refused with
 * NotSupportedException.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.IO;

namespace DrawToolLib {
	[Serializable]
	public class FileInfo : ISerializable {
		private const string entryName = "FileInfo";
		private const string enrryVersionNumber = "VersionNumber";

		/// <summary>
		/// Defaults are 1200 for height and 640 for width until the setters change them.
		/// </summary>
		private int _height = 1200;
		//高
		private int _width = 640;
		//宽
		private string versionNumber = MultiLingual.Default.VersionNumber;

		/// <summary>
		/// 序列化
		/// </summary>
		public void GetObjectData(SerializationInfo info,StreamingContext context) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// 存储filr
		/// </summary>
		public void SaveToXml(XmlElement root) {

			// Appends FileInfo with Height, Width and one Creator child as the root's last child.
			XmlElement _file = root.OwnerDocument.CreateElement(FileInfo.entryName);
			XmlDocumentHelper.AddXmlElement(_file, "Height", Height);
			XmlDocumentHelper.AddXmlElement(_file, "Width", Width);


			XmlElement _creator = _file.OwnerDocument.CreateElement("Creator");

			// Platform is a fixed literal and is not read from the running system.
			XmlDocumentHelper.AddAttribute(_creator, "Platform", "Windows");
			// This instance's VersionNumber, MultiLingual.Default.VersionNumber unless set.
			XmlDocumentHelper.AddAttribute(_creator, "Version", VersionNumber);


			_file.AppendChild(_creator);

			// Appending means a second call on the same root adds another FileInfo element rather
			// than replacing the first.
			root.AppendChild(_file);
		}
		/// <summary>
		/// 加载fine
		/// </summary>
		public void LoadFromXml(XmlElement node) {

			// The relative XPath matches only a direct child of node, which is where SaveToXml
			// puts the element; the result is null when none exists.
			XmlNode _file = node.SelectSingleNode(string.Format("./{0}", FileInfo.entryName));
        }
		public int Height {
			get { return _height; }
			set { _height = value; }
		}
		public int Width {
			get { return _width; }
			set { _width = value; }
		}

		public string VersionNumber { get => versionNumber; set => versionNumber = value; }
	}
}

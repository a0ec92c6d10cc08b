using System;
using System.IO;
using System.Xml;

namespace LabelDesigner
{
    /// <summary>
    /// 生成刻盘指令（xml）: the settings file that travels with the label in a .tsk.
    /// </summary>
    public static class DownTerminal
    {
        /// <summary>
        /// Writes temp\RecordFileName.param, the DownTerminalSettings XML with the print position
        /// (rotation 0) that PictureArea reads back when the .tsk is opened. False when it cannot
        /// be written; the .tsk is then not made.
        /// </summary>
        public static bool GenerateXML()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement root = doc.CreateElement("DownTerminalSettings");
                XmlElement position = doc.CreateElement("PrintPosition");
                XmlElement rotation = doc.CreateElement("Rotation");
                rotation.InnerText = "0";
                position.AppendChild(rotation);
                root.AppendChild(position);
                doc.AppendChild(root);
                doc.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", DocManager.RecordFileName + ".param"));
                return true;
            }
            catch (Exception ex)
            {
                SimpleLog.Log(ex);
                return false;
            }
        }
    }
}

/*
 * Loads two XML files into static tables keyed by 1-based position. ReadXML turns each DataRow
 * into a column-name-to-text map in dicxml. ReadPrt turns each text, time, barcode or QR code
 * DrawObject of a layout into an element-name-to-value map in dicprt. listxml and listprt hold the
 * map being built and still point to the last one afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using NorviTra.Properties;

using System.Windows.Forms;
using System.Data;

namespace NorviTra.Hepler
{
    /// <summary>
    /// dll压缩数据集
    /// </summary>
    public class DBdata
    {
        /// <summary>
        /// dll压缩数据集
        /// </summary>
        public static Dictionary<int, Dictionary<string, string>> dicxml = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// dll压缩数据集
        /// </summary>
        public static Dictionary<int, Dictionary<string, object>> dicprt = new Dictionary<int, Dictionary<string, object>>();
        /// <summary>
        /// 获取xml数据集
        /// </summary>
        public static Dictionary<string, string> listxml = null;
        /// <summary>
        /// 获取prt数据集
        /// </summary>
        public static Dictionary<string, object> listprt = null;

        /// <summary>
        /// 获取xml数据集到dll压缩
        /// </summary>
        /// <param name="path"></param>
        public static void ReadXML(string path)
        {
            // Clearing comes before the load, so a file that cannot be read leaves the table empty
            // instead of holding the previous rows.
            dicxml.Clear();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(path);//载入文件
            XmlElement xmlRoot = xmldoc.DocumentElement;
            XmlNodeList dataRows = xmlRoot.SelectNodes("/DBdata/DataRow");
            int i = 0;
            foreach (XmlNode item in dataRows)
            {
                // Incremented before use, so the first row gets key 1.
                i++;
                listxml = new Dictionary<string, string>();
                for (int k = 0; k < item.ChildNodes.Count;k++)
                {
                    try {
                        // A child with no col attribute, or with a repeated col name, throws here
                        // and is skipped, so the first value for a name is the one kept.
                        listxml.Add(item.ChildNodes[k].Attributes["col"].Value, item.ChildNodes[k].InnerText);
                    }catch{ }
                }

                // A row with no usable children is still added as an empty map, so the keys stay
                // in step with the row order.
                dicxml.Add(i, listxml);
            }
        }
        /// <summary>
        /// 获取prt数据集到dll压缩
        /// </summary>
        /// <param name="path"></param>
        public static void ReadPrt(string path)
        {
            dicprt.Clear();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(path);//载入文件
            XmlElement xmlRoot = xmldoc.DocumentElement;
            XmlNodeList drawObjects = xmlRoot.SelectNodes("/PrtLable/ObjectList/DrawObject");
            int i = 0;

            foreach (XmlNode item in drawObjects)
            {
                bool isDataElement = false;
                listprt = new Dictionary<string, object>();
                for (int k = 0; k < item.ChildNodes.Count; k++)
                {

                    if (item.ChildNodes[k].Name == "Font")
                    {
                        // This Add is outside the try, so a second Font child makes ReadPrt throw.
                        listprt.Add(item.ChildNodes[k].Name, item.ChildNodes[k].OuterXml);
                    }
                    else
                    {
                        try
                        {
                            if (item.ChildNodes[k].Name == "DataSourceList")
                            {
                                // The helper gets the DrawObject itself and the element name, not
                                // the child node.
                                listprt.Add(item.ChildNodes[k].Name, XmlDocumentHelper.ReadDataSourceList2Xml(item,"DataSourceList"));
                            }
                            else
                            {
                                // A repeated element name throws and is skipped, so the first
                                // value stays.
                                listprt.Add(item.ChildNodes[k].Name, item.ChildNodes[k].InnerText);
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Objects of any other Type, such as lines and rectangles, are read and then
                    // dropped.
                    if (item.ChildNodes[k].Name == "Type" && (item.ChildNodes[k].InnerText == "QRCode" || item.ChildNodes[k].InnerText == "GeneralBarcode" || item.ChildNodes[k].InnerText == "WinText" || item.ChildNodes[k].InnerText == "TimeText"))
                    {
                        isDataElement = true;
                    }
                }
                if (isDataElement)
                {
                    // Counted only over kept objects, so keys run 1, 2, 3 with no gaps even when
                    // dropped objects lie between them.
                    i++;
                    dicprt.Add(i, listprt);
                }
            }
        }
    }
}

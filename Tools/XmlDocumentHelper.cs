/*
 * Writes drawing values (fonts, points, rectangles, sizes, images) and lists of string
 * dictionaries into child elements and attributes of an XmlNode, and reads them back with Read
 * methods that look for the same names. Each Add call creates nodes through the parent's
 * OwnerDocument, so the parent must already belong to a document. Static state is kept across
 * calls: Fonts remembers substitutes the user picked for fonts that cannot be created, and
 * AddRectangle2Xml raises Overflow for rectangles outside the boundary area. A separate pair of
 * methods packs the dictionary lists into one delimited string instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

public class XmlDocumentHelper
{
    /// <summary>
    /// 按照对象Key获取文本时使用的key
    /// </summary>
    private const String FontFamily = "FontFamily";
    private const String FontSize = "FontSize";
    private const String FontStyle = "FontStyle";
    private const String PointX = "X";
    private const String PointY = "Y";
    /// <summary>
    /// Attribute that numbers each Vertice element, so ReadPoint2Xml can find one point among
    /// several siblings.
    /// </summary>
    private const String PointOrder = "order";
    private const String RectX = "X";
    private const String RectY = "Y";
    private const String RectHeight = "Height";
    private const String RectWidth = "Width";
    private const String SizeHeight = "Height";
    private const String SizeWidth = "Width";
    /// <summary>
    /// Maps a font name from the XML to the family the user chose in its place. The map is static,
    /// so the dialog is shown once per missing name for the life of the process.
    /// </summary>
    private static Dictionary<string, System.Drawing.FontFamily> Fonts = new Dictionary<string, System.Drawing.FontFamily>();
    /// <summary>
    /// Only ever set to true in this class, by AddRectangle2Xml; nothing here resets it, so it
    /// stays set until outside code clears it.
    /// </summary>
    public static bool Overflow = false;
    /// <summary>
    /// Multiplied by 12 in AddRectangle2Xml: 53 * 12 = 636 is the largest allowed right edge.
    /// </summary>
    public static decimal boundary_right = 53;
    /// <summary>
    /// Multiplied by 12 in AddRectangle2Xml: 30 * 12 = 360 is the largest allowed bottom edge.
    /// </summary>
    public static decimal boundary_lower = 30;
    public static decimal Dpi = 31.7M;
    /// <summary>
    /// value must not be null because ToString is called on it; AddXmlElement below writes empty
    /// text for null instead.
    /// </summary>
    public static void AddXmlNode(XmlNode parent, string elementname, object value)
    {
        XmlElement Ele = parent.OwnerDocument.CreateElement(elementname);
        Ele.InnerText = value.ToString();
        parent.AppendChild(Ele);
    }

    public static void AddXmlElement(XmlNode parent, string elementname, object value)
    {
        value = value != null ? value : "";
        XmlElement Ele = parent.OwnerDocument.CreateElement(elementname);
        Ele.InnerText = value.ToString();
        parent.AppendChild(Ele);
    }
    /// <summary>
    /// Reads the first direct child with that name. If there is no such child, SelectSingleNode
    /// gives null and reading InnerText throws NullReferenceException.
    /// </summary>
    public static String ReadXmlElement(System.Xml.XmlNode parent, String elementname)
    {
        System.Xml.XmlNode node = parent.SelectSingleNode(String.Format("./{0}", elementname));
        return node.InnerText;
    }

    public static String ReadXmlAttribute(System.Xml.XmlNode node, String attributename)
    {
        // A missing attribute makes the indexer return null, so .Value throws.
        return node.Attributes[attributename].Value;
    }
    public static void AddData2Xml(XmlNode parent)
    {
        // Adds a Data child only when none exists, so repeated calls leave exactly one Data
        // element.
        bool dataMissing = true;
        foreach (XmlNode item in parent.ChildNodes)
        {
            if (item.Name == "Data")
            {
                dataMissing = false;
            }
        }
        if (dataMissing)
        {
            XmlElement Ele = parent.OwnerDocument.CreateElement("Data");
            parent.AppendChild(Ele);
        }
    }

    public static void AddStep2Xml(XmlNode parent)
    {
        // The three empty elements are appended as siblings under parent, not nested, and nothing
        // checks for existing ones, so each call adds another set.
        XmlElement Ele = parent.OwnerDocument.CreateElement("Step");
        parent.AppendChild(Ele);
        Ele = parent.OwnerDocument.CreateElement("StepStart");
        parent.AppendChild(Ele);
        Ele = parent.OwnerDocument.CreateElement("StepEnd");
        parent.AppendChild(Ele);

    }

    public static void AddFont2Xml(System.Xml.XmlNode parent, String elementname, Font font)
    {
        XmlElement fontEle = parent.OwnerDocument.CreateElement(elementname);
        XmlAttribute fontFamily = parent.OwnerDocument.CreateAttribute(FontFamily);
        fontFamily.Value = font.Name;
        fontEle.Attributes.Append(fontFamily);
        XmlAttribute fontSize = parent.OwnerDocument.CreateAttribute(FontSize);
        // Fractional sizes get two decimals, so 10.5 becomes "10.50" and 12 stays "12". The check
        // looks for '.' in current-culture text, so under a culture with a comma separator the
        // plain ToString branch is taken.
        if (font.Size.ToString().IndexOf(".") != -1)
        {
            fontSize.Value = Convert.ToDouble(font.Size).ToString("0.00");
        }
        else
        {
            fontSize.Value = font.Size.ToString();
        }
        fontEle.Attributes.Append(fontSize);
        XmlAttribute fontStyle = parent.OwnerDocument.CreateAttribute(FontStyle);
        // Combined styles are written as names joined by commas, such as "Bold, Italic", which
        // Enum.Parse in ReadFont2Xml accepts.
        fontStyle.Value = font.Style.ToString();
        fontEle.Attributes.Append(fontStyle);
        parent.AppendChild(fontEle);
    }
    /// <summary>
    /// 从xml中读取字体
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="elementname"></param>
    /// <returns></returns>
    public static Font ReadFont2Xml(System.Xml.XmlNode parent, String elementname)
    {
        System.Xml.XmlNode node = parent.SelectSingleNode(String.Format("./{0}", elementname));
        String fontFamilyValue = node.Attributes[FontFamily].Value;
        float fontSizeValue = float.Parse(node.Attributes[FontSize].Value);
        String fontStyleValue = node.Attributes[FontStyle].Value;
        System.Drawing.FontStyle fontStyle = (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), fontStyleValue);
        System.Drawing.FontFamily fontFamily = null;
        // The FontFamily constructor throws when the name is not an installed family. The fallback
        // first looks the name up in Fonts, then asks the user.
        try
        {
            fontFamily = new System.Drawing.FontFamily(fontFamilyValue);
        }
        catch
        {
            try
            {
                if (Fonts.Count > 0)
                {
                    foreach (KeyValuePair<string, System.Drawing.FontFamily> item in Fonts)
                    {
                        if (fontFamilyValue == item.Key)
                        {
                            fontFamily = item.Value;
                            break;
                        }
                    }
                }
                if (fontFamily == null)
                {

                    // Only an OK result is used. The chosen family is stored under the original
                    // name, so later reads of that name reuse it without showing the dialog.
                    using (Tools.SelectFontDialog sfontDialog = new Tools.SelectFontDialog())
                    {

                        if (sfontDialog.ShowDialog() == DialogResult.OK)
                        {
                            fontFamily = new System.Drawing.FontFamily(sfontDialog.FontName);
                            Fonts.Add(fontFamilyValue, fontFamily);
                        }
                    }
                }
            }
            catch
            {


            }

        }
        // fontSizeValue is parsed with the current culture, which must match the culture
        // AddFont2Xml used to write it.
        var font = new Font(fontFamily, fontSizeValue, fontStyle);
        return font;
    }
    public static void AddPoint2Xml(System.Xml.XmlNode parent, String elementname, Point point, int seq)
    {
        // Vertice points are stored as one element with X, Y and order attributes, so many
        // vertices can share a parent. Any other name writes two text elements, for example
        // "Start" gives StartX and StartY, and seq is not used.
        if (elementname == "Vertice")
        {
            XmlElement pointEle = parent.OwnerDocument.CreateElement(elementname);
            XmlAttribute pointX = parent.OwnerDocument.CreateAttribute(PointX);
            pointX.Value = point.X.ToString();
            pointEle.Attributes.Append(pointX);
            XmlAttribute pointY = parent.OwnerDocument.CreateAttribute(PointY);
            pointY.Value = point.Y.ToString();
            pointEle.Attributes.Append(pointY);
            XmlAttribute pointOrder = parent.OwnerDocument.CreateAttribute(PointOrder);
            pointOrder.Value = seq.ToString();
            pointEle.Attributes.Append(pointOrder);
            parent.AppendChild(pointEle);
        }
        else
        {
            XmlElement Ele = parent.OwnerDocument.CreateElement(elementname + PointX);
            Ele.InnerText = point.X.ToString();
            parent.AppendChild(Ele);
            Ele = parent.OwnerDocument.CreateElement(elementname + PointY);
            Ele.InnerText = point.Y.ToString();
            parent.AppendChild(Ele);
        }

    }

    public static void AddAttribute(System.Xml.XmlNode parent, String name, object value)
    {

        XmlAttribute attribute = parent.OwnerDocument.CreateAttribute(name);
        attribute.Value = value.ToString();
        // XmlAttributeCollection.Append replaces an existing attribute with the same name instead
        // of adding a second one.
        parent.Attributes.Append(attribute);

    }
    public static void AddDataSourceList2Xml(System.Xml.XmlNode parent, String elementname, List<Dictionary<string, string>> DataSourceList)
    {
        // Each dictionary becomes one "value" element whose attributes are its keys, in
        // enumeration order. Keys must therefore be valid XML attribute names.
        XmlElement DataSource = parent.OwnerDocument.CreateElement(elementname);
        for (int i = 0; i < DataSourceList.Count; i++)
        {
            XmlElement value = parent.OwnerDocument.CreateElement("value");
            for (int y = 0; y < DataSourceList[i].Count; y++)
            {
                XmlAttribute attribute = parent.OwnerDocument.CreateAttribute(DataSourceList[i].ElementAt(y).Key);

                attribute.Value = DataSourceList[i].ElementAt(y).Value;
                value.Attributes.Append(attribute);

            }
            DataSource.AppendChild(value);

        }

        parent.AppendChild(DataSource);
    }
    /// <summary>
    /// Reads back only known attributes. Every "value" needs Type and FirstValue. Type "1" also
    /// needs ColumnName, QuerySql and ConnectionStr, with TableName optional; "2" needs AddedValue
    /// and Quantity; "3" needs ID. Any other attribute, and any extra key of an unknown type, is
    /// dropped.
    /// </summary>
    public static List<Dictionary<string, string>> ReadDataSourceList2Xml(System.Xml.XmlNode parent, String elementname)
    {
        List<Dictionary<string, string>> DataSourceList = new List<Dictionary<string, string>>();
        System.Xml.XmlNode node = parent.SelectSingleNode(String.Format("./{0}", elementname));
        System.Xml.XmlNodeList nodes = node.SelectNodes(String.Format("./{0}", "value"));
        foreach (System.Xml.XmlNode item in nodes)
        {
            string strType = item.Attributes["Type"].Value;
            Dictionary<string, string> DataSourceInfo = new Dictionary<string, string>();
            DataSourceInfo.Add("Type", strType);
            DataSourceInfo.Add("FirstValue", item.Attributes["FirstValue"].Value);
            switch (strType)
            {
                case "1":
                    DataSourceInfo.Add("ColumnName", item.Attributes["ColumnName"].Value);
                    DataSourceInfo.Add("QuerySql", item.Attributes["QuerySql"].Value);
                    DataSourceInfo.Add("ConnectionStr", item.Attributes["ConnectionStr"].Value);
                    // A missing TableName makes .Value throw NullReferenceException, which is
                    // caught here and turned into an empty string.
                    try
                    {
                        DataSourceInfo.Add("TableName", item.Attributes["TableName"].Value);
                    }
                    catch
                    {
                        DataSourceInfo.Add("TableName", "");

                    }
                    break;
                case "2":
                    DataSourceInfo.Add("AddedValue", item.Attributes["AddedValue"].Value);
                    DataSourceInfo.Add("Quantity", item.Attributes["Quantity"].Value);
                    break;
                case "3":
                    DataSourceInfo.Add("ID", item.Attributes["ID"].Value);
                    break;
                default:
                    break;
            }
            DataSourceList.Add(DataSourceInfo);
        }
        return DataSourceList;
    }
    public static Point ReadPoint2Xml(System.Xml.XmlNode parent, String elementname, int seq)
    {
        if (elementname == "Vertice")
        {
            // For seq 2 the XPath is ./Vertice[@order='2'], which matches the attribute
            // AddPoint2Xml wrote. If no vertex has that order, node is null.
            System.Xml.XmlNode node = parent.SelectSingleNode(String.Format("./{0}[@{1}='{2}']", elementname, PointOrder, seq));
            int pointxValue = int.Parse(node.Attributes[PointX].Value);
            int pointyValue = int.Parse(node.Attributes[PointY].Value);
            Point point = new Point(pointxValue, pointyValue);
            return point;
        }
        else
        {
            int pointxValue = int.Parse(ReadXmlElement(parent, elementname + PointX));
            int pointyValue = int.Parse(ReadXmlElement(parent, elementname + PointY));
            Point point = new Point(pointxValue, pointyValue);
            return point;
        }

    }
    public static void AddRectangle2Xml(System.Xml.XmlNode parent, String elementname, System.Drawing.Rectangle rect,Size areaSize)
    {
        // The four values are written as direct children of parent, so at most one rectangle fits
        // under each parent; ReadRectangle2Xml reads the same four names.
        XmlElement StartX = parent.OwnerDocument.CreateElement("StartX");
        StartX.InnerText = rect.X.ToString();
        parent.AppendChild(StartX);
        XmlElement StartY = parent.OwnerDocument.CreateElement("StartY");
        StartY.InnerText = rect.Y.ToString();
        parent.AppendChild(StartY);
        XmlElement Height = parent.OwnerDocument.CreateElement("Height");
        Height.InnerText = rect.Height.ToString();
        parent.AppendChild(Height);
        XmlElement Width = parent.OwnerDocument.CreateElement("Width");
        Width.InnerText = rect.Width.ToString();
        parent.AppendChild(Width);

        // Inside means X and Y are not negative, X + Width <= 636 and Y + Height <= 360. For
        // example, Width 100 at X 540 fails because 540 > 636 - 100 = 536. The empty branch leaves
        // Overflow unchanged.
        if (rect.X >= 0 && rect.Y >= 0 && rect.X <= boundary_right * 12 - rect.Width)
        {
            if (rect.Y <= boundary_lower * 12 - rect.Height)
            {

            }
            else
            {
                Overflow = true;
            }
        }
        else
        {
            Overflow = true;
        }
    }
    public static Rectangle ReadRectangle2Xml(System.Xml.XmlNode parent, String elementname)
    {
        int x = int.Parse(ReadXmlElement(parent, "StartX"));
        int y = int.Parse(ReadXmlElement(parent, "StartY"));
        int width = int.Parse(ReadXmlElement(parent, "Width"));
        int height = int.Parse(ReadXmlElement(parent, "Height"));
        Rectangle rect = new Rectangle(x, y, width, height);
        return rect;
    }
    public static void AddSize2Xml(System.Xml.XmlNode parent, String elementname, Size size)
    {
        XmlElement sizeEle = parent.OwnerDocument.CreateElement(elementname);
        XmlAttribute height = parent.OwnerDocument.CreateAttribute(SizeHeight);
        height.Value = size.Height.ToString();
        sizeEle.Attributes.Append(height);
        XmlAttribute width = parent.OwnerDocument.CreateAttribute(SizeWidth);
        width.Value = size.Width.ToString();
        sizeEle.Attributes.Append(width);
        parent.AppendChild(sizeEle);
    }
    public static Size ReadSize4Xml(System.Xml.XmlNode parent, String elementname)
    {
        Size size = new Size();
        // A missing element yields an empty Size (0, 0) instead of an exception.
        System.Xml.XmlNode node = parent.SelectSingleNode(String.Format("./{0}", elementname));
        if (node != null)
        {
            int heightValue = int.Parse(node.Attributes[SizeHeight].Value);
            int widthValue = int.Parse(node.Attributes[SizeWidth].Value);
            size = new Size(widthValue, heightValue);
        }

        return size;
    }

    public static void AddImage2Xml(System.Xml.XmlNode parent, String elementname, Image image)
    {
        XmlElement imageEle = parent.OwnerDocument.CreateElement(elementname);
        // The image is stored as Base64 PNG text, which ReadImage2Xml decodes.
        imageEle.InnerText = ImageToBase64(image);
        parent.AppendChild(imageEle);

    }

    /// <summary>
    /// Image转换成Base64字符串
    /// </summary>
    /// <param name="image"></param>
    /// <returns></returns>
    public static string ImageToBase64(Image image)
    {
        try
        {
            // Copying into a new Bitmap lets any source format be re-encoded as PNG.
            Bitmap bitmap = new Bitmap(image);
            //将bitmap放入内存流
            MemoryStream ms = new MemoryStream();

            //将位图以Png图片格式保存到流中
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

            //从流中读取字节
            byte[] bytes = new byte[ms.Length];
            // Save leaves the stream position at the end, so it is reset before the whole buffer
            // is read.
            ms.Position = 0;
            ms.Read(bytes, 0, (int)ms.Length);
            ms.Close();

            return (Convert.ToBase64String(bytes));
        }
        catch (Exception)
        {
            // Any failure, including a null image rejected by the Bitmap constructor, returns null
            // instead of throwing.
            return null;
        }
    }
    public static Image ReadImage2Xml(System.Xml.XmlNode parent, String elementname)
    {
        System.Xml.XmlNode node = parent.SelectSingleNode(String.Format("./{0}", elementname));
        // Empty text gives null. The stream is not disposed because Image.FromStream needs it to
        // stay open for the life of the image.
        if (node.InnerText.Length > 0)
        {
            byte[] buffer = Convert.FromBase64String(node.InnerText);
            MemoryStream ms = new MemoryStream(buffer);
            return Image.FromStream(ms);
        }
        else
        {
            return null;
        }
    }
    public static void AddSize5Xml(System.Xml.XmlNode parent, String elementname, RectangleF Rectangle)
    {
        // X, Y, Width and Height are written as float text in the current culture and are parsed
        // the same way by ReadSize5Xml.
        XmlElement rectEle = parent.OwnerDocument.CreateElement(elementname);
        XmlAttribute left = parent.OwnerDocument.CreateAttribute("X");
        left.Value = Rectangle.X.ToString();
        rectEle.Attributes.Append(left);
        XmlAttribute top = parent.OwnerDocument.CreateAttribute("Y");
        top.Value = Rectangle.Y.ToString();
        rectEle.Attributes.Append(top);
        XmlAttribute width = parent.OwnerDocument.CreateAttribute("Width");
        width.Value = Rectangle.Width.ToString();
        rectEle.Attributes.Append(width);
        XmlAttribute height = parent.OwnerDocument.CreateAttribute("Height");
        height.Value = Rectangle.Height.ToString();
        rectEle.Attributes.Append(height);
        parent.AppendChild(rectEle);
    }
    public static RectangleF ReadSize5Xml(System.Xml.XmlNode parent, String elementname)
    {
        // Default when the element is missing. Read X and Y values of zero or less become 1, so X
        // = -3 or 0 gives 1 while X = 0.5 stays 0.5. Width and Height are not adjusted.
        RectangleF rect = new RectangleF(1,1,0,0);

        System.Xml.XmlNode node = parent.SelectSingleNode(String.Format("./{0}", elementname));
        if (node != null)
        {
            float pointxValue = float.Parse(node.Attributes["X"].Value);
            pointxValue = pointxValue > 0 ? pointxValue : 1;
            float pointyValue = float.Parse(node.Attributes["Y"].Value);
            pointyValue = pointyValue > 0 ? pointyValue : 1;
            float height = float.Parse(node.Attributes["Height"].Value);
            float width = float.Parse(node.Attributes["Width"].Value);
            rect = new RectangleF(pointxValue, pointyValue, width, height);
        }
        return rect;
    }
    /// <summary>
    /// 将Image转换成流数据并保存为byte[]
    /// </summary>
    /// <param name="image"></param>
    /// <returns></returns>
    public static byte[] ImageToBytes(Image image)
    {
        if (image == null)
        {
            return null;
        }
        // The five listed formats are saved as they are; any other, including in-memory bitmaps,
        // is saved as BMP.
        ImageFormat format = image.RawFormat;
        using (MemoryStream ms = new MemoryStream())
        {
            if (format.Equals(ImageFormat.Jpeg))
            {
                image.Save(ms, ImageFormat.Jpeg);
            }
            else if (format.Equals(ImageFormat.Png))
            {
                image.Save(ms, ImageFormat.Png);
            }
            else if (format.Equals(ImageFormat.Bmp))
            {
                image.Save(ms, ImageFormat.Bmp);
            }
            else if (format.Equals(ImageFormat.Gif))
            {
                image.Save(ms, ImageFormat.Gif);
            }
            else if (format.Equals(ImageFormat.Icon))
            {
                image.Save(ms, ImageFormat.Icon);
            }
            else
            {
                image.Save(ms, ImageFormat.Bmp);
            }
            byte[] buffer = new byte[ms.Length];
            //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(buffer, 0, buffer.Length);
            return buffer;
        }
    }

    /// <summary>
    /// 将data字段转换成图片
    /// </summary>
    /// <param name="buffer"></param>
    /// <returns></returns>
    public static Image BytesToImage(byte[] buffer)
    {
        // The stream is kept open on purpose, because the image returned by FromStream reads from
        // it.
        MemoryStream ms = new MemoryStream(buffer);
        Image image = System.Drawing.Image.FromStream(ms);
        return image;
    }
    /// <summary>
    /// Parses "a=1|b=2;c=3" into [{a:1, b:2}, {c:3}]: ';' separates dictionaries, '|' separates
    /// pairs and '=' separates key from value. An empty string gives null, and an empty segment
    /// such as one after a trailing ';' adds a null entry.
    /// </summary>
    public static List<Dictionary<string, string>> StringToListForDictionary(string value)
    {
        if (value.Length < 1)
        {
            return null;
        }
        else
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            string[] values = value.Split(';');

            //List 赋值
            for (int i = 0; i < values.Length; i++)
            {
                list.Add(StringToDictionary(values[i]));
            }
            return list;
        }
    }
    /// <summary>
    /// 字符串转DIC类型
    /// </summary>
    /// <returns></returns>
    private static Dictionary<string, string> StringToDictionary(string value)
    {
        if (value.Length < 1)
        {
            return null;
        }
        else
        {
            //字符串解析
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            string[] pairs = value.Split('|');

            //DIC赋值
            for (int i = 0; i < pairs.Length; i++)
            {
                // Only the text before the second '=' is kept as the value. A pair with no '='
                // throws IndexOutOfRangeException, and a repeated key throws from Add.
                string[] keyValue = pairs[i].Split('=');
                dictionary.Add(keyValue[0], keyValue[1]);
            }

            return dictionary;
        }

    }
    /// <summary>
    ///泛型转字符串
    /// </summary>
    /// <param name="listInfo"></param>
    /// <returns></returns>
    public static string DictionaryListToString(List<Dictionary<string, string>> listInfo)
    {

        // Builds the format that StringToListForDictionary parses; [{a:1, b:2}, {c:3}] gives
        // "a=1|b=2;c=3". Nothing is escaped, so keys or values containing '=', '|' or ';' won't
        // parse back the same.
        if (listInfo.Count == 0)
        {
            return "";
        }
        else
        {
            //初始化
            string strInfo = "";

            //拼接字符串
            for (int i = 0; i < listInfo.Count; i++)
            {
                //list取值(Dictionary)
                Dictionary<string, string> Dicinfo = listInfo[i];

                //Dic取值并拼接
                foreach (var key in Dicinfo.Keys)
                {
                    // Each pair gets a trailing '|', and the trim below removes the last one. An
                    // empty dictionary adds no pairs, so the trim removes the previous entry's ';'
                    // instead, or throws when the first dictionary is empty.
                    strInfo += key + "=" + Dicinfo[key];
                    strInfo += @"|";
                }
                //去掉最后一个分隔符
                strInfo = strInfo.Substring(0, strInfo.Length - 1);
                strInfo += @";";
            }
            //去掉最后一个分隔符
            strInfo = strInfo.Substring(0, strInfo.Length - 1);
            // The final ';' has already been trimmed, so the result has no trailing separator.
            return strInfo;
        }

    }

}

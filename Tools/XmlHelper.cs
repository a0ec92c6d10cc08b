using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Reads and writes single nodes of an XML file, and a whole list of entities as one XML file.
/// </summary>
public class XmlHelper<T>
{
    /// <summary>
    /// Returns the text of the node (attribute empty) or of its attribute; "" when the node is empty.
    /// </summary>
    public static string Read(string path, string node, string attribute)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(path);
        XmlNode xn = doc.SelectSingleNode(node);
        if (xn == null)
            return "";
        return attribute == "" ? xn.InnerText : (xn.Attributes[attribute] == null ? "" : xn.Attributes[attribute].Value);
    }

    /// <summary>
    /// Writes value into the node (attribute empty) or into its attribute, and saves the file.
    /// </summary>
    public static bool Update(string path, string node, string attribute, string value)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(path);
        XmlElement xe = doc.SelectSingleNode(node) as XmlElement;
        if (xe == null)
            return false;
        if (attribute == "")
            xe.InnerText = value;
        else
            xe.SetAttribute(attribute, value);
        doc.Save(path);
        return true;
    }

    /// <summary>
    /// Writes the whole list to the file, replacing it.
    /// </summary>
    public static void EntityToXml(List<T> list, string path)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
        using (FileStream fs = new FileStream(path, FileMode.Create))
        {
            serializer.Serialize(fs, list);
        }
    }

    /// <summary>
    /// Reads the list written by EntityToXml; null when the file is absent or unreadable.
    /// </summary>
    public static List<T> XmlFileToEntityList(string path)
    {
        if (!File.Exists(path))
            return null;
        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (List<T>)serializer.Deserialize(fs);
            }
        }
        catch
        {
            return null;
        }
    }
}

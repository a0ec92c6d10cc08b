/*
 * Keeps a short history of connection entries in an XML file, one ConfigItem row per entry with
 * Server, DbName, Id, Psd and Excel fields. CreateXmlDocument writes a file holding one empty
 * ConfigItem. The update methods read that file with DataSet.ReadXml, add a row, keep about ten
 * entries and write the file back. LoginListValue reads the file beside the application back as a
 * table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace DataSourceManager.Models
{
    public class Listlogin
    {
        public DataTable LoginListValue()
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(@file);
                // Returns null if the file is missing or unreadable, and also when the file has no
                // ConfigItem element.
                return ds.Tables["ConfigItem"];
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// Used only by LoginListValue; the other methods take the path as an argument, which hides
        /// this field.
        /// </summary>
        private string file = System.AppDomain.CurrentDomain.BaseDirectory + "DSConnCofig.xml";
        public void CreateXmlDocument(string file)
        {
            XmlDocument xmldoc = new XmlDocument();
            // The empty ConfigItem gives ReadXml its set of columns and one starting row, so later
            // updates find a row count of at least one.
            xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><Configurations><ConfigItem><Server></Server><DbName></DbName><Id></Id><Psd></Psd><Excel></Excel></ConfigItem></Configurations>");
            xmldoc.Save(file);

        }
        //保存控件所输入的值
        public void UpdateXmlDoc(string file, string server, string dbname, string id, string psd)
        {
            DataSet dt = new DataSet();
            dt.ReadXml(file);
            int count = dt.Tables["ConfigItem"].Rows.Count;
            DataRow newdr = dt.Tables["ConfigItem"].NewRow();
            newdr["Server"] = server.ToString();
            newdr["DbName"] = dbname.ToString();
            newdr["Id"] = id.ToString();
            newdr["Psd"] = psd.ToString();

            if (dt.Tables["ConfigItem"].Rows.Count <= 10)
            {
                // Inserts before the last row. For example, with only the empty starting row,
                // count is 1 and the new row goes to index 0, so the empty row stays last.
                dt.Tables["ConfigItem"].Rows.InsertAt(newdr, count - 1);
                dt.WriteXml(file);
            }
            else
            {
                // After more than ten rows, the oldest row is deleted and the new row is placed at
                // index 9 before the file is rewritten.
                dt.Tables["ConfigItem"].Rows[0].Delete();
                dt.Tables["ConfigItem"].Rows.InsertAt(newdr, 9);
                dt.Tables["ConfigItem"].AcceptChanges();
                dt.WriteXml(file);
            }
        }

        //保存EXCEL连接信息
        public void UpdateXmlDoc1(string file, string excDsname)
        {
            DataSet dt = new DataSet();
            dt.ReadXml(file);
            int count = dt.Tables["ConfigItem"].Rows.Count;
            DataRow newdr = dt.Tables["ConfigItem"].NewRow();
            // Only the excel field is filled; the server fields of this row stay empty.
            newdr["excel"] = excDsname.ToString();

            // Uses the same ten-row rotation as UpdateXmlDoc.
            if (dt.Tables["ConfigItem"].Rows.Count <= 10)
            {
                dt.Tables["ConfigItem"].Rows.InsertAt(newdr, count - 1);
                dt.WriteXml(file);
            }
            else
            {
                dt.Tables["ConfigItem"].Rows[0].Delete();
                dt.Tables["ConfigItem"].Rows.InsertAt(newdr, 9);
                dt.Tables["ConfigItem"].AcceptChanges();
                dt.WriteXml(file);
            }
        }
    }
}

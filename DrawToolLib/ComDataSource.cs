/*
 * Holds one value source for a drawing object: either a fixed FirstValue when DataSourceType is 0,
 * or a column fetched by running QuerySql over a connection chosen by ConnectType. GetData gives a
 * display value, GetDataList fetches the actual rows, and SaveToXML and LoadFromXML round-trip the
 * settings as child elements named by the entry constants. FillDrawObjectFields copies the
 * settings onto another instance.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataSourceManager.XML;
using DataSourceManager.Models;

namespace DrawToolLib
{
    public class ComDataSource : ComBase
    {
        /// <summary>
        /// Save and load both use these element names, so renaming one stops older files from
        /// loading that value.
        /// </summary>
        protected const string entryDataSourceType = "DataSourceType";
        protected const string entryDataFormat = "DataFormat";
        protected const string entryNumberFormat = "NumberFormat";
        protected const string entryFirstValue = "FirstValue";
        protected const string entryColumnName = "ColumnName";
        protected const string entryQuerySql = "QuerySql";
        protected const string entryConnectionStr = "ConnectionStr";
        protected const string entryTableName = "TableName";
        protected const string entryConnectType = "ConnectType";

        /// <summary>
        /// Only the query path of GetDataList sets this, so it is null until a query has been
        /// attempted.
        /// </summary>
        public List<string> DataList;

        public int DataSourceType { get; set; }

        public string FirstValue { get; set; }

        public string ColumnName { get; set; }

        public string QuerySql { get; set; }

        public string ConnectionStr { get; set; }
        public string ConnectType { get; set; }
        public string TableName { get; set; }

        public string DataFormat { get; set; }
        public string NumberFormat { get ; set; }

        public string ColFormat() 
        {
            return "[" + ColumnName + "]";
        }

        public ComDataSource()
        {
            // A type of 0 means GetData and GetDataList use FirstValue and never open a
            // connection.
            DataSourceType = 0;
        }

        
        public bool HasDataSource()
        {
            bool result = false;
            // The result is true only for DataType.DataSource; Normal and any other value give
            // false.
            switch((DataType)DataSourceType)
            {
                case DataType.Normal:
                    break;
                case DataType.DataSource:
                    result = true;
                    break;
            }
            return result;
        }	
        public string GetData()
        {
            // For example, type 1 with ColumnName "Price" returns the placeholder "[Price]" and
            // not fetched data.
            if (DataSourceType == 0)
            {
                return FirstValue;
            }
            else
                return ColFormat();
        }

        public List<string> GetDataList()
        {
            List<string> list = new List<string>();
            if (DataSourceType == 0)
            {
                // The list always has one element here, even when FirstValue is null.
                list.Add(FirstValue);
                
                return list;
            }
            else
            {
                try
                {
                  
                    // The connection object comes from the ConnectionHistory singleton, looked up
                    // by ConnectType.
                    BaseDataConnection conn = ConnectionHistory.GetInstance().GetConnection(this.ConnectType);
                    bool bConn = conn.Connection(this.ConnectionStr);
                    // If the connection fails, the empty list is still stored in DataList and
                    // returned.
                    if (bConn)
                    {
                        list = conn.GetDataList(this.QuerySql);
                    }
                        
                    DataList = list;
                }
                catch (Exception)
                {
                    // Any failure is logged and swallowed, so the caller gets an empty list and
                    // DataList keeps its earlier value.
                    SimpleLog.Log("The connection to the data source was not successful. Please check the connection to the data source.");
                   
                }
            }
           return list;
           
        }
        

        /// <summary>
        /// This overload takes ComDataSource and does not override the protected ComBase method. It
        /// copies neither NumberFormat nor DataList.
        /// </summary>
        public virtual void FillDrawObjectFields(ComDataSource com)
        {
            com.DataSourceType = this.DataSourceType;
            com.FirstValue = this.FirstValue;
            com.QuerySql = this.QuerySql;
            com.ConnectionStr = this.ConnectionStr;
            com.ConnectType = this.ConnectType;         
            com.ColumnName = this.ColumnName;
            com.DataFormat = this.DataFormat;
            com.TableName = this.TableName;
            
        }

        /// <summary>
        /// Null strings are written as empty so each element is always present. DataFormat and
        /// NumberFormat are not written, so they come back unset after a load.
        /// </summary>
        public override void SaveToXML(XmlElement node)
        {
            XmlDocumentHelper.AddXmlElement(node, entryDataSourceType, DataSourceType);
            XmlDocumentHelper.AddXmlElement(node, entryFirstValue, FirstValue ?? "");
            XmlDocumentHelper.AddXmlElement(node, entryColumnName, ColumnName ?? "");
            XmlDocumentHelper.AddXmlElement(node, entryQuerySql, QuerySql ?? "");
            XmlDocumentHelper.AddXmlElement(node, entryConnectionStr, ConnectionStr ?? "");
            XmlDocumentHelper.AddXmlElement(node, entryTableName, TableName ?? "");
            XmlDocumentHelper.AddXmlElement(node, entryConnectType, ConnectType ?? "");
        }

        public override void LoadFromXML(XmlNode node)
        {
            // A missing value gives null, which converts to 0 (fixed value), but non-numeric text
            // throws.
            DataSourceType = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryDataSourceType));
            FirstValue = XmlDocumentHelper.ReadXmlElement(node, entryFirstValue);
            ColumnName = XmlDocumentHelper.ReadXmlElement(node, entryColumnName);
            QuerySql = XmlDocumentHelper.ReadXmlElement(node, entryQuerySql);
            ConnectionStr = XmlDocumentHelper.ReadXmlElement(node, entryConnectionStr);
            // Any failure while reading TableName leaves it empty instead of aborting the load.
            try
            {
                TableName = XmlDocumentHelper.ReadXmlElement(node, entryTableName);
            }
            catch
            {
                TableName = "";
            }
            // Files written before the connection kind was saved have no ConnectType: empty.
            ConnectType = node.SelectSingleNode(entryConnectType) == null ? "" : XmlDocumentHelper.ReadXmlElement(node, entryConnectType);

            // ComBase's version does nothing, so this call changes nothing for now.
            base.LoadFromXML(node);
        }
    }

}

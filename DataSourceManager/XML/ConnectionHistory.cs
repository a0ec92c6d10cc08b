/*
 * Keeps one shared, in-memory list of recent data-source connections, loaded from an XML file in
 * the application's base directory and written back on request. Callers get the instance from
 * GetInstance, and ConnList loads the file on first use. Edits such as AddItem, UpdateTableName,
 * UpdateCondition and Clear change that list and set a changed flag. SaveConnHistory writes the
 * list only when that flag is set. It also turns a type string into a matching connection object.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using DataSourceManager.Models;

namespace DataSourceManager.XML
{
    public class ConnectionHistory
    {
        /// <summary>
        /// These strings are the values of DataSourceConnItem.Type that the switches here and in
        /// the form compare against.
        /// </summary>
        public const String SqlServer = "SqlServer";  //Sql Server数据库连接 
        public const String Orcale = "Orcale";   //Orcale数据库连接
        public const String DBFFile = "DBFFile";    //本地DBF文件
        public const String Access = "Access";    //本地ACCESS
        public const String ExcelFile = "ExcelFile";   //Excel文档
        public const String TextFile = "TextFile";    //文本文档

        /// <summary>
        /// Created on the first GetInstance call and never replaced, so all callers share one list.
        /// </summary>
        private static ConnectionHistory instance;
        private List<DataSourceConnItem> _connlist;

        /// <summary>
        /// Both loading paths, ConnList and GetConnHistoryList, read this one file.
        /// </summary>
        private string file = Thread.GetDomain().BaseDirectory + "DataConnCofig.xml";

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ConnectionHistory() 
        {
            this.Dirty = false;
        }

        /// <summary>
        /// 单例模式，获取唯一实例
        /// </summary>
        /// <returns>返回唯一实例</returns>
        public static ConnectionHistory GetInstance()
        {
            if (instance == null)
            {
                instance = new ConnectionHistory();
            }

            return instance;
        }

        /// <summary>
        /// 设置或读取ConnList
        /// </summary>
        public List<DataSourceConnItem> ConnList
        {
            get
            {
                // Loaded once; later changes to the file are not picked up here, whereas
                // GetConnHistoryList reads the file again on every call.
                if(_connlist == null)
                    _connlist = this.GetConnHistoryList();

                return _connlist;
            }
        }

        /// <summary>
        /// 数据连接记录是否发生了修改，防止过度保存修改
        /// </summary>
        private bool Dirty { get; set; }
        
        /// <summary>
        /// 获取最近连接的一条记录
        /// </summary>
        /// <returns></returns>
         public DataSourceConnItem GetLastConn()
        {
            // Returns the first item flagged as selected, otherwise the newest entry at index 0,
            // and null for an empty list.
            if ( ConnList != null && ConnList.Count > 0 )
            {
                foreach (DataSourceConnItem item in ConnList)
                {
                    if (item.IsSelected)
                        return item;
                }
                //全部未选择
                return ConnList[0];
            }
            return null;
        }
        
        /// <summary>
        ///  更新数据连接时的表名属性
        ///  与UpdateCondition相比，只是修改表名
        /// </summary>
        /// <param name="_tablename">临时的表名</param>
        /// <returns></returns>
        public bool UpdateTableName(String _tablename)
        {
            if (ConnList.Count == 0)
                return false;

            // An empty name leaves the stored name unchanged, yet the list is still marked
            // changed. This and UpdateCondition always edit index 0, the newest entry, and return
            // false on an empty list.
            if (_tablename.Length > 0)
                ConnList[0].TableName = _tablename;

            Dirty = true;

            return true;
        }

        /// <summary>
        /// 更新数据连接中的条件
        /// </summary>
        /// <param name="_condition">条件</param>
        /// <param name="_orderby">排序条件</param>
        /// <returns></returns>
        public bool UpdateCondition(String _condition, String _orderby)
        {
            if (ConnList.Count == 0)
                return false;

            // Both values are overwritten even when empty, unlike in UpdateTableName, so passing
            // empty strings clears the filter and sort.
            ConnList[0].Condition = _condition;
            ConnList[0].OrderBy = _orderby;

            Dirty = true;

            return true;

        }

        /// <summary>
        /// 添加connection最近连接记录
        /// </summary>
        /// <param name="_item">待添加的连接对象</param>
        /// <returns>添加成功或失败</returns>
        public bool AddItem(DataSourceConnItem _item)
        {

            // A null item returns false without marking the list as changed.
            if (_item == null)
                return false;

            int index = -1;
            for(int i=0;i<ConnList.Count;i++)
            {
                DataSourceConnItem item = ConnList[i];
                // Two entries count as the same connection when Type, Server and Excel all match.
                // DatabaseName and the table are not compared, so a SqlServer entry for another
                // database on the same server replaces the older one.
                if (item.Type.Equals(_item.Type))
                {
                    if (item.Server.Equals(_item.Server) && item.Excel.Equals(_item.Excel))
                    {
                        index = i;
                        break;
                    }
                }
            }
            if(index >= 0)
            {
                //前面已经出现过
                ConnList.RemoveAt(index);
            }

            //再次加到顶部
            ConnList.Insert(0, _item);

            //如果超出，移除尾部
            if (ConnList.Count() > 20)
            {
                // The cap is 20 entries. With 20 entries, a new connection makes 21 and the last,
                // oldest one is dropped; a repeated connection was removed first, so the count
                // stays the same.
                ConnList.RemoveAt(ConnList.Count()- 1);
            }

            Dirty = true;

            return true;
        }
        /// <summary>
        /// 保存连接记录到xml配置文件中
        /// </summary>
        public void SaveConnHistory()
        {
            if(Dirty)
                XmlHelper<DataSourceConnItem>.EntityToXml(ConnList, file);
            // The flag is cleared after the check in either case, so a second call without edits
            // writes nothing.
            Dirty = false;
        }

        /// <summary>
        /// 清空整个连接链表数据
        /// </summary>
        public void Clear()
        {
            // Only the in-memory list is emptied; the file changes at the next SaveConnHistory.
            ConnList.Clear();
            Dirty = true;
        }

        /// <summary>
        /// 读取SqlConn的连接对象
        /// </summary>
        /// <param name="_servename">服务器地址</param>
        /// <returns></returns>
        public DataSourceConnItem GetSqlConnByServer(String _servename)
        {
            DataSourceConnItem item = null;
            
            // Matches on Server alone, whatever the Type, and returns the first (newest) match, or
            // null if there is none.
            foreach(DataSourceConnItem _item in ConnList)
            {
                if (_item.Server.Equals(_servename))
                {
                    item = _item;
                    break;
                }
            }
            return item;
        }

       
        /// <summary>
        /// 根据ExcelFileName读取Excel的连接对象
        /// </summary>
        /// <param name="_excelFileName">Excel文件名</param>
        /// <returns></returns>
        public DataSourceConnItem GetExcelConnByExcFileName(String _excelFileName)
        {
            DataSourceConnItem item = null;

            // Compares the whole Excel string with ordinal Equals and returns the first match, or
            // null if there is none.
            foreach (DataSourceConnItem _item in ConnList)
            {
                if (_item.Excel.Equals(_excelFileName))
                {
                    item = _item;
                    break;
                }
            }
            return item;
        }

       /// <summary>
       /// 从配置文件中读取连接记录链表
       /// </summary>
       /// <returns>连接记录数据链表</returns>
        public List<DataSourceConnItem> GetConnHistoryList()
        {
            List<DataSourceConnItem> list = XmlHelper<DataSourceConnItem>.XmlFileToEntityList(file);
            // A null result from the XML helper becomes an empty list, so callers can check Count
            // without a null test.
            if (list == null)
                list = new List<DataSourceConnItem>();
            
            return list;
        }

        /// <summary>
        /// 获取数据库连接数据实例
        /// </summary>
        /// <param name="item">数据源</param>
        /// <returns></returns>
        public BaseDataConnection GetConnection(DataSourceConnItem item)
        {
            return GetConnection(item.Type);
        }

        /// <summary>
        /// 获取数据库连接数据实例
        /// </summary>
        /// <param name="type">连接的类型</param>
        /// <returns></returns>
        public BaseDataConnection GetConnection(string type)
        {
            BaseDataConnection conn = null;
            // Orcale, DBFFile and TextFile types, the empty string and any unknown value all get
            // the generic connection.
            switch (type)
            {
                case SqlServer:
                    conn = new SqlDataConnection();
                    break;
                case ExcelFile:
                    conn = new NPoiExcelDataConnection();
                    break;
                case Access:
                    conn = new AccessDataConnection();
                    break;
                default:
                    conn = new GenDataConnection();
                    break;
            }
            return conn;
        }

    }
}

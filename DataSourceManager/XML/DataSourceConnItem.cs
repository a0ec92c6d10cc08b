/*
 * Holds one saved data-source connection: its type, location, credentials, chosen table, filter
 * and sort, and whether it was the last one selected. ConnectionHistory serializes a list of these
 * to XML. GetName builds the name shown in the tree, which the form also uses to match a connect
 * result to the current selection.
 */
using System;
using System.Data.Common;

using DataSourceManager.Models;
namespace DataSourceManager.XML
{
    public class DataSourceConnItem
    {
        public DataSourceConnItem()
        {
            // Every string except ColumnName starts empty rather than null, so the Equals calls in
            // ConnectionHistory and the concatenation in GetName work on a new item.
            // CreateDateTime uses the current culture's short date format.
            this.Type = "";
            this.Server = "";
            this.Excel = "";
            this.DatabaseName = "";
            this.TableName = "";
            this.UserName = "";
            this.Password = "";
            this.Condition = "";
            this.OrderBy = "";
            this.IsSelected = false;
            this.CreateDateTime = DateTime.Now.ToShortDateString();
        }
        /// <summary>
        /// 数据源类型
        /// 看做数据源长连接类型的连接名称
        /// 支持SqlServer,Orcale,DBFFile,Access,ExcelFile,TextFile 
        /// </summary>
        /// <remarks>
        /// SqlServer;Orcale;DBFFile;Access;ExcelFile;TextFile;
        /// </remarks>
        public String Type { get; set; }

        /// <summary>
        /// Excel数据链接字符，目前没有支持DBF读取
        /// </summary>
        public String Excel { get; set; }

        /// <summary>
        /// SqlServer,Orcale数据库服务地址
        /// </summary>
        public String Server { get; set; }


        /// <summary>
        /// 数据库名
        /// </summary>
        public String DatabaseName { get; set; }

        /// <summary>
        /// 列名称
        /// </summary>
        public String ColumnName { get; set; }

        /// <summary>
        /// 数据库账户名
        /// </summary>
        public String UserName { get; set; }

        /// <summary>
        /// 数据库账户密码
        /// </summary>
        public String Password { get; set; }

        /// <summary>
        /// Sql server 连接方式 true:windows 认证,false:Sql认证
        /// </summary>
        public bool IsWinLogin { get; set; }

        /// <summary>
        /// 表名
        /// </summary>
        public String TableName { get; set; }

        /// <summary>
        /// 查询的条件
        /// </summary>
        public String Condition { get; set; }

        /// <summary>
        /// 查询的排序
        /// </summary>
        public String OrderBy { get; set; }
        
        /// <summary>
        /// 创建日期
        /// </summary>
        public String CreateDateTime { get; set; }
        
        /// <summary>
        /// 最近一次选中的连接
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 属性拷贝
        /// </summary>
        /// <param name="_item"></param>
        public void AttributeCopy(DataSourceConnItem _item)
        {
            // Copies everything except Type, Server, Excel, ColumnName and IsSelected, so the
            // fields AddItem uses to identify a connection stay as they were.
            this.DatabaseName = _item.DatabaseName;
            this.TableName = _item.TableName;
            this.UserName = _item.UserName;
            this.Password = _item.Password;
            this.IsWinLogin = _item.IsWinLogin;
            this.CreateDateTime = _item.CreateDateTime;
            this.Condition = _item.Condition;
            this.OrderBy = _item.OrderBy;
        }

        /// <summary>
        /// 将连接居右清除
        /// </summary>
        public void clear()
        {
            this.Type = "";
            this.Server = "";
            this.DatabaseName = "";
            this.IsWinLogin = false;
            this.Excel = "";
            this.UserName = "";
            this.Password = "";
            this.Condition = "";
            this.OrderBy = "";
            this.TableName = "";
            // Unlike the constructor, this sets CreateDateTime to empty rather than today's date;
            // IsSelected and ColumnName keep their values.
            this.CreateDateTime = "";

        }

        /// <summary>
        /// 获取连接后的名称
        /// </summary>
        /// <returns></returns>
        public String GetName()
        {
            String name = Type + "_";

            // For example, Type SqlServer with Server srv and DatabaseName db gives
            // SqlServer_srv_db. ExcelFile with Excel book.xlsx in any folder gives ExcelFile_book.
            // Any other type gives just the type and an underscore, such as Access_.
            switch (Type)
            {
                case ConnectionHistory.SqlServer:
                    name += this.Server + "_" + this.DatabaseName;
                    break;
                case "ID":
                    break;
                case ConnectionHistory.ExcelFile:
                    name += System.IO.Path.GetFileNameWithoutExtension(this.Excel);
                    break;
                case "..":
                    break;
            }

            return name;
        }
    }
}

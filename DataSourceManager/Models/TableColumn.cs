/*
 * Holds one column's name and type as text, filled by the data sources' GetColumns methods; how
 * the type is written depends on the source.
 */
using System;
namespace DataSourceManager.Models
{
    public class TableColumn
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string Type
        {
            get;
            set;
        }
    }
}

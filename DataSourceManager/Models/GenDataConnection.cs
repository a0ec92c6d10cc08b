/*
 * A data connection whose overrides hold no logic: both Connection overloads report failure, every
 * data, table and column query returns null, and IsConnected still reports true.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DataSourceManager.Models
{
    class GenDataConnection:BaseDataConnection
    {
        public override bool Connection(XML.DataSourceConnItem item)
        {
            return false;

        }

        public override bool Connection(string connStr)
        {
            return false;
        }

        public override DataTable GetData(string strSql)
        {
            return null;
        }

        public override DataTable GetDataSQL(string strSql)
        {
            return null;
        }

        public override DataTable GetData()
        {
            return null;
        }

        public override DataTable GetTables()
        {
            return null;
        }

        public override List<TableColumn> GetColumns(string tablename)
        {
            return null;
        }

        /// <summary>
        /// Reports true although Connection never succeeds, so an IsConnected check alone does not
        /// keep a caller from queries that then return null.
        /// </summary>
        public override bool IsConnected()
        {
            return true;
        }

        public override DataTable GetDat(string sheet)
        {
            return null;
        }
    }
}

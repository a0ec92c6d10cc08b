/*
 * A text-file source with no working reads: every method returns null or false, except
 * IsConnected, which returns true.
 */
using System.Collections.Generic;
using DataSourceManager.XML;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
namespace DataSourceManager.Models
{
    class TxtDataConnection : BaseDataConnection 
    {
        public override bool Connection(DataSourceConnItem item)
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

        public override DataTable GetData()
        {
            return null;
        }


        public override DataTable GetDataSQL(string sql)
        {
            return null;
        }


        public override DataTable GetTables()
        {
            return null;
        }



        public override List<TableColumn> GetColumns(string tablename)
        {
            // Returns null, not an empty list, so the base GetColumns() also returns null when
            // TableName is set.
            return null;
        }


        public override bool IsConnected()
        {
            // Reports connected although nothing is opened, so IsConnected checks pass and callers
            // then get null from the read methods.
            return true;
        }
        //获取EXCEL的Sheet
        public override DataTable GetDat(string sheet)
        {
            return null;
        }
    }
}

/*
 * Holds a table: an id, its column names, and rows of string cells.
 */
using System.Collections.Generic;

namespace DrawToolLib.Hepler
{
    public class AllData
    {
        public int Id { set; get; }
        public List<string> ColumnNamelist { set; get; }
        public List<List<string>> Datalist { set; get; }
    }
}

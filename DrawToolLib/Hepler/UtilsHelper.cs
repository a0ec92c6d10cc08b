/*
 * Input checks and data-source helpers for drawing elements. The checks test a string as
 * digit-only, as a number with bounded integer and fraction digits, as a date, or as starting with
 * a to d. The data-source helpers read lists of dictionaries keyed FirstValue, Type, ColumnName
 * and ID. They join values, build @[...] placeholder text, and find or update graphics elements
 * linked to an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DrawToolLib.Hepler
{
    public class UtilsHelper
    {

        /// <summary>
        /// 是验证只能输入数字
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static bool BolNum(string temp)
        {
            for (int i = 0; i < temp.Length; i++)
            {
                int code = temp[i];
                if (code < 48 || code > 57)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 是否有效数字，整数位数和小数位数由参数指定
        /// </summary>
        /// <param name="s"></param>
        /// <param name="precision"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static bool IsNumber(string s, int precision, int scale)
        {
            if (precision == 0)
            {
                return false;
            }
            string pattern = @"(^\d{1,"+precision+"}";
            if (scale > 0)
            {
                pattern += @"\.\d{0," + scale + @"}$)|" + pattern;
            }
            pattern += "$)";
            return Regex.IsMatch(s, pattern);
        }

        /// <summary>
        /// 是否有效数字，小数保留多少位，不固定
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsNumber1(string s)
        {
            string pre = "";
            string sca = "";
            string[] parts;
            string s1 = s.Replace(",", "");
            if (s1.Contains("."))
            {
                 parts = s1.Split('.');
                 pre = parts[0]; 
                 sca = parts[1];
               
            }
            else
            {
                pre = s1;
            }
            if (pre.Length == 0)
            {
                return false;
            }
            string pattern = @"(^\d{1," + pre.Length + "}";
            if (sca.Length > 0)
            {
                pattern += @"\.\d{0," + sca.Length + @"}$)|" + pattern;
            }
            pattern += "$)";
            return Regex.IsMatch(s1, pattern);
        }

        /// <summary>
        /// 是否为有效日期
        /// </summary>
        public static bool IsData(string strDate)
        {
            DateTime dt;
            bool vaild;
            if (DateTime.TryParse(strDate, out dt))
            {
                vaild = true;
            }
            else
            {
                if (strDate.Length == 8)
                {
                    try
                    {
                        DateTime _dateTime = Convert.ToDateTime(strDate.Substring(0, 4) + "-" + strDate.Substring(4, 2) + "-" + strDate.Substring(6, 2));
                        vaild = true;
                    }

                    catch
                    {
                        vaild = false;
                    }
                }
                else
                {
                    vaild = false;
                }
            }
            return vaild;
        }

        /// <summary>
        /// 是否以字母a到d开头
        /// </summary>
        public static bool IsLetter(string strLetter)
        {
            Regex reg = new Regex("^[a-d]");
            if (reg.IsMatch(strLetter))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Joins each entry's FirstValue in list order, the same as GetFirstValue. An empty list
        /// gives an empty string, and an entry without that key throws KeyNotFoundException.
        /// </summary>
        public static string Variable(List<Dictionary<string, string>> DataSourceList)
        {
            string values = "";
            for (int a = 0; a < DataSourceList.Count; a++)
            {
                values += DataSourceList[a]["FirstValue"];
            }
            return values;
        }

        /// <summary>
        /// Adds one placeholder per entry by its Type: 0 gives @[value], 1 the column name in
        /// @[...], 2 @[Time] and 3 @[Text]. Other types add nothing. Example: type 1 with
        /// ColumnName Qty, then type 2, gives @[Qty]@[Time].
        /// </summary>
        public static string GetText(List<Dictionary<string, string>> DataSourceList)
        {
            string placeholders = "";
            for (int b = 0; b < DataSourceList.Count; b++)
            {
                switch (DataSourceList[b]["Type"])
                {
                    case "0":
                        placeholders += "@[value]";
                        break;
                    case "1":
                        placeholders += string.Format("@[{0}]", DataSourceList[b]["ColumnName"]);
                        break;
                    case "2":
                        placeholders += "@[Time]";
                        break;
                    case "3":
                        placeholders += "@[Text]";
                        break;
                }
            }
            return placeholders;
        }

        public static string GetFirstValue(List<Dictionary<string, string>> DataSourceList)
        {
            string FirstValue = "";
            for (int b = 0; b < DataSourceList.Count; b++)
            {
               FirstValue += DataSourceList[b]["FirstValue"];
            }
            return FirstValue;
        }

        /// <summary>
        /// Returns true at the first data-source entry, in any element, whose ID equals id as text.
        /// Entries lacking an ID key throw inside the try and are skipped.
        /// </summary>
        public static bool ISRelation(GraphicsList graphicsList,int id)
        {
            for (int i = 0; i < graphicsList.Count; i++)
            { 
                for (int b = 0; b < graphicsList[i].DataSourceList.Count; b++)
                {
                    try
                    {
                        string ids = graphicsList[i].DataSourceList[b]["ID"];
                        if (ids == id.ToString())
                        {
                          return true;
                        }
                    }
                    catch
                    { 
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike ISRelation, visits every matching entry: it writes the joined FirstValue of the
        /// given list into the entry and redraws its element. An element with several matching
        /// entries is redrawn once per match. Failures in the lookup or the redraw are swallowed
        /// and the scan continues.
        /// </summary>
        public static void RefreshAssociates(GraphicsList graphicsList, int id, List<Dictionary<string, string>> DataSourceList)
        { 
             for (int i = 0; i < graphicsList.Count; i++)
             { 
                for (int b = 0; b < graphicsList[i].DataSourceList.Count; b++)
                {
                    try
                    {
                        string ids = graphicsList[i].DataSourceList[b]["ID"];
                        if (ids == id.ToString())
                        {
                            graphicsList[i].DataSourceList[b]["FirstValue"] = GetFirstValue(DataSourceList);
                            graphicsList[i].RefreshImage();
                        }
                    }
                    catch
                    {
                    }
                }
             }
        }
    }
}

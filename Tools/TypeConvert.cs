using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

public class TypeConvert
{

    /// <summary>
    /// 转换为坐标点
    /// </summary>
    /// <param name="strValue">{x=98, y=87}</param>
    /// <returns></returns>
    public static Point ToPoint(string strValue)
    {
        // Takes runs of digits with their minus signs: "{X=-5, Y=7}" becomes (-5, 7).
        // Text with fewer than two numbers, or a number too large for int, logs the error and
        // yields (0, 0).
        Regex RegPoint = new Regex(@"-?\d+");
        MatchCollection numlist = RegPoint.Matches(strValue);

        try
        {
            int px = int.Parse(numlist[0].ToString());
            int py = int.Parse(numlist[1].ToString());

            return new Point(px, py);
        }
        catch (Exception ex)
        {
            SimpleLog.Log(ex);
            return new Point(0, 0);
        }
    }

    /// <summary>
    /// 转换为矩形
    /// </summary>
    /// <param name="strValue">{X=0, Y=0, width=10, height=10}</param>
    /// <returns></returns>
    public static Rectangle ToRectangle(string strValue)
    {
        //{X=0,Y=0,width=10,height=10}
        Regex RegPoint = new Regex(@"-?\d+");
        // Reads the first four digit runs in order as X, Y, width, height, so the input must list
        // them in that order. On failure the result is a 10 by 10 rectangle at the origin, not an
        // empty one.
        MatchCollection numlist = RegPoint.Matches(strValue);
        try
        {
            int px = int.Parse(numlist[0].ToString());
            int py = int.Parse(numlist[1].ToString());
            int width = int.Parse(numlist[2].ToString());
            int height = int.Parse(numlist[3].ToString());

            return new Rectangle(px, py, width, height);
        }
        catch (Exception ex)
        {
            SimpleLog.Log(ex);
            return new Rectangle(0, 0, 10, 10);
        }
    }
    /// <summary>
    /// 转换为大小
    /// 格式 {Width=481, Height=401}
    /// </summary>
    /// <param name="strValue"></param>
    /// <returns></returns>
    public static System.Drawing.Size ToSize(string strValue)
    {
        // The first number is taken as width and the second as height, matching "{Width=481,
        // Height=401}".
        Regex RegPoint = new Regex(@"\d+");
        MatchCollection numlist = RegPoint.Matches(strValue);

        try
        {
            int width = int.Parse(numlist[0].ToString());
            int height = int.Parse(numlist[1].ToString());

            return new Size(width, height);
        }
        catch (Exception ex)
        {
            SimpleLog.Log(ex);
            return new Size(0, 0);
        }
    }
    /// <summary>
    /// 获取数字(只获取保留小数点后两位 3456.78)
    /// </summary>
    public static decimal GetNumber(string str)
    {
        // Every character except digits and '.' is removed first, so signs are lost and "-3,456.78
        // kg" gives 3456.78.
        decimal result = 0.00M;
        if (str != null && str != string.Empty)
        {
            // 正则表达式剔除非数字字符（不包含小数点.）
            str = System.Text.RegularExpressions.Regex.Replace(str, @"[^\d.\d]", "");
            // 如果是数字，则转换为decimal类型
            decimal number;
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$") && decimal.TryParse(str, out number))
            {
                // Text that was all removed, or a lone ".", passes the pattern but not TryParse and
                // gives 0; so does "1.2.3", which fails the pattern.
                result = number;
            }
        }
        return result;
    }
    /// <summary>
    /// 获取数字(只获取整数部分 3456)
    /// </summary>
    public static int GetNumberInt(string str)
    {
        // Returns 0 for null, empty or unparsable text, and for values above int.MaxValue; the
        // cast drops the fraction, so "12.9" gives 12.
        int result = 0;
        if (str != null && str != string.Empty)
        {
            // 正则表达式剔除非数字字符（不包含小数点.）
            str = System.Text.RegularExpressions.Regex.Replace(str, @"[^\d.\d]", "");
            // 如果是数字，则取整数部分
            decimal number;
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$") && decimal.TryParse(str, out number) && number <= int.MaxValue)
            {
                result = (int)number;
            }
        }
        return result;
    }
    //反射属性名称（值）
    public static string GetPropertyName<T>(Expression<Func<T, string>> expr)
    {
        //获取属性名称。
        return ((MemberExpression)expr.Body).Member.Name;
    }
}

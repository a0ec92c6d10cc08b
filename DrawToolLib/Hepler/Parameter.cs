/*
 * Holds label-template bounds as mutable public static fields: integer top-left coordinates and
 * decimal bottom-right values; instances carry no state.
 */
namespace DrawToolLib.Hepler
{
    public class Parameter
    {   /// <summary>
        /// 标签模板左上边界坐标
        /// </summary>
        public static int boundary_x = 0;
        public static int boundary_y = 0;
        /// <summary>
        /// 标签模板右下边界坐标
        /// </summary>
        public static decimal boundary_right = 53;
        public static decimal boundary_lower = 30;

        public Parameter()
        {
         
        }
    }
}

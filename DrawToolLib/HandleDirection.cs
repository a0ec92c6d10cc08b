/*
 * Integer codes 1 to 8 for the handles of a shape, running clockwise from UperLeft around to
 * MiddleLeft.
 */
namespace DrawToolLib {
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class HandleDirection {
        // Fields
        public const int UperLeft = 1;
        public const int UperCenter = 2;
        public const int UperRight = 3;
        public const int MiddleRight = 4;
        public const int LowerRight = 5;
        public const int LowerCenter = 6;
        public const int LowerLeft = 7;
        public const int MiddleLeft = 8;
    }
}

/*
 * Converts lengths between dots and the Mm, Cm, Inch and Dot units, and between screen pixels and
 * printer dots. All of its static methods share no state beyond a fixed unit-to-label table. With
 * zoom 1, UnitToDot reverses DotToUnit. The pixel helpers read the screen resolution anew on each
 * call.
 */
namespace DrawToolLib {
    using System;
    using Tools;
    using System.Collections.Generic;
    using System.Diagnostics;
using System.Drawing;

    public abstract class MeasuringUtility {
        /// <summary>
        /// Filled once in the static constructor and only read afterwards; GetString throws
        /// KeyNotFoundException for any value outside these four.
        /// </summary>
        private static readonly Dictionary<MeasureUnit, string> strings;

        static MeasuringUtility() {
            strings = new Dictionary<MeasureUnit, string>();
            strings.Add(MeasureUnit.Mm, "mm");
            strings.Add(MeasureUnit.Cm, "cm");
            strings.Add(MeasureUnit.Inch, "inch");
            strings.Add(MeasureUnit.Dot, "dot");
        }

        public static string GetString(MeasureUnit u) {
            return MeasuringUtility.strings[u];
        }

        public static MeasureUnit GetUnit(string name) {
            // Enum.Parse is case-sensitive, also accepts numeric strings, and throws
            // ArgumentException for an unknown name.
            return (MeasureUnit) Enum.Parse(typeof(MeasureUnit), name);
        }

        public static float DotToUnit(int dots, MeasureUnit u, double dpi) {
            switch (u) {
                case MeasureUnit.Mm:
                    // Example: 160 dots with dpi 8 gives 160 for Mm, 16 for Cm and about 6.30 for
                    // Inch; dots * 8 is an int product.
                    return (float)(dots * 8 / dpi);

                case MeasureUnit.Cm:
                    return (float)(dots * 0.8 / dpi);

                case MeasureUnit.Inch:
                    return (float)(dots * 8 / dpi / 25.4);

                case MeasureUnit.Dot:
                    return (float) dots;
            }
            // Unlisted values assert only in debug builds; release builds return 0.
            Debug.Assert(false, "invalid enum value");
            return 0f;
        }

        public static double DotToUnit(double dots, MeasureUnit u, double dpi) {
            switch (u) {
                case MeasureUnit.Mm:
                    return dots * 8d / dpi;

                case MeasureUnit.Cm:
                    return dots * 0.8 / dpi;

                case MeasureUnit.Inch:
                    return dots * 8d / dpi / 25.4;

                case MeasureUnit.Dot:
                    return dots;
            }
            Debug.Assert(false, "invalid enum value");
            return 0d;
        }

        public static double UnitToDot(
            double units,
            MeasureUnit u,
            double dpi,
            double zoom) {
            switch (u) {
                case MeasureUnit.Mm:
                    return zoom * dpi * units / 8d;

                case MeasureUnit.Cm:
                    return zoom * dpi * units / 0.8;

                case MeasureUnit.Inch:
                    // Reverses the Inch case: 6.30 units at dpi 8 and zoom 1 gives back about 160.
                    return zoom * dpi * units / 8d * 25.4;

                case MeasureUnit.Dot:
                    return zoom * units;
            }
            Debug.Assert(false, "invalid enum value");
            return 0d;
        }
        /// <summary>
        /// 像素点转化为点
        /// </summary>
        public static int Pixel2Dot(int pixel, int dpi) {
            // The cast truncates toward zero: 300 pixels at dpi 254 gives 30.
            return (int)((double)pixel / dpi * 25.4);
        }
		/// <summary>
		/// 像素点转化为点
		/// </summary>
		public static int Pixel2Dot(float pixel, int dpi) {
			return (int)(pixel / dpi * 25.4);
		}
		/// <summary>
		/// 点转化为像素点
		/// </summary>
		public static int Dot2Pixel(int dot, int dpi) {
            // Here 30 at dpi 254 gives 300, but truncation can make a round trip through Pixel2Dot
            // lose one.
            return (int)(dot*dpi/25.4);
        }
		/// <summary>
		/// 横坐标像素点转换为打印机的点
		/// </summary>
		public static int xPixel2pDot(int pixel,int dpi) {
			int result = 0;
			// IntPtr.Zero gives a desktop Graphics whose DpiX is the screen resolution; 96 pixels
			// at dpi 203 and DpiX 96 give 203.
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) {
				float xRes = g.DpiX;																	//电脑分辨率
				result = (int)(pixel*(dpi/xRes));												//打印机分辨率
			}
			return result;
		}
		/// <summary>
		/// 纵坐标像素点转换为打印机的点
		/// </summary>
		public static int yPixel2pDot(int pixel, int dpi) {
			int result = 0;
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) {
				float yRes = g.DpiY;																	//电脑分辨率
				result = (int)(pixel*(dpi/yRes));												//打印机分辨率
			}
			return result;
		}
	}
}

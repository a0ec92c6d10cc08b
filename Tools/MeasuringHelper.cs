/*
 * Converts lengths between printer dots and physical units (mm, cm, inch) at a given dpi, and
 * between screen pixels and printer dots, using 25.4 mm per inch. A static dictionary filled once
 * by the static constructor maps each unit to its short label. Most methods are pure arithmetic;
 * the x/y variants also query the screen's dpi.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Tools
{
	
	public enum MeasureUnit
	{
		Mm,
		Cm,
		Dot,
		Inch
	}
	public class MeasuringHelper
	{		

		/// <summary>
		/// Holds one entry per MeasureUnit member; GetString uses the indexer, so a value outside
		/// the enum throws KeyNotFoundException.
		/// </summary>
		static Dictionary<MeasureUnit, string> strings;
		static MeasuringHelper()
		{
			strings = new Dictionary<MeasureUnit, string>();
			strings.Add(MeasureUnit.Mm,"mm");
			strings.Add(MeasureUnit.Cm,"cm");
			strings.Add(MeasureUnit.Inch,"inch");
			strings.Add(MeasureUnit.Dot,"dot");
		}
		public static string GetString(MeasureUnit u)
		{			
			return strings[u];
		}

		/// <summary>
		/// Divides dots by dpi to get inches, then scales: 600 dots at 300 dpi gives 2 inch, 50.8
		/// mm or 5.08 cm; Dot returns the count unchanged.
		/// </summary>
		public static float DotToUnit(int dots, MeasureUnit u, int dpi)
		{
			switch(u)
			{
				case MeasureUnit.Mm:
					return (float)(dots*25.4/dpi);
				case MeasureUnit.Cm:
					return (float)(dots*2.54/dpi);
				case MeasureUnit.Inch:
					return ((float)dots/dpi);
					
				case MeasureUnit.Dot:
					return dots;
				default:
					// An unknown unit fails the assertion in debug builds and returns 0 in release
					// builds.
					Debug.Assert(false,"invalid enum value");
					return 0;
			}
		}
		public static double DotToUnit(double dots, MeasureUnit u, int dpi)
		{
			switch(u)
			{
				case MeasureUnit.Mm:
					return dots*25.4/dpi;
				case MeasureUnit.Cm:
					return dots*2.54/dpi;
				case MeasureUnit.Inch:
					return dots/dpi;
					
				case MeasureUnit.Dot:
					return dots;
				default:
					Debug.Assert(false,"invalid enum value");
					return 0;
			}
		}
		
		/// <summary>
		/// Inverse of DotToUnit with a zoom factor: 10 mm at 300 dpi and zoom 1 gives 300*10/25.4 ≈
		/// 118.1 dots; Dot units are only multiplied by zoom.
		/// </summary>
		public static double UnitToDot(double units, MeasureUnit u, double dpi,double zoom)
		{
			switch(u)
			{
				case MeasureUnit.Mm:
					return  zoom*dpi*units/25.4;
				case MeasureUnit.Cm:
					return  zoom*dpi*units/2.54;
				case MeasureUnit.Inch:
					return  zoom*dpi*units;
					
				case MeasureUnit.Dot:
					return zoom*units;
				default:
					Debug.Assert(false,"invalid enum value");
					return 0;
			}
		}
		//屏幕像素转打印分辨率
		public static int Pixel2Dot(int pixel, int dpi)
		{
			// Pixels over dpi gives inches, times 25.4 gives millimetres, truncated toward zero:
			// 96 px at 96 dpi gives 25.
			int dots = (int)((double)pixel / dpi * 25.4); //转成毫米
			return dots;
		}

		//屏幕像素转打印分辨率,屏幕像素
		public static int Pixel2Dot(float pixel, int dpi)
		{
			int dots = (int)(pixel / dpi * 25.4); //转成毫米
			return dots;
		}
		public static int Dot2Pixel(int dot, int dpi)
		{
			// Multiplies in int before dividing by 25.4, treating dot as millimetres: 25 at 96 dpi
			// gives 2400/25.4 ≈ 94.5, truncated to 94.
			int pixel = (int)(dot*dpi/25.4);
			return pixel;
		}		

		//根据分辨率转顶点 x（打印分辨率 ）转y（像素）
		public static int xPixel2pDot(int pixel, int dpi)
		{
			int realpixel = 0;
			// A Graphics for handle zero reports the screen's dpi and is disposed by the using
			// block; dpi/dpix is float division, so 100 px at dpi 300 on a 96 dpi screen gives
			// 312.5, truncated to 312.
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
			{
				float dpix = g.DpiX;
				realpixel = (int)(pixel * (dpi / dpix));
			}
			return realpixel;
		}

		//根据分辨率转顶点 y（打印分辨率 ）转y（像素）
		public static int yPixel2pDot(int pixel, int dpi)
		{
			int realpixel = 0;
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
			{
				float dpiy = g.DpiY;
				realpixel = (int)(pixel * (dpi / dpiy));
			}
			return realpixel;
		}
	}
}

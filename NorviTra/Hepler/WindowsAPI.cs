using System;
using System.Runtime.InteropServices;

namespace NorviTra.Hepler
{
    /// <summary>
    /// 加载封装库
    /// </summary>
    public class WindowsAPI
    {
        /// <summary>
        /// 加载dll 原来的
        /// 参见要加载的dll与源代码等于dll生成路径与定位
        /// </summary>
        /// <param name="printerName">打印机名称</param>
        /// <param name="pbBuffer">发送数据转为字节</param>
        /// <param name="dwBufferBytes">字节长度</param>
        /// <returns></returns>
        [DllImport("Printer")]
        public static extern int WriteDataToPrinter(string printerName, byte[] pbBuffer, long dwBufferBytes);



        /// <summary>
        /// 发送ESC/CMML指令给LPT，可以使用CMML的PPA指令设置裁切
        /// </summary>
        /// <param name="hdc"></param>
        /// <param name="nEscape"></param>
        /// <param name="cbInput"></param>
        /// <param name="lpszInData"></param>
        /// <param name="cbOutput"></param>
        /// <param name="lpszOutData"></param>
        /// <returns></returns>
        [DllImport("gdi32.dll")]
        public static extern int ExtEscape(IntPtr hdc, int nEscape, int cbInput, IntPtr lpszInData, int cbOutput, IntPtr lpszOutData);

        /// <summary>
        /// 创建DC句柄
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, IntPtr lpszOutput, IntPtr lpInitData);
    }
}

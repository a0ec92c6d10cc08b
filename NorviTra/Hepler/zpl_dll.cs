/*
 * Declares entry points into the native ZPL_SDK library, plus an instance field for a printer
 * handle. Every call takes that handle as an int, and PrinterCreator fills it through its ref
 * parameter.
 */
using PrinterManager.ZPL;
using System.Runtime.InteropServices;

namespace NorviTra.Hepler
{
    public class zpl_dll
    {
        public int printer;
        [DllImport("ZPL_SDK")]
        public static extern int PrinterCreator(ref int printer, string model);
        [DllImport("ZPL_SDK")]
        public static extern int PortOpen(int printer, string portSetting);
        [DllImport("ZPL_SDK")]
        public static extern int DirectIO(int printer, byte[] writeData, int writeNum, byte[] readData, int readNum, ref int preadedNum);
        [DllImport("ZPL_SDK")]
        public static extern int ZPL_EndFormat(int printer);
        [DllImport("ZPL_SDK")]
        public static extern int PortClose(int printer);
        [DllImport("ZPL_SDK")]
        public static extern int PrinterDestroy(int printer);

    }


}

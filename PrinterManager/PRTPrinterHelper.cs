using System;
using System.IO;
using System.Text;

namespace PrinterManager
{
    public static class PRTPrinterHelper
    {
        /// <summary>
        /// Hands the ZPL text to the printer. The printer is the file or device named by the
        /// environment variable LABEL_PRINTER (for example a printer port such as /dev/usb/lp0);
        /// when it names a folder, each job is written there as a new .zpl file. Returns false when
        /// no printer is named or writing fails.
        /// </summary>
        public static bool SendToPrinter(string zpl)
        {
            string target = Environment.GetEnvironmentVariable("LABEL_PRINTER");
            if (string.IsNullOrEmpty(target)) return false;
            try
            {
                if (Directory.Exists(target))
                    target = Path.Combine(target, "label" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".zpl");
                byte[] data = Encoding.UTF8.GetBytes(zpl);
                using (FileStream port = new FileStream(target, FileMode.OpenOrCreate, FileAccess.Write))
                    port.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

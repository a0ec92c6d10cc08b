using System.Configuration;

namespace PrinterManager
{
    public static class PrinterSet
    {
        /// <summary>
        /// The printer saved in the program's settings (appSettings "PrinterName" and "PrinterDpi"
        /// of the program's .config file), or null when no printer is saved.
        /// </summary>
        public static Printer GetSavePrinter()
        {
            string name = ConfigurationManager.AppSettings["PrinterName"];
            if (string.IsNullOrEmpty(name)) return null;
            Printer printer = new Printer();
            printer.Name = name;
            int dpi;
            if (int.TryParse(ConfigurationManager.AppSettings["PrinterDpi"], out dpi)) printer.Dpi = dpi;
            return printer;
        }
    }
}

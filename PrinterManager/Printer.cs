namespace PrinterManager
{
    /// <summary>
    /// The label printer the designer prints to: its name and its resolution in dots per inch,
    /// which the ZPL commands convert screen pixels to.
    /// </summary>
    public class Printer
    {
        public string Name { get; set; }

        public int Dpi { get; set; }

        public Printer()
        {
            Name = "";
            Dpi = 203;
        }
    }
}

namespace DrawToolLib
{
    /// <summary>
    /// Drawing tools of the canvas; the names match the tags of the designer's tool buttons.
    /// </summary>
    public enum DrawToolType
    {
        Pointer,
        Rectangle,
        SolidRectangle,
        RoundRectangle,
        Ellipse,
        Diamond,
        Triangle,
        Line,
        LineVertical,
        LineHorizontal,
        Image,
        Barcode,
        QRCode,
        PDF417,
        WinText,
        RFID,
        NumberOfDrawTools
    }
}

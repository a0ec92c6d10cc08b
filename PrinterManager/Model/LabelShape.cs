namespace PrinterManager.Model
{
    /// <summary>Outline of the label paper; LabelPage.Shape holds the name ("" means Rectangle).</summary>
    public enum LabelShape
    {
        Rectangle
    }
}

namespace DrawToolLib
{
    /// <summary>
    /// Where an element's data comes from: fixed text, a data source column, a counter, or the
    /// time.
    /// </summary>
    public enum DataType
    {
        Normal = 0,
        DataSource = 1,
        Format = 2,
        SystemTime = 3,
        NormalTime = 4
    }

    /// <summary> Line style of the round rectangle and triangle (value of DrawObject.DashStyle). </summary>
    public enum DashStyles
    {
        Solid = 0,
        Dash = 1,
        DashDot = 2
    }

    /// <summary> Line style of the diamond (value of DrawObject.DashStyle). </summary>
    public enum enPenType
    {
        Solid = 0,
        Dash = 1,
        DashDot = 2
    }

    /// <summary> Corner handles, numbered as the handles of a rectangle. </summary>
    public enum DrawMarker
    {
        TopLeft = 1,
        TopRight = 3,
        BottomRight = 5,
        BottomLeft = 7
    }

    public enum MirrorType
    {
        None,
        Horizontal,
        Vertical
    }

    public enum HalftoneType
    {
        None,
        ErrorDiffusion
    }
}

namespace DrawToolLib.Hepler
{
    /// <summary> Position of a table cell's text inside the cell. </summary>
    public enum enumTxtLocation
    {
        LeftUp,
        MiddleUp,
        RightUp,
        LeftMiddle,
        Middle,
        RightMiddle,
        LeftDown,
        MiddleDown,
        RightDown
    }
}

namespace LabelDesigner.AppHelper
{
    /// <summary>
    /// Application-wide context object; MainForm creates one at start-up and keeps it.
    /// </summary>
    public class AppContext
    {
    }
}

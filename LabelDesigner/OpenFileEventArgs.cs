using System;

namespace LabelDesigner
{
    /// <summary>
    /// Event data of OpenFileEventHandler; it carries nothing beyond EventArgs.
    /// </summary>
    public class OpenFileEventArgs : EventArgs
    {
    }
}

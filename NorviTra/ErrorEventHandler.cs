/*
 * Declares four event delegates for opening files, exporting, loading and saving; the load and
 * save delegates share SerializationEventArgs as their argument type.
 */
using System;
using LabelDesigner;

namespace NorviTra 
{
    #region Event Delegate
    public delegate void OpenFileEventHandler(object sender, OpenFileEventArgs e);
    public delegate void ExportEventHandler(object sender, ExportEventArgs e);
    public delegate void LoadEventHandler(object sender, SerializationEventArgs e);
    public delegate void SaveEventHandler(object sender, SerializationEventArgs e);
    #endregion

}

namespace LabelDesigner
{
	/// <summary>
	/// Raised for export operations; the event data is ExportEventArgs.
	/// </summary>
	public delegate void ExportEventHandler(object sender, ExportEventArgs e);

	/// <summary>
	/// Event data of ExportEventHandler; it carries nothing beyond EventArgs.
	/// </summary>
	public class ExportEventArgs : System.EventArgs
	{
	}
}

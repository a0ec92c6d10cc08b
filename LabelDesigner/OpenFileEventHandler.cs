/*
 * Declares the handler signature for events carrying OpenFileEventArgs data.
 */
namespace LabelDesigner
{
	public delegate void OpenFileEventHandler(object sender, OpenFileEventArgs e);
}

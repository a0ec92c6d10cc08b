/*
 * Declares separate load and save handler signatures sharing SerializationEventArgs.
 */
namespace LabelDesigner
{
	public delegate void LoadEventHandler(object sender, SerializationEventArgs e);
	public delegate void SaveEventHandler(object sender, SerializationEventArgs e);
}

/*
 * Contract letting callers push a status text to a splash form.
 */
namespace LabelDesigner.SplashScreen
{
    public interface ISplashForm
    {
        void SetStatusInfo(string NewStatusInfo);
    }
}

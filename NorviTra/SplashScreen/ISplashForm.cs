/*
 * Defines a contract for objects that accept a new status text string.
 */
using System.Windows.Forms;

namespace NorviTra.SplashScreen
{
    public interface ISplashForm
    {
        void SetStatusInfo(string NewStatusInfo);
    }
}

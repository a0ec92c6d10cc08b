using System;
using System.Windows.Forms;

namespace LabelDesigner.SplashScreen
{
    /// <summary>
    /// Shows the splash form while MainForm starts: Show opens it without blocking, Status
    /// passes a line to it, Close removes it.
    /// </summary>
    public static class Splasher
    {
        private static Form splashForm;

        public static void Show(Type splashFormType)
        {
            if (splashForm != null) return;
            splashForm = (Form)Activator.CreateInstance(splashFormType);
            splashForm.Show();
            Application.DoEvents();
        }

        public static string Status
        {
            set
            {
                ISplashForm splash = splashForm as ISplashForm;
                if (splash == null) return;
                splash.SetStatusInfo(value);
                Application.DoEvents();
            }
        }

        public static void Close()
        {
            if (splashForm == null) return;
            splashForm.Close();
            splashForm.Dispose();
            splashForm = null;
        }
    }
}

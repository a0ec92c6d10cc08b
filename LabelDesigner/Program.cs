using System;
using System.Windows.Forms;

namespace LabelDesigner
{
    static class Program
    {
        /// <summary>
        /// The first argument is a label file to open at start (a .tsk); without one MainForm gets "".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args.Length > 0 ? args[0] : ""));
        }
    }
}

using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CustomControls.CloudControls.Helper
{
    /// <summary>
    /// The "loading" box that OptionNavigation shows over its icon area while a category loads.
    /// ShowLoadingScreen is called from a pool thread, so the box runs its own message loop on a
    /// thread of its own; CloseForm may be called from any thread.
    /// </summary>
    public static class LoadingHelper
    {
        private static Form loadingForm;

        /// <summary>
        /// Shows the box centred in the screen rectangle given by screenLocation and size, and
        /// returns once it is shown.
        /// </summary>
        public static void ShowLoadingScreen(Size size, Point screenLocation)
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                Form form = new Form();
                form.FormBorderStyle = FormBorderStyle.None;
                form.ShowInTaskbar = false;
                form.TopMost = true;
                form.StartPosition = FormStartPosition.Manual;
                form.BackColor = Color.White;
                form.Size = new Size(120, 48);
                form.Location = new Point(screenLocation.X + (size.Width - form.Width) / 2, screenLocation.Y + (size.Height - form.Height) / 2);
                Label label = new Label();
                label.Text = "加载中...";
                label.Dock = DockStyle.Fill;
                label.TextAlign = ContentAlignment.MiddleCenter;
                form.Controls.Add(label);
                form.Shown += (s, e) => shown.Set();
                loadingForm = form;
                Application.Run(form);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
        }

        public static void CloseForm()
        {
            Form form = loadingForm;
            loadingForm = null;
            if (form != null && !form.IsDisposed)
                form.Invoke(new MethodInvoker(form.Close));
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace CustomControls.CloudControls.Helper
{
    /// <summary>
    /// The "loading" box that OptionNavigation shows over its icon area while a category loads.
    /// Both methods are called from pool threads; they hand the work to the UI thread of the
    /// program's first open window without waiting for it, so show and close keep their order.
    /// </summary>
    public static class LoadingHelper
    {
        private static Form loadingForm;

        /// <summary>
        /// Shows the box centred in the screen rectangle given by screenLocation and size.
        /// </summary>
        public static void ShowLoadingScreen(Size size, Point screenLocation)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner == null) return;
            owner.BeginInvoke(new MethodInvoker(() =>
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
                loadingForm = form;
                form.Show();
            }));
        }

        public static void CloseForm()
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner == null) return;
            owner.BeginInvoke(new MethodInvoker(() =>
            {
                if (loadingForm != null)
                    loadingForm.Close();
                loadingForm = null;
            }));
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace LabelDesigner.AidForm.LoginForm
{
    /// <summary>
    /// Sign-up by e-mail, opened from the phone registration window's link.
    /// </summary>
    public class EMailRegistrationForm : Form
    {
        public EMailRegistrationForm()
        {
            Text = "邮箱注册";
            ClientSize = new Size(420, 520);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
        }
    }
}

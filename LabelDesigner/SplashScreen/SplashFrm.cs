using System.Drawing;
using System.Windows.Forms;

namespace LabelDesigner.SplashScreen
{
    /// <summary>
    /// The start-up screen: the program's name and the current start-up step.
    /// </summary>
    public class SplashFrm : Form, ISplashForm
    {
        private Label labelTitle;
        private Label labelStatus;

        public SplashFrm()
        {
            labelTitle = new Label();
            labelStatus = new Label();
            labelTitle.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            labelTitle.ForeColor = Color.FromArgb(0, 122, 204);
            labelTitle.Location = new Point(20, 40);
            labelTitle.Size = new Size(360, 50);
            labelTitle.Text = Application.ProductName;
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            labelStatus.Location = new Point(20, 150);
            labelStatus.Size = new Size(360, 24);
            labelStatus.TextAlign = ContentAlignment.MiddleLeft;
            BackColor = Color.White;
            ClientSize = new Size(400, 200);
            Controls.Add(labelTitle);
            Controls.Add(labelStatus);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public void SetStatusInfo(string NewStatusInfo)
        {
            labelStatus.Text = NewStatusInfo;
        }
    }
}

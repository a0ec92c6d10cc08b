using System.Drawing;
using System.Windows.Forms;

namespace FormBase
{
    /// <summary>
    /// Base of the program's dialogs: a title area docked at the top that shows Title. A derived form
    /// adds its own root panel and brings it in front (Controls.SetChildIndex(panel, 0)), so that the
    /// panel fills the space below the title area.
    /// </summary>
    public class FormBase : Form
    {
        private readonly Label lblTitle;

        public FormBase()
        {
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 30;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Padding = new Padding(8, 0, 0, 0);
            lblTitle.BackColor = Color.FromArgb(129, 146, 178);
            lblTitle.ForeColor = Color.White;
            lblTitle.Name = "lblTitle";
            Controls.Add(lblTitle);
        }

        /// <summary>
        /// The caption shown in the title area, apart from Form.Text.
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
    }
}

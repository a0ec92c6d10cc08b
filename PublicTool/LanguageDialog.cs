using System;
using System.Drawing;
using System.Windows.Forms;

namespace PublicTool
{
    /// <summary>
    /// Lets the user choose the interface language. currentlang takes the language in use (a
    /// language code such as "zh", or a culture name) and gives back the culture name of the
    /// choice: "zh-CN", "en-US" or "pt-PT".
    /// </summary>
    public class LanguageDialog : Form
    {
        private static readonly string[] Cultures = { "zh-CN", "en-US", "pt-PT" };
        private static readonly string[] Names = { "中文", "English", "Português" };

        private ComboBox cboLanguage;
        private Button btnOK;
        private Button btnCancel;

        public LanguageDialog()
        {
            cboLanguage = new ComboBox();
            btnOK = new Button();
            btnCancel = new Button();

            cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLanguage.Location = new Point(20, 20);
            cboLanguage.Size = new Size(250, 24);
            cboLanguage.Items.AddRange(Names);
            cboLanguage.SelectedIndex = 0;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(110, 64);
            btnOK.Size = new Size(75, 26);
            btnOK.Text = "OK";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(195, 64);
            btnCancel.Size = new Size(75, 26);
            btnCancel.Text = "Cancel";

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(290, 106);
            Controls.Add(cboLanguage);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = "Language";
        }

        public string currentlang
        {
            get { return Cultures[cboLanguage.SelectedIndex]; }
            set
            {
                for (int i = 0; i < Cultures.Length; i++)
                {
                    // "zh", "zh-TW" and "zh-CN" all select 中文.
                    if (value.Substring(0, 2) == Cultures[i].Substring(0, 2)) cboLanguage.SelectedIndex = i;
                }
            }
        }
    }
}

/*
 * Shows a borderless, topmost dialog that lists every installed font family name in a combo box
 * and returns the chosen name. The constructor sets the UI culture from a language stored in a
 * settings file before building the form, so localized resources load in that language. Confirm
 * copies the combo text into FontName and ends the dialog with OK; either close button ends it
 * with No.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Threading;
namespace Tools
{
    public partial class SelectFontDialog : Form
    {
        /// <summary>
        /// Read by the caller after the dialog returns OK; it holds cbbAddFont.Text, which may be
        /// typed text that matches no listed font.
        /// </summary>
        public string FontName = "";
        public SelectFontDialog()
        {

            string language = XmlHelper<object>.Read(Application.StartupPath + "\\Default.dll", "Default//DefaultLanguage", "");
            // Must run before InitializeComponent, because ApplyResources picks resources for the
            // current UI culture.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);

            InitializeComponent();

            InstalledFontCollection allFonts = new InstalledFontCollection();
            // Copies the family names into an array so AddRange inserts them in one call, in the
            // collection's order.
            object[] familyNames = new object[allFonts.Families.Length];
            for (int i = 0; i < familyNames.Length; i++)
            {
                familyNames[i] = allFonts.Families[i].Name;
            }
            cbbAddFont.Items.AddRange(familyNames);
        }
        //数据绑定
        private void BindDataCoboBox<T>(ComboBox comboBox, List<T> list, string key, string value)
        {
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = list;

            comboBox.DataSource = bindingSource;
            comboBox.ValueMember = key;
            comboBox.DisplayMember = value;
            comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        private void AddFontDialogEx_Activated(object sender, EventArgs e)
        {
            this.labFontName.Focus();
        }
        private void btnAddConfrim_Click(object sender, EventArgs e)
        {
            FontName = cbbAddFont.Text;
            // On a modal form, setting DialogResult closes it and ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Handles both btnClose and btnClose1.
            Close();
            this.DialogResult = DialogResult.No;
        }
        //Mouse
        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            // Hover uses the same dark blue and white as the confirm button's default look; the
            // leave handlers restore white and grey.
            btnClose.BackColor = Color.FromArgb(0, 53, 145);
            btnClose.ForeColor = Color.FromArgb(255, 255, 255);
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.BackColor = Color.FromArgb(255, 255, 255);
            btnClose.ForeColor = Color.FromArgb(83, 93, 108);
        }

        private void btnAddConfrim_MouseLeave(object sender, EventArgs e)
        {
            btnAddConfrim.BackColor = Color.FromArgb(255, 255, 255);
            btnAddConfrim.ForeColor = Color.FromArgb(83, 93, 108);
        }

        private void btnAddConfrim_MouseEnter(object sender, EventArgs e)
        {
            btnAddConfrim.BackColor = Color.FromArgb(0, 53, 145);
            btnAddConfrim.ForeColor = Color.FromArgb(255, 255, 255);
        }
    }
}

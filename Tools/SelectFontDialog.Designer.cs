namespace Tools
{
    partial class SelectFontDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFontDialog));
            this.labFontName = new System.Windows.Forms.Label();
            this.cbbAddFont = new System.Windows.Forms.ComboBox();
            this.btnAddConfrim = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labFontName
            // 
            resources.ApplyResources(this.labFontName, "labFontName");
            this.labFontName.Name = "labFontName";
            // 
            // cbbAddFont
            // 
            this.cbbAddFont.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbbAddFont.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.cbbAddFont, "cbbAddFont");
            this.cbbAddFont.FormattingEnabled = true;
            this.cbbAddFont.Name = "cbbAddFont";
            // 
            // btnAddConfrim
            // 
            this.btnAddConfrim.BackColor = System.Drawing.Color.FromArgb(0, 53, 145);
            this.btnAddConfrim.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 220, 230);
            this.btnAddConfrim.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAddConfrim, "btnAddConfrim");
            this.btnAddConfrim.ForeColor = System.Drawing.Color.White;
            this.btnAddConfrim.Name = "btnAddConfrim";
            this.btnAddConfrim.Tag = "0";
            this.btnAddConfrim.UseVisualStyleBackColor = false;
            this.btnAddConfrim.Click += new System.EventHandler(this.btnAddConfrim_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(214, 220, 230);
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(83, 93, 108);
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClose1
            // 
            resources.ApplyResources(this.btnClose1, "btnClose1");
            this.btnClose1.FlatAppearance.BorderSize = 0;
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.UseVisualStyleBackColor = true;
            this.btnClose1.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.labFontName);
            this.panel1.Controls.Add(this.btnClose1);
            this.panel1.Controls.Add(this.btnAddConfrim);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.cbbAddFont);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // SelectFontDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(129, 146, 178);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFontDialogEx";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.AddFontDialogEx_Activated);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labFontName;
        private System.Windows.Forms.ComboBox cbbAddFont;
        private System.Windows.Forms.Button btnAddConfrim;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.Panel panel1;
    }
}

using System.Drawing;
using System.Windows.Forms;
using CustomControls.Properties;

namespace CustomControls.CloudControls
{
    partial class OptionNavigation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Content1 = new System.Windows.Forms.TableLayoutPanel();
            this.pl_left = new System.Windows.Forms.Panel();
            this.tlp_Content_Right = new System.Windows.Forms.TableLayoutPanel();
            this.pl_content_right_top = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.pl_content_right_bottom = new System.Windows.Forms.Panel();
            this.flp_content = new System.Windows.Forms.FlowLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.stv = new CustomControls.SenseTreeView();
            this.tlp_Content1.SuspendLayout();
            this.pl_left.SuspendLayout();
            this.tlp_Content_Right.SuspendLayout();
            this.pl_content_right_top.SuspendLayout();
            this.pl_content_right_bottom.SuspendLayout();
            this.flp_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp_Content1
            // 
            this.tlp_Content1.BackColor = System.Drawing.Color.Gainsboro;
            this.tlp_Content1.ColumnCount = 2;
            this.tlp_Content1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 177F));
            this.tlp_Content1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Content1.Controls.Add(this.pl_left, 0, 0);
            this.tlp_Content1.Controls.Add(this.tlp_Content_Right, 1, 0);
            this.tlp_Content1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Content1.Location = new System.Drawing.Point(0, 0);
            this.tlp_Content1.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Content1.Name = "tlp_Content1";
            this.tlp_Content1.RowCount = 1;
            this.tlp_Content1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Content1.Size = new System.Drawing.Size(551, 420);
            this.tlp_Content1.TabIndex = 0;
            // 
            // pl_left
            // 
            this.pl_left.BackColor = System.Drawing.Color.Silver;
            this.pl_left.Controls.Add(this.stv);
            this.pl_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_left.Location = new System.Drawing.Point(0, 0);
            this.pl_left.Margin = new System.Windows.Forms.Padding(0);
            this.pl_left.Name = "pl_left";
            this.pl_left.Padding = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.pl_left.Size = new System.Drawing.Size(177, 420);
            this.pl_left.TabIndex = 0;
            // 
            // tlp_Content_Right
            // 
            this.tlp_Content_Right.BackColor = System.Drawing.Color.Gainsboro;
            this.tlp_Content_Right.ColumnCount = 1;
            this.tlp_Content_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Content_Right.Controls.Add(this.pl_content_right_top, 0, 0);
            this.tlp_Content_Right.Controls.Add(this.pl_content_right_bottom, 0, 1);
            this.tlp_Content_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Content_Right.Location = new System.Drawing.Point(180, 3);
            this.tlp_Content_Right.Name = "tlp_Content_Right";
            this.tlp_Content_Right.RowCount = 2;
            this.tlp_Content_Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp_Content_Right.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Content_Right.Size = new System.Drawing.Size(368, 414);
            this.tlp_Content_Right.TabIndex = 1;
            // 
            // pl_content_right_top
            // 
            this.pl_content_right_top.BackColor = System.Drawing.Color.Gainsboro;
            this.pl_content_right_top.Controls.Add(this.lbl_Title);
            this.pl_content_right_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_content_right_top.Location = new System.Drawing.Point(3, 3);
            this.pl_content_right_top.Name = "pl_content_right_top";
            this.pl_content_right_top.Size = new System.Drawing.Size(362, 34);
            this.pl_content_right_top.TabIndex = 0;
            this.pl_content_right_top.Resize += new System.EventHandler(this.pl_content_right_top_Resize);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Location = new System.Drawing.Point(159, 10);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(55, 15);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "我是标题";
            // 
            // pl_content_right_bottom
            // 
            this.pl_content_right_bottom.BackColor = System.Drawing.Color.Gainsboro;
            this.pl_content_right_bottom.Controls.Add(this.flp_content);
            this.pl_content_right_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_content_right_bottom.Location = new System.Drawing.Point(0, 40);
            this.pl_content_right_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.pl_content_right_bottom.Name = "pl_content_right_bottom";
            this.pl_content_right_bottom.Padding = new System.Windows.Forms.Padding(10, 10, 3, 10);
            this.pl_content_right_bottom.Size = new System.Drawing.Size(368, 374);
            this.pl_content_right_bottom.TabIndex = 1;
            // 
            // flp_content
            // 
            this.flp_content.AutoScroll = true;
            this.flp_content.BackColor = System.Drawing.Color.Gainsboro;
            this.flp_content.BackgroundImage = global::CustomControls.Properties.Resources.Temporarilynodata;
            this.flp_content.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.flp_content.Controls.Add(this.button1);
            this.flp_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_content.Location = new System.Drawing.Point(10, 10);
            this.flp_content.Name = "flp_content";
            this.flp_content.Padding = new System.Windows.Forms.Padding(17, 3, 10, 0);
            this.flp_content.Size = new System.Drawing.Size(355, 354);
            this.flp_content.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(20, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 72);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Location = new System.Drawing.Point(288, 59);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(3);
            this.pictureBox1.Size = new System.Drawing.Size(75, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // stv
            // 
            this.stv.BackColor = System.Drawing.Color.Silver;
            this.stv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.stv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stv.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.stv.FullRowSelect = true;
            this.stv.Location = new System.Drawing.Point(3, 10);
            this.stv.Name = "stv";
            this.stv.NodeCollapseImage = global::CustomControls.Properties.Resources.UnSelect3;
            this.stv.NodeExpandedImage = global::CustomControls.Properties.Resources.IsSelect3;
            this.stv.NodeFont = new System.Drawing.Font("Arial", 9F);
            this.stv.NodeImageSize = new System.Drawing.Size(18, 18);
            this.stv.NodeOffset = 1;
            this.stv.ShowLines = false;
            this.stv.ShowPlusMinus = false;
            this.stv.Size = new System.Drawing.Size(171, 400);
            this.stv.TabIndex = 0;
            this.stv.SelectClick += new CustomControls.SenseTreeView.SelectClickEventHandler(this.stv_SelectClick);
            // 
            // OptionNavigation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.tlp_Content1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "OptionNavigation";
            this.Size = new System.Drawing.Size(551, 420);
            this.Load += new System.EventHandler(this.OptionNavigation_Load);
            this.tlp_Content1.ResumeLayout(false);
            this.pl_left.ResumeLayout(false);
            this.tlp_Content_Right.ResumeLayout(false);
            this.pl_content_right_top.ResumeLayout(false);
            this.pl_content_right_top.PerformLayout();
            this.pl_content_right_bottom.ResumeLayout(false);
            this.flp_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TableLayoutPanel tlp_Content1;
        private System.Windows.Forms.Panel pl_left;
        private SenseTreeView stv;
        private System.Windows.Forms.TableLayoutPanel tlp_Content_Right;
        private System.Windows.Forms.Panel pl_content_right_top;
        private System.Windows.Forms.Panel pl_content_right_bottom;
        private System.Windows.Forms.FlowLayoutPanel flp_content;
        private System.Windows.Forms.Label lbl_Title;
        private Button button1;
        private PictureBox pictureBox1;
    }
}

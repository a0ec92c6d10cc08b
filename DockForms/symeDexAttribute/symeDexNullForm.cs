/*
 * A borderless white form showing one black label whose text and layout come from localized
 * resources, with the thread's UI culture set first so those resources match the configured
 * language.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using DrawToolLib;

namespace DockForms.symeDexAttribute
{
	public class symeDexNullForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label txtuncheck;
		//声明选中时刷新属性栏委托
		public delegate void WindowsFontEventHandler(string Key,object Value);
		public event WindowsFontEventHandler FontEventHandler;
		private System.ComponentModel.IContainer components = null;
		
		public symeDexNullForm()
		{
            // Must run before InitializeComponent, because ApplyResources reads CurrentUICulture;
            // this also changes the culture for everything else later run on this thread.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(MultiLingual.Default._DefaultLanguage);
			InitializeComponent();
		}

        /// <summary>
        /// 选中时刷新
        /// </summary>
		public void SetProperty(DrawGeneralBarcode dgb)	
		{
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(symeDexNullForm));
			this.txtuncheck = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtuncheck
			// 
			resources.ApplyResources(this.txtuncheck, "txtuncheck");
			this.txtuncheck.ForeColor = System.Drawing.Color.Black;
			this.txtuncheck.Name = "txtuncheck";
			// 
			// symeDexNullForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.txtuncheck);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "symeDexNullForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Borderless about window, centred on screen, that shows a zoomed background image from its
 * resources and closes when its surface is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALNORA
{
	public class AboutSoft : Form
	{
		private System.ComponentModel.IContainer components;

		public AboutSoft()
		{
			InitializeComponent();
		}

		/// <summary>
		/// With no border or buttons on the form, a click on it is the way to close it.
		/// </summary>
		private void AboutSoft_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(AboutSoft));
			this.SuspendLayout();
			// 
			// AboutSoft
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage=((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout=System.Windows.Forms.ImageLayout.Zoom;
			this.ClientSize=new System.Drawing.Size(423,346);
			this.DoubleBuffered=true;
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.None;
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="AboutSoft";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text="AboutSoft";
			this.Click += new System.EventHandler(this.AboutSoft_Click);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

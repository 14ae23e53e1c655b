using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.ControlPropery;
using WeifenLuo.WinFormsUI.Docking;

namespace ALNORA;

/// <summary>
/// 打印属性窗体：停靠在右边，显示打印的偏移设置
/// </summary>
public class FrmPrintProperty : FrmModel
{
	private IContainer components;

	public PropertyGrid propertyGrid1;

	public FrmPrintProperty()
	{
		InitializeComponent();
	}

	/// <summary>
	/// 每次显示时重新绑定偏移设置（关闭模板时属性框被清空）
	/// </summary>
	private void FrmPrintProperty_VisibleChanged(object sender, EventArgs e)
	{
		if (base.Visible)
		{
			propertyGrid1.SelectedObject = new printProperty(propertyGrid1);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		propertyGrid1 = new PropertyGrid();
		SuspendLayout();
		propertyGrid1.Dock = DockStyle.Fill;
		propertyGrid1.Location = new Point(0, 0);
		propertyGrid1.Name = "propertyGrid1";
		propertyGrid1.Size = new Size(242, 160);
		propertyGrid1.TabIndex = 0;
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(242, 160);
		base.CloseButton = false;
		base.CloseButtonVisible = false;
		base.Controls.Add(propertyGrid1);
		base.DockAreas = DockAreas.DockRight;
		base.Name = "FrmPrintProperty";
		Text = "打印属性";
		base.VisibleChanged += new EventHandler(FrmPrintProperty_VisibleChanged);
		ResumeLayout(false);
	}
}

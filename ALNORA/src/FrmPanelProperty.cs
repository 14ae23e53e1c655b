using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ALNORA;

/// <summary>
/// 面板属性窗体：停靠在右边，显示背景面板的大小（由面板单击时放入）
/// </summary>
public class FrmPanelProperty : FrmModel
{
	private IContainer components;

	public PropertyGrid propertyGrid1;

	public FrmPanelProperty()
	{
		InitializeComponent();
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
		base.Name = "FrmPanelProperty";
		Text = "面板属性";
		ResumeLayout(false);
	}
}

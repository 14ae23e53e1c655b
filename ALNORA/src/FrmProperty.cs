/*
 * Provides a dockable "properties" panel, kept as a single instance, that shows a PropertyGrid
 * under a drop-down of control names. A timer refreshes the grid while the panel is not focused.
 * Picking a name in the drop-down finds that control on the active content window and replays its
 * click and mouse-up handlers, as if the user had clicked it on the canvas.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace ALNORA;

public class FrmProperty : FrmModel
{
	/// <summary>
	/// Shared by getInstance and cleared on FormClosed, so a closed panel is rebuilt on the next
	/// request instead of being reused after disposal.
	/// </summary>
	private static FrmProperty Instance;

	private IContainer components;

	public Timer timer1;

	public PropertyGrid propertyGrid;

	public ComboBox cbxControlsName;

	public FrmProperty()
	{
		InitializeComponent();
		// Runs after InitializeComponent, so this title replaces the one set by the designer code.
		Text = "属性";
	}

	public static FrmProperty getInstance()
	{
		if (Instance == null)
		{
			Instance = new FrmProperty();
		}
		return Instance;
	}

	private void FrmProperty_FormClosed(object sender, FormClosedEventArgs e)
	{
		Instance = null;
	}

	private void FrmProperty_DockStateChanged(object sender, EventArgs e)
	{
	}

	private void FrmProperty_Load(object sender, EventArgs e)
	{
	}

	private void timer1_Tick(object sender, EventArgs e)
	{
		// Any exception thrown by Refresh is swallowed, so a failing selected object cannot stop
		// the 1 ms timer loop.
		try
		{
			propertyGrid.Refresh();
		}
		catch
		{
		}
	}

	private void FrmProperty_Enter(object sender, EventArgs e)
	{
		// Stopping the refresh while the panel has focus keeps the grid from redrawing under the
		// user during an edit; Leave restarts it.
		timer1.Stop();
	}

	private void FrmProperty_Leave(object sender, EventArgs e)
	{
		timer1.Start();
	}

	private void cbxControlsName_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Acts only if the active MDI child is the same FrmContent that was stored in the combo
		// box's Tag when the list was filled.
		if ((base.TopLevelControl as Form).ActiveMdiChild as FrmContent == cbxControlsName.Tag as FrmContent)
		{
			foreach (Control control in ((base.TopLevelControl as Form).ActiveMdiChild as FrmContent).Controls)
			{
				// The exact type is compared, so subclasses of MyPanel are skipped; only the first
				// MyPanel found is searched, because of the break after the inner loop.
				if (!(control.GetType() == typeof(MyPanel)))
				{
					continue;
				}
				foreach (Control child in control.Controls)
				{
					if (!(child.Name == cbxControlsName.Text))
					{
						continue;
					}
					// The first child whose Name matches the selected text gets its own click
					// handler and then bc.Control_MouseUp, both with null event arguments.
					if (child.GetType() == typeof(MyTextBox))
					{
						(child as MyTextBox).MyTextBox_Click(child, null);
						(child as MyTextBox).bc.Control_MouseUp(child, null);
						break;
					}
					else if (child.GetType() == typeof(MyQRCode))
					{
						(child as MyQRCode).MyQRCode_Click(child, null);
						(child as MyQRCode).bc.Control_MouseUp(child, null);
						break;
					}
					else if (child.GetType() == typeof(MyPicture))
					{
						(child as MyPicture).MyPicture_Click(child, null);
						(child as MyPicture).bc.Control_MouseUp(child, null);
						break;
					}
					else if (child.GetType() == typeof(MyMonthCalendar))
					{
						(child as MyMonthCalendar).panel_Click(child, null);
						(child as MyMonthCalendar).bc.Control_MouseUp(child, null);
						break;
					}
					else if (child.GetType() == typeof(MyMoney))
					{
						(child as MyMoney).MyMoney_Click(child, null);
						(child as MyMoney).bc.Control_MouseUp(child, null);
						break;
					}
					else if (child.GetType() == typeof(MyLabel))
					{
						(child as MyLabel).MyLabel_Click(child, null);
						(child as MyLabel).bc.Control_MouseUp(child, null);
						break;
					}
					else if (child.GetType() == typeof(MyCheckBox))
					{
						(child as MyCheckBox).MyCheckBox_Click(child, null);
						(child as MyCheckBox).bc.Control_MouseUp(child, null);
						break;
					}
					else if (child.GetType() == typeof(MyBarcodeControl))
					{
						(child as MyBarcodeControl).MyBarcodeControl_Click(child, null);
						(child as MyBarcodeControl).bc.Control_MouseUp(child, null);
						break;
					}
				}
				break;
			}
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
		timer1 = new Timer(components);
		cbxControlsName = new ComboBox();
		propertyGrid = new PropertyGrid();
		SuspendLayout();
		timer1.Enabled = true;
		timer1.Interval = 1;
		timer1.Tick += new EventHandler(timer1_Tick);
		cbxControlsName.Dock = DockStyle.Top;
		cbxControlsName.DropDownStyle = ComboBoxStyle.DropDownList;
		cbxControlsName.ForeColor = Color.OrangeRed;
		cbxControlsName.FormattingEnabled = true;
		cbxControlsName.Location = new Point(0, 0);
		cbxControlsName.Name = "cbxControlsName";
		cbxControlsName.Size = new Size(242, 20);
		cbxControlsName.TabIndex = 2;
		cbxControlsName.SelectedIndexChanged += new EventHandler(cbxControlsName_SelectedIndexChanged);
		propertyGrid.Dock = DockStyle.Fill;
		propertyGrid.Location = new Point(0, 20);
		propertyGrid.Name = "propertyGrid";
		propertyGrid.Size = new Size(242, 567);
		propertyGrid.TabIndex = 0;
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(242, 587);
		base.CloseButton = false;
		base.CloseButtonVisible = false;
		base.Controls.Add(propertyGrid);
		base.Controls.Add(cbxControlsName);
		base.DockAreas = DockAreas.DockRight;
		base.Name = "FrmProperty";
		Text = "控件属性";
		base.DockStateChanged += new EventHandler(FrmProperty_DockStateChanged);
		FormClosed += new FormClosedEventHandler(FrmProperty_FormClosed);
		Load += new EventHandler(FrmProperty_Load);
		Enter += new EventHandler(FrmProperty_Enter);
		Leave += new EventHandler(FrmProperty_Leave);
		ResumeLayout(false);
	}
}

/*
 * A label for a design surface that, once enabled with AddEvent, builds one BarcodeControl on its
 * first click and shows its labelProperty wrapper in the property grid. CancelEvent tears that
 * state down so the next enabled click starts over. Size and position are also exposed in
 * millimetres, converted through MConvertP scale factors.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.ControlPropery;

namespace ALNORA.Controls
{
  public class MyLabel : Label
  {
    private decimal millimetresPerInch = 25.4M;
    public string displayName = "";
    /// <summary>
    /// Click handling is ignored unless this is true; AddEvent sets it and CancelEvent clears it.
    /// </summary>
    public bool UserControlMove;
    private PropertyGrid pg;
    private bool controlJiHuo;
    public BarcodeControl bc;
    private labelProperty lp;
    /// <summary>
    /// Keeps a single BarcodeControl per activation; CancelEvent resets it.
    /// </summary>
    private bool isBindEvent;

    private IContainer components;

    public MyLabel(PropertyGrid propertyGrid)
    {
      InitializeComponent();

      Text = "brivavio";

      BackColor = Color.White;
      ForeColor = Color.Black;

      pg = propertyGrid;
      lp = new labelProperty(this);
      Click += MyLabel_Click;
    }

    public void MyLabel_Click(object sender, System.EventArgs e)
    {
      if (UserControlMove)
      {
        // Only the first click after enabling creates bc; later clicks just reselect in the grid.
        if (!isBindEvent)
        {
          bc = new BarcodeControl(this);
          bc.Control_Click(sender, e);
          isBindEvent = true;

          Parent.Refresh();

          if (Parent.Parent is FrmContent)
          {
            (Parent.Parent as FrmContent).frmProperty.Show();
          }
        }

        // The grid edits lp, not the label itself, and the following lines assume the grid's
        // parent is a FrmProperty.
        pg.SelectedObject = lp;

        ((FrmProperty)pg.Parent).Show();
        ((FrmProperty)pg.Parent).cbxControlsName.SelectedItem = Name;
      }
    }

    public void CancelEvent()
    {
      UserControlMove = false;
      if (bc != null)
      {
        bc.CancelEvent();
        // Dropping bc lets the next enabled click build a fresh one.
        bc = null;
      }
      pg.SelectedObject = null;
      isBindEvent = false;
    }

    public void AddEvent()
    {
      UserControlMove = true;
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
    }

    public decimal lpWidth
    {
      get
      {
        // For example, Width 96 with MConvertP.px 96 gives 96 × 25.4 / 96 = 25.4.
        return Width * millimetresPerInch / MConvertP.px;
      }
      set
      {
        // The int cast truncates, so a millimetre value may not round-trip exactly.
        Width = (int)(value * MConvertP.px / millimetresPerInch);
      }
    }

    public decimal lpHeight
    {
      get
      {
        return Height * millimetresPerInch / MConvertP.py;
      }
      set
      {
        Height = (int)(value * MConvertP.py / millimetresPerInch);
      }
    }

    private decimal lpLocationX
    {
      get
      {
        return Location.X * millimetresPerInch / MConvertP.px;
      }
    }

    private decimal lpLocationY
    {
      get
      {
        return Location.Y * millimetresPerInch / MConvertP.py;
      }
    }

    public PointF lpLocation
    {
      get
      {
        return new PointF(System.Convert.ToSingle(lpLocationX), System.Convert.ToSingle(lpLocationY));
      }
      set
      {
        var location = value;
        // Converts through float, so precision is lower than the decimal size properties.
        Location = new Point((int)(location.X * MConvertP.px / System.Convert.ToSingle(millimetresPerInch)),
          (int)(location.Y * MConvertP.py / System.Convert.ToSingle(millimetresPerInch)));
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
  }
}

/*
 * Shows a barcode as a picture on the design surface. barcodeControl renders the code to a JPEG in
 * the startup folder, and the file is read back into a Bitmap that becomes this picture box's
 * Image. Refreshbarcode repeats that render after barcodeControl's settings change. While
 * UserControlMove is true, a click selects the control in the property grid through a
 * barcodeProperty wrapper. AddEvent and CancelEvent switch that mode on and off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cobainsoft.Windows.Forms;
using ALNORA.ControlPropery;

namespace ALNORA.Controls
{
    /// <summary>
    /// 我自己制作的条码控件
    /// </summary>
    public class MyBarcodeControl:MyPicture
    {
        /// <summary>
        /// 图片条码控件
        /// </summary>
        public Cobainsoft.Windows.Forms.BarcodeControl barcodeControl = new Cobainsoft.Windows.Forms.BarcodeControl();
        /// <summary>
        /// 当该值为【true】时，控件会与鼠标点击和属性绑定
        /// </summary>
        public bool UserControlMove = false;    // 用来判断控件是否可以被鼠标移动和属性绑定
        /// <summary>
        /// 点击控件后与其绑定属性的显示窗口
        /// </summary>
        PropertyGrid pg;

        /// <summary>
        /// This field and UserControlMove, pg, bc, isBindEvent, components and millimetresPerInch hide the
        /// MyPicture fields of the same names. The methods here touch only these copies. The base
        /// constructor has already attached MyPicture_Click, which reads its own copies.
        /// </summary>
        private bool controlJiHuo;
        /// <summary>
        /// 一般用来自定义获得控件的鼠标单击事件的
        /// </summary>
        public BarcodeControl bc;

        /// <summary>
        /// Created once in the constructor and handed to the grid on every click in move mode.
        /// </summary>
        barcodeProperty bp;

        private bool isBindEvent=false;

        private System.ComponentModel.IContainer components;

        private decimal millimetresPerInch = 25.4M;

        /// <summary>
        /// 图片条码控制器构造函数
        /// </summary>
        /// <param name="propertyGrid">属性框记录</param>
        public MyBarcodeControl(PropertyGrid propertyGrid)
            : base(propertyGrid)
        {
            InitializeComponent();
            barcodeControl.BackColor = Color.White;
            barcodeControl.ForeColor = Color.Black;
            barcodeControl.Data = "brivavio";
            barcodeControl.AddOnData = "";
            barcodeControl.TextPosition = BarcodeTextPosition.BottomCenter;
            barcodeControl.CopyRight = "";
            barcodeControl.StretchText = true;
            barcodeControl.ShowCode39StartStop = true;
            barcodeControl.BarcodeType = BarcodeType.Code128a;
            // The barcode is rendered to img.jpg in the startup folder and read back below. Every
            // instance uses that same path.
            barcodeControl.SaveImage(System.Drawing.Imaging.ImageFormat.Jpeg, 1, 50, true, false, null, Application.StartupPath + "/img.jpg");

            Image img = Image.FromFile(Application.StartupPath + "/img.jpg");
            // Copying into a new Bitmap and then disposing the loaded image releases the file lock
            // that Image.FromFile holds, so later renders can overwrite img.jpg.
            Bitmap bmp = new Bitmap(img);
            img.Dispose();

            this.Image = bmp;       // 将位图赋值给图片框
            // The new control takes the rendered bitmap's size. Unlike Refreshbarcode, no SizeMode
            // check is made here.
            this.Width = bmp.Width;
            this.Height = bmp.Height;
            this.BackColor = Color.Transparent;

            this.BorderStyle = BorderStyle.FixedSingle;
            pg = propertyGrid;
            bp = new barcodeProperty(this);

            #region 设置点击图片框后显示该属性列表（条码）
            // The base constructor attached MyPicture_Click first. One click runs both handlers in
            // that order, each reading its own UserControlMove.
            this.Click += new EventHandler(MyBarcodeControl_Click);
            #endregion
        }

        public void Refreshbarcode()
        {
            barcodeControl.SaveImage(System.Drawing.Imaging.ImageFormat.Jpeg, 1, 50, true, false, null, Application.StartupPath + "/img.jpg");

            Image img = Image.FromFile(Application.StartupPath + "/img.jpg");
            // Makes an independent copy at the loaded image's size so the file can be released at
            // once.
            Bitmap bmp = new Bitmap(img,img.Width,img.Height);
            img.Dispose();

            Image oldImage = this.Image;
            this.Image = bmp;       // 将位图赋值给图片框
            // The previous barcode is released once the new one is shown.
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            // In StretchImage mode the control keeps its size and the new barcode is stretched
            // into it. In any other mode the control takes the bitmap's size.
            if (SizeMode != PictureBoxSizeMode.StretchImage)
            {
                this.Width = bmp.Width;
                this.Height = bmp.Height;
            }
        }
        #region 用来进行鼠标移动和绑定属性的
        public void MyBarcodeControl_Click(object sender, EventArgs e)
        {
            if (UserControlMove)
            {
                // Only the first click in move mode creates bc with this control and passes it the
                // click. isBindEvent then skips this block until CancelEvent clears it.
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
                // Every click in move mode selects bp again and syncs the name combo box.
                // pg.Parent must be a FrmProperty or the casts throw InvalidCastException.
                pg.SelectedObject = bp;
                ((FrmProperty)pg.Parent).Show();
                ((FrmProperty)pg.Parent).cbxControlsName.SelectedItem = this.Name;
            }
        }
        /// <summary>
        /// Reverses AddEvent and the first-click setup: move mode goes off, bc is cancelled and
        /// dropped, the grid is cleared, and isBindEvent is reset so the next selection starts
        /// fresh.
        /// </summary>
        public void CancelEvent()
        {
            UserControlMove = false;
            if (bc != null)
            {
                bc.CancelEvent();
                bc = null;
            }
            pg.SelectedObject = null;
            this.isBindEvent=false;
        }
        public void AddEvent()
        {
            UserControlMove = true;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

        /// <summary>
        /// components is created in InitializeComponent, so it is disposed here along with the base
        /// picture box.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }
    }
}

/*
 * Provides the picture box used on the design surface and serves as the base of MyBarcodeControl.
 * While UserControlMove is on, a click creates bc with this control, passes it the first click,
 * and shows a pictureProperty wrapper in the property grid. It also shows the form's property
 * window and sets the name combo box to match. CancelEvent turns the mode off and resets that
 * setup. The pic* properties report size and location in millimetres using 25.4 with MConvertP.px
 * and MConvertP.py, and convert back to whole pixels when set.
 */
using ALNORA.ControlPropery;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Cobainsoft.Windows.Forms;

namespace ALNORA.Controls
{
    /// <summary>
    /// 我自己制作的图片框
    /// </summary>
    public class MyPicture : PictureBox
    {
        /// <summary>
        /// 当该值为【true】时，控件会与鼠标点击和属性绑定
        /// </summary>
        public bool UserControlMove = false;    // 用来判断控件是否可以被鼠标移动和属性绑定
        /// <summary>
        /// 点击控件后与其绑定属性的显示窗口
        /// </summary>
        PropertyGrid pg;
        /// <summary>
        /// Stored only here and read and written through relationControlJiHuo.
        /// </summary>
        private bool controlJiHuo;
        /// <summary>
        /// 用来设置打印显示的默认显示名
        /// </summary>
        public string displayName = "";
        /// <summary>
        /// 一般用来自定义获得控件的鼠标单击事件的
        /// </summary>
        public BarcodeControl bc;
        /// <summary>
        /// Created once in the constructor and selected into the grid on every click in move mode.
        /// </summary>
        pictureProperty picP;
        private bool isBindEvent=false;
        private System.ComponentModel.IContainer components;
        private decimal millimetresPerInch = 25.4M;

        /// <summary>
        /// 图片框构造函数
        /// </summary>
        /// <param name="propertyGrid">属性框记录</param>
        public MyPicture(PropertyGrid propertyGrid)
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;

            this.BorderStyle = BorderStyle.FixedSingle;
            pg = propertyGrid;
            picP = new pictureProperty(this);

            #region 设置点击图片框后显示该属性列表（图片）
            this.Click += new EventHandler(MyPicture_Click);
            #endregion
        }

        #region 用来进行鼠标移动和绑定属性的
        public void MyPicture_Click(object sender, EventArgs e)
        {
            if (UserControlMove)
            {
                // isBindEvent limits the creation of bc and the first-click handling to one time
                // per selection. CancelEvent clears it again.
                if (!isBindEvent)
                {
                    bc = new BarcodeControl(this);
                    bc.Control_Click(sender, e);
                    isBindEvent = true;
                    Parent.Refresh();

                    // FrmContent's frmProperty is shown only when the picture sits in a container
                    // on a FrmContent. The FrmProperty that holds pg is shown in either case
                    // below.
                    if (Parent.Parent is FrmContent)
                    {
                        (Parent.Parent as FrmContent).frmProperty.Show();
                    }
                }
                // pg.Parent must be a FrmProperty, otherwise these casts throw
                // InvalidCastException.
                pg.SelectedObject = picP;
                ((FrmProperty)pg.Parent).Show();
                ((FrmProperty)pg.Parent).cbxControlsName.SelectedItem = this.Name;
            }
        }

        /// <summary>
        /// Sets UserControlMove to false, cancels and drops bc, clears the grid's selection and
        /// resets isBindEvent, so the next AddEvent and click redo the setup.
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

        #region 图片框所有属性区
        #region 显示名
        public string picDisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        #endregion

        #region 毫米转像素的尺寸调整
        /// <summary>
        /// 该属性可以将文本框的宽度值（以毫米为单位）转成宽度值（以像素为单位）
        /// </summary>
        public decimal picWidth
        {
            // Example: with px at 96, a width of 300 gives 300 × 25.4 / 96 = 79.375, and setting
            // 79.375 gives back exactly 300.
            get { return this.Width * millimetresPerInch / MConvertP.px; }
            set { this.Width = (int)(value * MConvertP.px / millimetresPerInch); }
        }
        /// <summary>
        /// 该属性可以将文本框的高度值（以毫米为单位）转成高度值（以像素为单位）
        /// </summary>
        public decimal picHeight
        {
            get { return this.Height * millimetresPerInch / MConvertP.py; }
            set { this.Height = (int)(value * MConvertP.py / millimetresPerInch); }
        }
        #endregion

        #region 坐标转换
        /// <summary>
        /// 获取文本框X坐标值
        /// </summary>
        private decimal picLocationX
        {
            // Keeps the fraction in millimetres. Only the setter truncates, when it converts back
            // to whole pixels.
            get { return this.Location.X * millimetresPerInch / MConvertP.px; }
        }
        /// <summary>
        /// 获取文本框Y坐标值
        /// </summary>
        private decimal picLocationY
        {
            get { return this.Location.Y * millimetresPerInch / MConvertP.py; }
        }
        /// <summary>
        /// 该属性可以将文本框的坐标值（以毫米为单位）转成坐标值（以像素为单位）
        /// </summary>
        public PointF picLocation
        {
            get
            {
                return new PointF(Convert.ToSingle(picLocationX), Convert.ToSingle(picLocationY));
            }
            set
            {
                //转换成浮点的
                PointF plocation = value;

                //获得picbox中的值
                this.Location = new Point((int)(plocation.X * MConvertP.px / Convert.ToSingle(millimetresPerInch)), (int)(plocation.Y * MConvertP.py / Convert.ToSingle(millimetresPerInch)));
            }
        }
        #endregion
        #endregion 
        #region 设置关联控件
        /// <summary>
        /// 该设置用来激活该文本框，激活后则该控件会产生相应的行为
        /// </summary>
        public bool relationControlJiHuo
        {
            // Plain flag with no side effects.
            get { return controlJiHuo; }
            set { controlJiHuo = value; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The init and layout calls bracket no work, and components is never assigned here, so
        /// Dispose finds it null and skips it.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

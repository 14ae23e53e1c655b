/*
 * Defines two panel controls for the design surface. MyPanel is a double-buffered panel with a
 * stretched background image. Setting its size through WidthPx, HeightPy, mpWidth or mpHeight also
 * rebuilds that image at the new size. It reports size and location in millimetres by combining
 * 25.4 with MConvertP.px and MConvertP.py. Clicking it while UserControlMoveForPanel is true shows
 * a panelProperty wrapper in the grid. MyCheckBox builds on MyPanel and uses its background image
 * as the tick. Outside move mode a click toggles the Check image and clears the other boxes named
 * in listRelationNames. In move mode a click selects the box in the grid, as the picture controls
 * do.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.ControlPropery;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace ALNORA.Controls
{
    /// <summary>
    /// 我自己制作的背景框
    /// </summary>
    public class MyPanel : Panel
    {
        /// <summary>
        /// 当该值为【true】时，控件会与鼠标点击和属性绑定
        /// </summary>
        public bool UserControlMoveForPanel = false;
        /// <summary>
        /// 点击控件后与其绑定属性的显示窗口
        /// </summary>
        PropertyGrid pg;

        /// <summary>
        /// Left null until the first click in move mode, then kept and reused.
        /// </summary>
        panelProperty pp;

        private System.ComponentModel.IContainer components;

        private decimal millimetresPerInch = 25.4M;
        /// <summary>
        /// 背景框构造函数
        /// </summary>
        /// <param name="propertyGrid">属性框记录</param>
        public MyPanel(PropertyGrid propertyGrid)
        {
            InitializeComponent();

            //双缓冲设置，并且闪烁较少
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;

            // Stretch makes the background fill the panel. The size setters below also rebuild the
            // bitmap itself at the new size.
            this.BackgroundImageLayout = ImageLayout.Stretch;

            pg = propertyGrid;
            #region 用来进行鼠标移动和绑定属性的
            this.Click += new EventHandler(MyPanel_Click);
            #endregion
        }
        #region 用来进行鼠标移动和绑定属性的
        private void MyPanel_Click(object sender, EventArgs e)
        {
            if (UserControlMoveForPanel)
            {
                // The first click in move mode creates pp, and every later click shows that same
                // wrapper.
                if (pp != null)
                {
                    pg.SelectedObject = pp;
                }
                else
                {
                    pp = new panelProperty(this);       // panel属性
                    pg.SelectedObject = pp;
                }
                // The panel's direct parent is cast to FrmContent here, while MyPicture looks two
                // levels up for its form.
                if ((this.Parent as FrmContent).frmPanelProperty != null)
                {
                    (this.Parent as FrmContent).frmPanelProperty.Show();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

        #region 用来设置panel的位置和宽高数值
        /// <summary>
        /// 用以单位转换后来设置panel的值
        /// 该属性可以将文本框的宽度值设置成像素的大小，或者获得该panel的像素值
        /// </summary>
        public int WidthPx
        {
            get { return this.Width; }
            set 
            {
                this.Width = value;
                // The background is rebuilt from the current BackgroundImage at the new width and
                // the existing height.
                this.BackgroundImage = new Bitmap(this.BackgroundImage, value, this.Height);
            }
        }
        /// <summary>
        /// 用以单位转换后来设置panel的值
        /// 该属性可以将文本框的高度设置成像素的大小，或者获得该panel的像素值
        /// </summary>
        public int HeightPy
        {
            get { return this.Height; }
            set 
            {
                this.Height = value;
                // Same as WidthPx, but keeps the width and takes the new height.
                this.BackgroundImage = new Bitmap(this.BackgroundImage, this.Width, value);
            }
        }
        #region 像素值和毫米值的互转
        /// <summary>
        /// 该属性可以将文本框的宽度值（以像素为单位）转成宽度值（以毫米为单位）
        /// また、文本框の大きさ設定（以毫米为单位）と（以像素为单位）の変化も行います。
        /// </summary>
        public decimal mpWidth
        {
            get
            {
                // Example: with MConvertP.px at 96, a width of 192 gives 192 × 25.4 / 96 = 50.8.
                return this.Width * millimetresPerInch / MConvertP.px;
            }
            set
            {
                // The int cast truncates. With px at 96, 50 gives 188.98, which becomes 188 and
                // reads back as 49.74.
                this.Width = (int)(value * MConvertP.px / millimetresPerInch);
                this.BackgroundImage = new Bitmap(this.BackgroundImage, this.Width, this.Height);
            }
        }
        /// <summary>
        /// 该属性可以将文本框的高度值（以像素为单位）转成高度值（以毫米为单位）
        /// また、文本框の大きさ設定（以毫米为单位）と（以像素为单位）の変化も行います。
        /// </summary>
        public decimal mpHeight
        {
            get
            {
                // Uses MConvertP.py, so height can follow a different ratio from width.
                return this.Height * millimetresPerInch / MConvertP.py;
            }
            set
            {
                this.Height = (int)(value * MConvertP.py / millimetresPerInch);
                this.BackgroundImage = new Bitmap(this.BackgroundImage, this.Width, this.Height);
            }
        }      
        #endregion

        #region 坐标转换
        /// <summary>
        /// 获取文本框X坐标值
        /// </summary>
        private decimal mpLocationX
        {
            // Unlike the size getters, these truncate to whole numbers. With px at 96, X = 100
            // gives 26.458 and returns 26.
            get { return (int)(this.Location.X * millimetresPerInch / MConvertP.px); }
        }
        /// <summary>
        /// 获取文本框Y坐标值
        /// </summary>
        private decimal mpLocationY
        {
            get { return (int)(this.Location.Y * millimetresPerInch / MConvertP.py); }
        }
        /// <summary>
        /// 该属性可以将文本框的坐标值（以毫米为单位）转成坐标值（以像素为单位）
        /// </summary>
        public PointF mpLocation
        {
            get
            {
                return new PointF(Convert.ToSingle(mpLocationX), Convert.ToSingle(mpLocationY));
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

    /// <summary>
    /// 我自己制作的复选框
    /// </summary>
    public class MyCheckBox : MyPanel
    {
        /// <summary>
        /// This copy and pg, UserControlMove, bc and isBindEvent belong to MyCheckBox. MyPanel's
        /// own click handler still reads MyPanel's fields.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// 显示名
        /// </summary>
        public string DisplayName = "";
        /// <summary>
        /// 点击控件后与其绑定属性的显示窗口
        /// </summary>
        PropertyGrid pg;
        /// <summary>
        /// 当该值为【true】时，控件会与鼠标点击和属性绑定
        /// </summary>
        public bool UserControlMove = false;
        /// <summary>
        /// 一般用来自定义获得控件的鼠标单击事件的
        /// </summary>
        public BarcodeControl bc;
        /// <summary>
        /// 用于存放与复选框关联的列表信息
        /// </summary>
        public List<CheckBoxRelationProperty> listRelationNames = new List<CheckBoxRelationProperty>();

        /// <summary>
        /// Created once at the end of the constructor and selected into the grid on every click in
        /// move mode.
        /// </summary>
        checkBoxProperty cbp;
        private bool isBindEvent = false;
        private const decimal millimetresPerInch = 25.4M;
        /// <summary>
        /// 复选框构造函数
        /// </summary>
        /// <param name="propertyGrid">属性框记录</param>
        public MyCheckBox(PropertyGrid propertyGrid)
            : base(propertyGrid)
        {
            InitializeComponent();
            pg = propertyGrid;
            this.BackColor = Color.Transparent;

            this.BorderStyle = BorderStyle.FixedSingle;

            #region 用来进行鼠标移动和绑定属性的
            this.Click += new EventHandler(MyCheckBox_Click);
            #endregion
            cbp = new checkBoxProperty(this);
        }

        #region 用来进行鼠标移动和绑定属性的
        public void MyCheckBox_Click(object sender, EventArgs e)
        {
            if (UserControlMove)
            {
                // Each click in move mode clears the tick image, so the box shows unticked while
                // it is being arranged.
                this.BackgroundImage = null;
                if (!isBindEvent)
                {
                    // Only the first click in move mode creates bc with this box and passes it the
                    // click. isBindEvent then blocks repeats until CancelEvent.
                    bc = new BarcodeControl(this);
                    bc.Control_Click(sender, e);
                    isBindEvent = true;
                    Parent.Refresh();
                }
                pg.SelectedObject = cbp;
                ((FrmProperty)pg.Parent).Show();
                ((FrmProperty)pg.Parent).cbxControlsName.SelectedItem = this.Name;
            }
            else
            {
                // A null BackgroundImage means unticked. The image itself is the only record of
                // the tick state.
                if (this.BackgroundImage == null)
                {
                    // Before ticking, every other box in listRelationNames is cleared, so at most
                    // one box of a linked group stays ticked. A listed name that is not a
                    // MyCheckBox in the same parent (deleted or renamed) is passed over.
                    if (listRelationNames.Count != 0)
                    {
                        foreach (CheckBoxRelationProperty listItem in listRelationNames)
                        {
                            if (listItem.名称 != this.Name && this.Parent.Controls[listItem.名称] is MyCheckBox)
                            {
                                (this.Parent.Controls[listItem.名称] as MyCheckBox).BackgroundImage = null;
                            }
                        }
                    }
                    // The Check resource is scaled to the box size, so the Stretch layout shows it
                    // filling the box.
                    Image img = Properties.Resources.Check;
                    // Scaling is skipped only when both dimensions are zero.
                    if (this.Size.Width != 0 || this.Size.Height != 0)
                    {
                        img = new Bitmap(img, this.Size);
                    }
                    this.BackgroundImage = img;
                }
                else
                {
                    // Clicking a ticked box unticks it and leaves the linked boxes as they are.
                    this.BackgroundImage = null;
                }
            }
        }
        /// <summary>
        /// Mirrors MyPicture.CancelEvent for this box's own fields.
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
            this.isBindEvent = false;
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
        #region 用于单位转换设置复选框属性

        /// <summary>
        /// 该属性可以将文本框的宽度值设置成像素的大小，或者获得该复选框的像素值
        /// </summary>
        public decimal mmcWidth
        {
            // Uses the same formulas as MyPanel.mpWidth and mpHeight, but leaves the background
            // image untouched.
            get { return this.Width * millimetresPerInch / MConvertP.px; }
            set { this.Width = (int)(value * MConvertP.px / millimetresPerInch); }
        }
        /// <summary>
        /// 该属性可以将文本框的高度值设置成像素的大小，或者获得该复选框的像素值
        /// </summary>
        public decimal mmcHeight
        {
            get { return this.Height * millimetresPerInch / MConvertP.py; }
            set { this.Height = (int)(value * MConvertP.py / millimetresPerInch); }
        }

        /// <summary>
        /// 获取文本框X坐标值
        /// </summary>
        private decimal mmcLocationX
        {
            // These keep the fraction, unlike MyPanel's truncating getters. With px at 96, X = 100
            // gives 26.458.
            get { return (this.Location.X) * millimetresPerInch / MConvertP.px; }
        }
        /// <summary>
        /// 获取文本框Y坐标值
        /// </summary>
        private decimal mmcLocationY
        {
            get { return (this.Location.Y) * millimetresPerInch / MConvertP.py; }
        }
        /// <summary>
        /// 该属性可以将文本框的坐标值（以毫米为单位）转成坐标值（以像素为单位）
        /// </summary>
        public PointF mmcLocation
        {
            get
            {
                return new PointF(Convert.ToSingle(mmcLocationX), Convert.ToSingle(mmcLocationY));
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

        #region 文本框属性列表
        /// <summary>
        /// 该设置用来设置复选框关联控件的绝对路径，
        /// 该控件可以绑定其他控件数据
        /// </summary>
        public List<CheckBoxRelationProperty> tbRelationNames
        {
            // Exposes listRelationNames itself. Assigning a new list replaces the list that the
            // click handler walks.
            get { return listRelationNames; }
            set { listRelationNames = value; }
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

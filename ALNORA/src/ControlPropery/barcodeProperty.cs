using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.Controls;
using Cobainsoft.Windows.Forms;

namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 一维码的属性模型：改动条码的设置后重新生成条码图片
    /// </summary>
    class barcodeProperty
    {
        private MyBarcodeControl mbc;

        public barcodeProperty(MyBarcodeControl myBarcodeControl)
        {
            this.mbc = myBarcodeControl;
        }

        [Category("名称")]
        [Description("该一维码控件的名称！")]
        public string 名称
        {
            get { return mbc.Name; }
        }

        [Category("按像素调整")]
        [Description("该一维码的宽（以像素为单位）")]
        public int 宽
        {
            get { return mbc.Width; }
        }

        [Category("按像素调整")]
        [Description("该一维码的高（以像素为单位）")]
        public int 高
        {
            get { return mbc.Height; }
        }

        [Category("按像素调整")]
        [Description("该一维码的坐标（以像素为单位）")]
        public Point 坐标
        {
            get { return mbc.Location; }
            set { mbc.Location = value; }
        }

        [Category("按毫米调整")]
        [Description("该一维码的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            get { return Math.Round(mbc.picWidth, 2); }
        }

        [Category("按毫米调整")]
        [Description("该一维码的高度（以毫米为单位）")]
        public decimal 高度
        {
            get { return Math.Round(mbc.picHeight, 2); }
        }

        [Category("按毫米调整")]
        [Description("该一维码在图中的位置（以毫米为单位）")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF 位置
        {
            get { return mbc.picLocation; }
            set { mbc.picLocation = value; }
        }

        [Category("颜色")]
        [Description("该一维码的背景色")]
        public Color 背景色
        {
            get { return mbc.barcodeControl.BackColor; }
            set
            {
                mbc.barcodeControl.BackColor = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("颜色")]
        [Description("该一维码的前景色")]
        public Color 前景色
        {
            get { return mbc.barcodeControl.ForeColor; }
            set
            {
                mbc.barcodeControl.ForeColor = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("文本")]
        [Description("该一维码表示的信息")]
        public string 一维码信息
        {
            get { return mbc.barcodeControl.Data; }
            set
            {
                mbc.barcodeControl.Data = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("文本")]
        [Description("显示在一维码信息之后的附加信息")]
        public string 一维码附加信息
        {
            get { return mbc.barcodeControl.AddOnData; }
            set
            {
                mbc.barcodeControl.AddOnData = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("文本")]
        [Description("显示在一维码上方的标题")]
        public string 一维码标题
        {
            get { return mbc.barcodeControl.CopyRight; }
            set
            {
                mbc.barcodeControl.CopyRight = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("文本")]
        [Description("一维码信息显示的位置")]
        public BarcodeTextPosition 一维码信息位置
        {
            get { return mbc.barcodeControl.TextPosition; }
            set
            {
                mbc.barcodeControl.TextPosition = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("文本")]
        [Description("为【True】时一维码信息拉伸到一维码的宽度，为【False】时常规显示")]
        public bool 是否拉伸数据
        {
            get { return mbc.barcodeControl.StretchText; }
            set
            {
                mbc.barcodeControl.StretchText = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("特性")]
        [Description("该一维码的编码类型")]
        public BarcodeType 一维码类型
        {
            get { return mbc.barcodeControl.BarcodeType; }
            set
            {
                mbc.barcodeControl.BarcodeType = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("特性")]
        [Description("为【True】时Code39的一维码信息前后显示星号（*），为【False】时不显示")]
        public bool 是否打星号
        {
            get { return mbc.barcodeControl.ShowCode39StartStop; }
            set
            {
                mbc.barcodeControl.ShowCode39StartStop = value;
                mbc.Refreshbarcode();
            }
        }

        [Category("特性")]
        [Description("生成的一维码是否按照控件的长宽进行拉伸")]
        public bool 是否自动拉伸
        {
            get
            {
                if (mbc.SizeMode == PictureBoxSizeMode.StretchImage)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    mbc.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    mbc.SizeMode = PictureBoxSizeMode.Normal;
                }
            }
        }

        [Category("显示")]
        [Description("为【True】时显示该一维码，为【False】时不显示该一维码")]
        public bool 是否显示
        {
            get { return mbc.Visible; }
            set { mbc.Visible = value; }
        }
    }
}

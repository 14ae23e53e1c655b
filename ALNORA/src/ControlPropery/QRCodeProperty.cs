/*
 * Exposes one MyQRCode to a property grid as named, categorised properties. Reads come straight
 * from the control or its encoder; setters that change the encoder's colours, content, error
 * correction, encoding mode or scale call RefreshQRCode afterwards so the shown image is rebuilt
 * with the new setting. Pixel width, height and name are read-only here, while location, stretch
 * mode and visibility are written straight to the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ALNORA.Controls;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;

namespace ALNORA.ControlPropery
{
    class QRCodeProperty
    {
        /// <summary>
        /// Every property reads and writes this one control, so changes in the grid take effect on
        /// it immediately.
        /// </summary>
        private MyQRCode mqr;

        public QRCodeProperty(MyQRCode myQRCode)
        {
            this.mqr = myQRCode;
        }

        [Category("名称")]
        [Description("该二维码控件的名称！")]
        public string 名称
        {
            get { return mqr.Name; }
        }

        [Category("按像素调整")]
        [Description("该二维码的宽（以像素为单位）")]
        public int 宽
        {
            // Width and height in pixels have no setter; the size follows from the encoder
            // settings and the stretch mode.
            get { 
                return mqr.Width; }
        }

        [Category("按像素调整")]
        [Description("该二维码的高（以像素为单位）")]
        public int 高
        {
            get {  return mqr.Height; }
        }

        [Category("按像素调整")]
        [Description("该二维码的坐标（以像素为单位）")]
        public Point 坐标
        {
            get { return mqr.Location; }
            set { mqr.Location = value; }
        }

        [Category("按毫米调整")]
        [Description("该二维码的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            get {
                // Rounded to two places for display with the default to-even rule, so 12.345 shows
                // as 12.34.
                return Math.Round(mqr.picWidth, 2); }
        }

        [Category("按毫米调整")]
        [Description("该二维码的高度（以毫米为单位）")]
        public decimal 高度
        {
            get {
                return Math.Round(mqr.picHeight, 2); }
        }

        [Category("按毫米调整")]
        [Description("该二维码在图中的位置（以毫米为单位）")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF 位置
        {
            // Unlike the millimetre width and height, the millimetre position can be written back.
            get { return mqr.picLocation; }
            set { mqr.picLocation = value; }
        }

        [Category("颜色")]
        [Description("该二维码的背景色")]
        public Color 背景色
        {
            get { return mqr.qrCodeEncoder.QRCodeBackgroundColor; }
            set
            {
                // The colour is stored on the encoder first and RefreshQRCode follows, so the
                // redraw uses the new value.
                mqr.qrCodeEncoder.QRCodeBackgroundColor = value;
                mqr.RefreshQRCode();
            }
        }

        [Category("颜色")]
        [Description("该二维码的前景色")]
        public Color 前景色
        {
            get { return mqr.qrCodeEncoder.QRCodeForegroundColor; }
            set
            {
                mqr.qrCodeEncoder.QRCodeForegroundColor = value;
                mqr.RefreshQRCode();
            }
        }

        [Category("文本")]
        [Description("该二维码表示的信息")]
        public string 二维码信息
        {
            get { return mqr.qrCodeInfo; }
            set
            {
                // Changing the text only takes effect in the picture after RefreshQRCode
                // re-encodes it.
                mqr.qrCodeInfo = value;
                mqr.RefreshQRCode();
            }
        }

        [Category("特性")]
        [Description("该二维码的纠错级别 （纠错能力 · L级：约可纠错7%的数据码字· M级：约可纠错15%的数据码字· Q级：约可纠错25%的数据码字· H级：约可纠错30%的数据码字）")]
        public QRCodeEncoder.ERROR_CORRECTION 纠错级别
        {
            get { return mqr.qrCodeEncoder.QRCodeErrorCorrect; }
            set
            {
                // Levels allowing more correction use more of the symbol for redundancy, so the
                // refreshed code may grow denser.
                mqr.qrCodeEncoder.QRCodeErrorCorrect = value;
                mqr.RefreshQRCode();
            }
        }

        [Category("特性")]
        [Description("该二维码的编码字符集！")]
        public QRCodeEncoder.ENCODE_MODE 编码字符集
        {
            get { return mqr.qrCodeEncoder.QRCodeEncodeMode; }
            set
            {
                mqr.qrCodeEncoder.QRCodeEncodeMode = value;
                mqr.RefreshQRCode();
            }
        }

        [Category("特性")]
        [Description("生成的二维码是否按照控件的长宽进行拉伸")]
        public bool 是否自动拉伸
        {
            get
            {
                // Only StretchImage reads as true; any other mode, such as Zoom, reads as false.
                if (mqr.SizeMode == PictureBoxSizeMode.StretchImage)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    mqr.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    // Switching off always sets Normal, so an earlier mode other than StretchImage
                    // is not restored.
                    mqr.SizeMode = PictureBoxSizeMode.Normal;
                }
            }
        }

        [Category("大小")]
        [Description("该二维码的标准显示大小")]
        public int 二维码的大小
        {
            get { return mqr.qrCodeEncoder.QRCodeScale; }
            set
            {
                // The scale is passed to the encoder unchecked and a refresh follows at once.
                mqr.qrCodeEncoder.QRCodeScale = value;
                mqr.RefreshQRCode();
            }
        }

        [Category("显示")]
        [Description("为【True】时显示该二维码，为【False】时不显示该二维码")]
        public bool 是否显示
        {
            get { return mqr.Visible; }
            // Visibility changes the control only; the encoder settings and image are kept.
            set { mqr.Visible = value; }
        }
    }
}

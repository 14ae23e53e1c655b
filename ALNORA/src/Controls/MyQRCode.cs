/*
 * Shows a QR code image, encoded from qrCodeInfo by QRCodeEncoder, in a picture control that the
 * designer can select and move. The constructor fixes the encoder settings and sizes the control
 * to the first image. Later changes to qrCodeInfo or to the encoder appear only after
 * RefreshQRCode re-encodes. Selection works through AddEvent, then the first click, which creates
 * a BarcodeControl helper and shows QRCodeProperty in the property grid; CancelEvent releases
 * both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;
using ALNORA.ControlPropery;

namespace ALNORA.Controls
{
    public class MyQRCode : MyPicture
    {
        public bool UserControlMove;

        PropertyGrid pg;
        private bool controlJiHuo = false;
        public BarcodeControl bc;

        QRCodeProperty qrCP;
        private bool isBindEvent = false;
        private System.ComponentModel.IContainer components;

        decimal millimetresPerInch = 25.4m;

        /// <summary>
        /// The constructor's settings persist here, and RefreshQRCode reuses this encoder.
        /// </summary>
        public QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
        /// <summary>
        /// Initial content, encoded once in the constructor.
        /// </summary>
        public string qrCodeInfo = "brivavio";

        /// <summary>
        /// 生成二维码的构造函数
        /// </summary>
        public MyQRCode(PropertyGrid propertyGrid) : base(propertyGrid)
        {
            this.InitializeComponent();

            this.qrCodeEncoder.QRCodeScale = 3;
            this.qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            this.qrCodeEncoder.QRCodeBackgroundColor = System.Drawing.Color.White;
            this.qrCodeEncoder.QRCodeForegroundColor = System.Drawing.Color.Black;
            // The error-correction level is looked up by the enum member name "M"; Enum.Parse
            // throws if no member has that name.
            this.qrCodeEncoder.QRCodeErrorCorrect = (QRCodeEncoder.ERROR_CORRECTION)Enum.Parse(typeof(QRCodeEncoder.ERROR_CORRECTION), "M");

            // The control takes the first image's pixel size.
            System.Drawing.Image image = this.qrCodeEncoder.Encode(qrCodeInfo);
            this.Image = image;
            this.Width = image.Width;
            this.Height = image.Height;

            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pg = propertyGrid;
            this.qrCP = new QRCodeProperty(this);

            this.Click += new EventHandler(MyQRCode_Click);
        }

        public void RefreshQRCode()
        {
            System.Drawing.Image image = this.qrCodeEncoder.Encode(qrCodeInfo);
            System.Drawing.Image oldImage = this.Image;
            this.Image = image;
            // The previous code is released once the new one is shown.
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            // In StretchImage mode the control keeps its size and the image is scaled to fit; in
            // any other mode the control takes the new image's size.
            if (this.SizeMode != PictureBoxSizeMode.StretchImage)
            {
                this.Width = image.Width;
                this.Height = image.Height;
            }
        }

        /// <summary>
        /// 控件选中，界面右边属性栏切换到当前所选中的控件
        /// </summary>
        public void MyQRCode_Click(object sender, EventArgs e)
        {
            if (UserControlMove)
            {
                if (!isBindEvent)
                {
                    bc = new BarcodeControl(this);
                    bc.Control_Click(sender, e);
                    isBindEvent = true;
                    this.Parent.Refresh();
                    // Also shows the grandparent's frmProperty when that grandparent is a
                    // FrmContent.
                    if (this.Parent.Parent is FrmContent)
                    {
                        (this.Parent.Parent as FrmContent).frmProperty.Show();
                    }
                }

                this.pg.SelectedObject = this.qrCP;
                ((FrmProperty)this.pg.Parent).Show();
                ((FrmProperty)this.pg.Parent).cbxControlsName.SelectedItem = this.Name;
            }
        }

        /// <summary>
        /// 取消控件被选中的状态，属性栏被清空
        /// </summary>
        public new void CancelEvent()
        {
            // Clears design mode, the helper and the grid selection; resetting isBindEvent makes
            // the next click in design mode build a new helper.
            UserControlMove = false;
            if (bc != null)
            {
                bc.CancelEvent();
                bc = null;
            }
            this.pg.SelectedObject = null;
            isBindEvent = false;
        }

        /// <summary>
        /// 增加当前控件的移动、改变大小、改变位置的控制权限
        /// </summary>
        public new void AddEvent()
        {
            // Only enables design mode; MyQRCode_Click creates the helper.
            UserControlMove = true;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}

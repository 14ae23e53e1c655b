/*
 * Exposes one MyPicture to a property grid: read-only name, size and position in pixels and in
 * millimetres, image, border, size mode and visibility. Every property reads or writes the picture
 * control directly, and border visibility is turned into a BorderStyle value in both directions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ALNORA.Controls;
using System.Windows.Forms;

namespace ALNORA.ControlPropery
{
    class pictureProperty
    {
        /// <summary>
        /// The single picture control every property reads and writes.
        /// </summary>
        private MyPicture mPic;

        public pictureProperty(MyPicture myPicture)
        {
            this.mPic = myPicture;
        }

        [Category("名称")]
        [Description("该图片框的名称！")]
        public string 名称
        {
            get { return mPic.Name; }
        }

        [Category("按像素调整")]
        [Description("该图片框的宽（以像素为单位）")]
        public int 宽
        {
            get { return mPic.Width; }
            set { mPic.Width = value; }
        }

        [Category("按像素调整")]
        [Description("该图片框的高（以像素为单位）")]
        public int 高
        {
            get { return mPic.Height; }
            set { mPic.Height = value; }
        }

        [Category("按像素调整")]
        [Description("该图片框的坐标（以像素为单位）")]
        public Point 坐标
        {
            get { return mPic.Location; }
            set { mPic.Location = value; }
        }

        [Category("按毫米调整")]
        [Description("该图片框的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            // Shown rounded to two places, while the setter keeps full precision.
            get { return Math.Round(mPic.picWidth, 2); }
            set { mPic.picWidth = value; }
        }

        [Category("按毫米调整")]
        [Description("该图片框的高度（以毫米为单位）")]
        public decimal 高度
        {
            get { return Math.Round(mPic.picHeight, 2); }
            set { mPic.picHeight = value; }
        }

        [Category("按毫米调整")]
        [Description("该图片框在图中的位置（以毫米为单位）")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF 位置
        {
            get { return mPic.picLocation; }
            set { mPic.picLocation = value; }
        }

        [Category("图像")]
        [Description("用户自定义图片控件中的图像")]
        public Image 图片
        {
            // Assigning an image replaces the picture's current one at once.
            get { return mPic.Image; }
            set { mPic.Image = value; }
        }

        [Category("控件格式")]
        [Description("当为【True】时显示该控件的边框，当为【False】时不显示该控件的边框")]
        public bool 是否显示边框
        {
            get
            {
                // Only None reads as false; FixedSingle and Fixed3D both read as true.
                if (mPic.BorderStyle == BorderStyle.None)
                {
                    return false;
                }
                return true;
            }
            set
            {
                if (value)
                {
                    // Turning the border on always uses FixedSingle, so a Fixed3D border becomes
                    // FixedSingle after it is toggled off and on again.
                    mPic.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    mPic.BorderStyle = BorderStyle.None;
                }
            }
        }
                                         
        [Category("控件格式")]
        [Description("自定义图片以不同的格式来适应该图片框")]
        public PictureBoxSizeMode 图片自适应格式
        {
            // The mode controls how the image fits the box; note that 是否显示边框 does not affect it.
            get { return mPic.SizeMode; }
            set { mPic.SizeMode = value; }
        }

        [Category("显示")]
        [Description("当为【True】时显示该图片框，为【False】时不显示图片框")]
        public bool 是否显示
        {
            get { return mPic.Visible; }
            set { mPic.Visible = value; }
        }
    }
}

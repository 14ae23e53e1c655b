/*
 * Exposes a MyPanel's background image size to a property grid in pixels and in millimetres. Each
 * property forwards to its own field on the panel, and millimetre values are shown rounded to two
 * places.
 */
using System;
using System.ComponentModel;
using ALNORA.Controls;

namespace ALNORA.ControlPropery
{
    class panelProperty
    {
        private MyPanel mp;

        public panelProperty(MyPanel myPanel)
        {
            mp = myPanel;
        }

        [Category("按像素调整")]
        [Description("该背景图片的宽（以像素为单位）")]
        public int 宽
        {
            get { return mp.WidthPx; }
            set { mp.WidthPx = value; }
        }

        [Category("按像素调整")]
        [Description("该背景图片的高（以像素为单位）")]
        public int 高
        {
            get { return mp.HeightPy; }
            set { mp.HeightPy = value; }
        }

        [Category("按毫米调整")]
        [Description("该背景图片的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            // Display rounding only, e.g. 210.005 shows as 210.00 under the default to-even rule;
            // the setter passes the exact value on.
            get { return Math.Round(mp.mpWidth, 2); }
            set { mp.mpWidth = value; }
        }

        [Category("按毫米调整")]
        [Description("该背景图片的高度（以毫米为单位）")]
        public decimal 高度
        {
            get { return Math.Round(mp.mpHeight, 2); }
            set { mp.mpHeight = value; }
        }
    }

}

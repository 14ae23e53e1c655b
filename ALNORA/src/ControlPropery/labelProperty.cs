/*
 * Wraps one MyLabel and exposes its name, size, position, text, colors, font and visibility as
 * Chinese-named properties, with Description and Category attributes that property-grid style
 * editors use for help text and grouping. Each getter and setter passes straight through to the
 * label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using ALNORA.Controls;

namespace ALNORA.ControlPropery
{
    class labelProperty
    {
        /// <summary>
        /// The wrapped label; nothing is cached here, so every edit reaches the live control at
        /// once.
        /// </summary>
        private MyLabel lb;

        public labelProperty(MyLabel myLabel)
        {
            // No null check, so a null label fails only on the first property access.
            lb = myLabel;
        }

        [Description("该标签控件的名称！")]
        [Category("名称")]
        public string 名称
        {
            // Getter only, so the name is shown but cannot be changed here.
            get { return lb.Name; }
        }

        [Description("该文本的宽（以像素为单位）")]
        [Category("按像素调整")]
        public int 宽
        {
            get { return lb.Width; }
            set { lb.Width = value; }
        }

        [Description("该文本的高（以像素为单位）")]
        [Category("按像素调整")]
        public int 高
        {
            get { return lb.Height; }
            set { lb.Height = value; }
        }

        [Description("该输入框的坐标（以像素为单位）")]
        [Category("按像素调整")]
        public Point 坐标
        {
            // Point is a struct, so a whole new Point must be assigned to move the label.
            get { return lb.Location; }
            set { lb.Location = value; }
        }

        [Category("内容")]
        [Description("该控件显示的文本")]
        public String 文本
        {
            get { return lb.Text; }
            set { lb.Text = value; }
        }

        [Description("该控件的背景色")]
        [Category("颜色")]
        public Color 背景色
        {
            get { return lb.BackColor; }
            set { lb.BackColor = value; }
        }

        [Category("颜色")]
        [Description("该控件的前景色(即字体的颜色)")]
        public Color 前景色
        {
            get { return lb.ForeColor; }
            set { lb.ForeColor = value; }
        }

        [Category("字体")]
        [Description("该控件的字体")]
        public Font 字体
        {
            get { return lb.Font; }
            set { lb.Font = value; }
        }

        [Category("显示")]
        [Description("为【True】时显示该控件，为【False】时不显示该控件")]
        public Boolean 是否显示
        {
            get { return lb.Visible; }
            set { lb.Visible = value; }
        }

    }
}

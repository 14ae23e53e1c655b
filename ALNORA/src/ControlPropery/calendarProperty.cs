using System;
using System.ComponentModel;
using System.Drawing;
using ALNORA.Controls;

namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 日期框的属性模型：每个属性都直接读写该日期框
    /// </summary>
    class calendarProperty
    {
        private MyMonthCalendar mmc;

        public calendarProperty(MyMonthCalendar myMonthCalendar)
        {
            mmc = myMonthCalendar;
        }

        #region 名称
        [Category("名称")]
        [Description("该日期框的名称！")]
        public string 名称
        {
            get { return mmc.Name; }
        }
        #endregion

        #region 按像素调整
        [Category("按像素调整")]
        [Description("该日期框的宽（以像素为单位）")]
        public int 宽
        {
            get { return mmc.Width; }
            set { mmc.Width = value; }
        }

        [Category("按像素调整")]
        [Description("该日期框的高（以像素为单位）")]
        public int 高
        {
            get { return mmc.Height; }
            set { mmc.Height = value; }
        }

        [Category("按像素调整")]
        [Description("该日期框的坐标（以像素为单位）")]
        public Point 坐标
        {
            get { return mmc.Location; }
            set { mmc.Location = value; }
        }

        [Category("按像素调整")]
        [Description("年份段的宽（以像素为单位）")]
        public int 年的宽
        {
            get { return mmc.tbYear.Width; }
            set { mmc.tbYear.Width = value; }
        }

        [Category("按像素调整")]
        [Description("月份段的宽（以像素为单位）")]
        public int 月的宽
        {
            get { return mmc.tbMonth.Width; }
            set { mmc.tbMonth.Width = value; }
        }

        [Category("按像素调整")]
        [Description("日期段的宽（以像素为单位）")]
        public int 日的宽
        {
            get { return mmc.tbDay.Width; }
            set { mmc.tbDay.Width = value; }
        }
        #endregion

        #region 按毫米调整
        [Category("按毫米调整")]
        [Description("该日期框的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            get { return Math.Round(mmc.mmcWidth, 2); }
            set { mmc.mmcWidth = value; }
        }

        [Category("按毫米调整")]
        [Description("该日期框的高度（以毫米为单位）")]
        public decimal 高度
        {
            get { return Math.Round(mmc.mmcHeight, 2); }
            set { mmc.mmcHeight = value; }
        }

        [Category("按毫米调整")]
        [Description("该日期框在图中的位置（以毫米为单位）")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF 位置
        {
            get { return mmc.mmcLocation; }
            set { mmc.mmcLocation = value; }
        }
        #endregion

        #region 字体和颜色
        [Category("字体和颜色")]
        [Description("该日期框的字体的设置")]
        public Font 字体
        {
            get { return mmc.mmcFont; }
            set { mmc.mmcFont = value; }
        }

        [Category("字体和颜色")]
        [Description("该日期框的字体的颜色")]
        public Color 颜色
        {
            get { return mmc.dColor; }
            set { mmc.dColor = value; }
        }
        #endregion

        #region 设置关联控件
        [Category("设置关联控件")]
        [Description("该设置用来激活该日期框，激活后单击日期框会弹出月历")]
        public bool 是否激活
        {
            get { return mmc.relationControlJiHuo; }
            set { mmc.relationControlJiHuo = value; }
        }

        [Category("设置关联控件")]
        [Description("关联的日期框，在该日期框中选择日期时，关联的日期框也填入该日期")]
        [TypeConverter(typeof(CalendarFileNameConverter))]
        public string 关联日期框
        {
            get { return mmc.relationCanlendar; }
            set { mmc.relationCanlendar = value; }
        }
        #endregion

        #region 格式
        [Category("格式")]
        [Description("为【True】时日期以大写汉字显示（如：贰零壹零年），为【False】时以数字显示")]
        public bool 是否大写
        {
            get { return mmc.isUpper; }
            set { mmc.isUpper = value; }
        }

        [Category("格式")]
        [Description("以大写汉字显示时，为【True】则三至九月份前加零（如：零叁月），为【False】则不加")]
        public bool 三至九月份是否默认加零
        {
            get { return mmc.isAddZeroByMonth; }
            set { mmc.isAddZeroByMonth = value; }
        }

        [Category("格式")]
        [Description("为【True】时以【自定义格式字符串】显示日期，为【False】时按年、月、日分段显示")]
        public bool 是否自定义格式
        {
            get { return mmc.ifSelfFormat; }
            set { mmc.ifSelfFormat = value; }
        }

        [Category("格式")]
        [Description("自定义的日期格式（如：yyyy-MM-dd）")]
        public string 自定义格式字符串
        {
            get { return mmc.selfFormatString; }
            set { mmc.selfFormatString = value; }
        }
        #endregion

        #region 显示
        [Category("显示")]
        [Description("为【True】则显示该控件，为【False】则不显示该控件")]
        public bool 是否显示
        {
            get { return mmc.Visible; }
            set { mmc.Visible = value; }
        }
        #endregion
    }
}

/*
 * Adapts one MyMoney control for a property grid, grouping its name, pixel and millimetre
 * geometry, font, related input boxes, summary mode, capital-character display, column split,
 * formatting and visibility. Almost every setter writes straight to the control; only the display
 * name is also saved to the CNameRelationDName database table, keyed by the owning form's text and
 * the control's name. Drop-down choices for summary mode, format and lowest shown place come from
 * the fixed-list converters at the end of the file, and the expression is edited in the modal
 * FormCaculate dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ALNORA.Controls;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ALNORA.ControlPropery
{
    class moneyProperty
    {
        /// <summary>
        /// The single wrapped control; every property reads or writes it directly.
        /// </summary>
        private MyMoney money;

        public moneyProperty(MyMoney myMoney)
        {
            this.money = myMoney;
        }

        #region 名称

        [Category("名称")]
        [Description("该金额框的名称")]
        public string 名称
        {
            // Read-only, because the name is the key used for relations and for the display name
            // row in the database.
            get { return money.Name; }
        }

        [Category("名称")]
        [Description("该控件的显示名，用来查看列表时列头显示的名称")]
        public string 显示名
        {
            get
            {
                // Expects the control to sit in a panel directly on a FrmContent, so Parent.Parent
                // is the content form.
                string categoryName = (money.Parent.Parent as FrmContent).categoryName;
                // For these four categories the grid always shows an empty display name, whatever
                // DisplayName holds.
                if (categoryName == "支票" || categoryName == "电汇凭证" || categoryName == "进账单" || categoryName == "贷记凭证")
                {
                    return "";
                }
                return money.DisplayName;
            }
            set
            {
                // The control is updated before the database; if the update throws, DisplayName
                // has already changed.
                money.DisplayName = value;
                UpdateControlRelationDisplay(((FrmContent)money.Parent.Parent).Text, money.Name, value);
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value such as A'B becomes A''B inside the quoted
            // literal; null passes through and joins the SQL text as an empty string.
            return value == null ? value : value.Replace("'", "''");
        }

        public void UpdateControlRelationDisplay(string noteName, string controlName, string displayName)
        {
            SqlHelper sqlHelper = new SqlHelper();
            // The form's Text is the note name and the control's Name the control name; both pick
            // the row whose DisplayName is replaced.
            string updateStr = "update CNameRelationDName set [DisplayName]='" + EscapeSql(displayName) + "' Where [NoteName]='" + EscapeSql(noteName) + "' And [ControlName]='" + EscapeSql(controlName) + "'";
            try
            {
                sqlHelper.executeNonQuery(updateStr, "update");
            }
            catch (Exception)
            {
                // Any failure from the helper surfaces as this generic exception with a fixed
                // message, and the original exception is not kept.
                throw new Exception("更新显示名失败!");
            }
        }

        #endregion

        #region 按像素调整

        [Category("按像素调整")]
        [Description("该金额框的宽（以像素为单位）")]
        public int 宽
        {
            get { return money.Width; }
            set { money.Width = value; }
        }

        [Category("按像素调整")]
        [Description("该金额框的高（以像素为单位）")]
        public int 高
        {
            get { return money.Height; }
            set { money.Height = value; }
        }

        [Category("按像素调整")]
        [Description("该金额框的坐标（以像素为单位）")]
        public Point 坐标
        {
            get { return money.Location; }
            set { money.Location = value; }
        }

        #endregion

        #region 按毫米调整

        [Category("按毫米调整")]
        [Description("该金额框的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            // Rounded to two places for display only; a value set here is passed on unrounded.
            get { return Math.Round(money.moneyWidth, 2); }
            set { money.moneyWidth = value; }
        }

        [Category("按毫米调整")]
        [Description("该金额框的高度（以毫米为单位）")]
        public decimal 高度
        {
            get { return Math.Round(money.moneyHeight, 2); }
            set { money.moneyHeight = value; }
        }

        [Category("按毫米调整")]
        [Description("该金额框在图中的位置（以毫米为单位）")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF 位置
        {
            // The millimetre position goes straight to moneyLocation; how it relates to the pixel
            // location is left to MyMoney.
            get { return money.moneyLocation; }
            set { money.moneyLocation = value; }
        }

        #endregion

        #region 字体

        [Category("字体")]
        [Description("该金额框的字体的设置")]
        public Font 字体
        {
            get { return money.Font; }
            set { money.Font = value; }
        }

        #endregion

        #region 设置关联控件

        [Category("设置关联控件")]
        [Description("该设置用来激活该金额控件，激活后该控件会产生相应的行为")]
        public bool 是否激活
        {
            // Turns on the related-control behaviour configured through the relation list below.
            get { return money.relationControlJiHuo; }
            set { money.relationControlJiHuo = value; }
        }

        [Description("该设置用来设置关联控件的名称，当关联输入框控件后则该控件可以自动获得其关键控件值，前提是设置【是否作为自动求和控件使用】设置为【True】")]
        [Category("设置关联控件")]
        public List<MoneyRelationProperty> 关联输入框名称
        {
            // The list object itself is handed out, so adding entries in the grid's collection
            // editor changes the control's own list.
            get { return money.moneyRelationNames; }
            set { money.moneyRelationNames = value; }
        }

        #endregion

        #region 汇总计算

        [Category("汇总计算")]
        [Description("对关联的控件进行汇总")]
        [TypeConverter(typeof(MoneyHuiZongFileNameConverter))]
        public string 汇总方式
        {
            // Limited by MoneyHuiZongFileNameConverter to its eight fixed choices, starting with
            // "空".
            get { return money.HuiZongSummary; }
            set { money.HuiZongSummary = value; }
        }

        #endregion

        #region 大写汉字显示

        [Category("大写汉字显示")]
        [Description("输入小写金额后，自动转化成对等的大写汉字")]
        public bool 是否以大写汉字来显示
        {
            get { return money.isCapital; }
            // Only switches the setting; turning digits into capital characters is done inside
            // MyMoney.
            set { money.isCapital = value; }
        }

        [Category("大写汉字显示")]
        [Description("该符号为大写汉字显示的封口符号！")]
        public string 封口符
        {
            get { return money.captialSymbol; }
            set { money.captialSymbol = value; }
        }

        [Category("大写汉字显示")]
        [Description("为【True】时使用【封口符】中的符号，为【False】时不使用封口符")]
        public bool 是否使用封口符
        {
            // Decides whether the symbol in 封口符 is used at all; the symbol itself is kept either
            // way.
            get { return money.isUseCaptialSymbol; }
            set { money.isUseCaptialSymbol = value; }
        }

        #endregion

        #region 分割列

        [Category("分割列")]
        [Description("该设置用来把控件分割成等分的几列，根据实际的列值输入！")]
        public int 分割列数
        {
            // Passed to the control without a range check.
            get { return money.splitCount; }
            set { money.splitCount = value; }
        }

        #endregion

        #region 格式

        [Category("格式")]
        [Description("该金额框有两种格式，【常规格式】为正常的金额显示，【自动平均分隔格式(金额)、(文本)】为自动按【分隔列数】进行计算平均分隔")]
        [TypeConverter(typeof(MoneyGuiGeFileNameConverter))]
        public string 格式控制
        {
            // One of five fixed strings supplied by MoneyGuiGeFileNameConverter; the averaged
            // split formats use 分割列数.
            get { return money.FormatSplit; }
            set { money.FormatSplit = value; }
        }

        [Category("格式")]
        [Description("如果设为【True】，则每千位以一个逗号显示，为【False】则正常显示")]
        public bool 是否千分位显示
        {
            get { return money.isMicrometerDisplay; }
            set { money.isMicrometerDisplay = value; }
        }

        [Category("格式")]
        [Description("最小显示位，设定的位数将是金额显示时最后一位显示的位数,而输入数据的时候您只需按照常规输入即可！系统进行自动转换")]
        [TypeConverter(typeof(MinDisplayPositionNameConverter))]
        public string 最小显示位
        {
            // One of the units listed by MinDisplayPositionNameConverter, ordered from the largest
            // place to the smallest.
            get { return money.MinDisplayPosition; }
            set { money.MinDisplayPosition = value; }
        }

        [Category("格式")]
        [Description("该符号是在【常规格式】下，为【True】时金额前加上系统默认的币别符号！为【False】时不加系统默认币别符号")]
        public bool 是否显示默认符号
        {
            get { return money.isSelectDefaultSymbol; }
            set { money.isSelectDefaultSymbol = value; }
        }

        [Category("格式")]
        [Description("用户自定义表达式，该表达式可以计算其他控件的值为己所用！")]
        [TypeConverter(typeof(FormCaculate))]
        [Editor(typeof(FormCaculate), typeof(UITypeEditor))]
        public string 表达式
        {
            get { return money.caculateFormat; }
            set { money.caculateFormat = value; }
        }

        [Category("格式")]
        [Description("定义该数字的小数部分的位数(最多10位)")]
        public int 小数位数
        {
            get
            {
                return money.moneyDigits;
            }
            set
            {
                // Values outside 0 to 10 are ignored without notice: setting 12 leaves the
                // previous digit count in place.
                if (value >= 0 && value <= 10)
                {
                    money.moneyDigits = value;
                }
            }
        }
        #endregion

        #region 显示

        [Category("显示")]
        [Description("当为【True】时该控件显示，为【False】时控件不显示")]
        public bool 是否显示
        {
            get { return money.Visible; }
            set { money.Visible = value; }
        }

        [Category("显示")]
        [Description("控制该金额控件的显示颜色")]
        public Color 颜色
        {
            get { return money.moneyColor; }
            set { money.moneyColor = value; }
        }

        [Category("显示")]
        [Description("在常规模式下该金额框的显示方式【left=左对齐】【right=右对齐】【center=居中对齐】")]
        public HorizontalAlignment 显示方式
        {
            get { return money.tbWriteMoney.TextAlign; }
            // Alignment is applied to the inner input box tbWriteMoney, not to the outer control.
            set { money.tbWriteMoney.TextAlign = value; }
        }

        #endregion
    }

    #region Convert

    /// <summary>
    /// 得到汇总方式
    /// </summary>
    public class MoneyHuiZongFileNameConverter : StringConverter
    {
        public static FrmContent fc;

        public string[] getAllControlsNames()
        {
            // A fixed list; the grid shows these entries in this order, and exclusivity rejects
            // any other text.
            return new string[] { "空", "求和", "平均值", "最大值", "最小值", "乘积", "方差", "标准偏差" };
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(getAllControlsNames());
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    /// <summary>
    /// 得到显示格式
    /// </summary>
    public class MoneyGuiGeFileNameConverter : StringConverter
    {
        public static FrmContent fc;

        public string[] getAllControlsNames()
        {
            // The first three are regular formats; the last two split the value into equal
            // columns.
            return new string[] { "常规格式", "常规格式(科学计数法)", "常规格式(百分比)", "自动平均分隔格式(金额)", "自动平均分隔格式(文本)" };
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(getAllControlsNames());
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    /// <summary>
    /// 所有被要求最小显示位置
    /// </summary>
    public class MinDisplayPositionNameConverter : StringConverter
    {
        public static FrmContent fc;

        public string[] getAllControlsNames()
        {
            // From hundred million down to fen; the chosen place becomes the last digit shown.
            return new string[] { "亿", "千万", "百万", "十万", "万", "千", "百", "十", "元", "角", "分" };
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(getAllControlsNames());
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    #endregion
}

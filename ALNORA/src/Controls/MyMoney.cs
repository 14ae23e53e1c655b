/*
 * Shows a money amount in a Windows Forms panel. The amount is either typed into a hidden
 * multiline TextBox or computed from sibling MyMoney controls on the same parent. In run mode a
 * click reveals the TextBox. When it loses focus (Enter moves focus to a sibling), the entry is
 * parsed into finallyText, a digit string for a cell grid. OnPaint then draws either that grid or
 * one formatted string, depending on FormatSplit. A control whose HuiZongSummary is not "空", or
 * whose caculateFormat is non-empty, is computed during its own OnPaint: it reads the sources'
 * TextBox text, aggregates it or evaluates a bracketed formula, and writes the result back into
 * its own TextBox. Input controls refresh every computed sibling after they paint. Between
 * AddEvent and CancelEvent, clicks hand the control to a BarcodeControl and the property grid
 * instead, and the size and location properties scale by 25.4 and MConvertP factors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuameZo;
using QuameZo.Calculator;
using ALNORA.ControlPropery;

namespace ALNORA.Controls
{
    /// <summary>
    /// All state is held in public fields that sibling instances read directly. Computed controls
    /// read other controls' tbWriteMoney.Text, so that text, not finallyText, is the value shared
    /// between fields.
    /// </summary>
    public class MyMoney : MyPanel
    {
        /// <summary>
        /// 货币控件
        /// </summary>
        private const decimal millimetresPerInch = 25.4m;

        /// <summary>
        /// Container created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Evaluates caculateFormat after the bracketed names are replaced by values; the same
        /// instance is reused on every paint.
        /// </summary>
        private SyntaxAnalyse myAnalyse = new SyntaxAnalyse();
        /// <summary>
        /// Source fields for HuiZongSummary, read in list order by OnPaint. Each entry's 名称 is
        /// looked up by control Name on the same parent, and "空" marks an unused slot.
        /// </summary>
        public List<MoneyRelationProperty> listRelationNames = new List<MoneyRelationProperty>();
        public string DisplayName = "";
        /// <summary>
        /// Chooses the drawing mode. The three "常规格式" values draw one formatted string, and
        /// "自动平均分隔格式(文本)" takes the typed text verbatim. Every other value, including this default,
        /// parses the number into the digit grid.
        /// </summary>
        public string FormatSplit = "自动平均分隔格式";
        /// <summary>
        /// Sets how many trailing grid characters minDisplayConvert drops; the default "分" drops
        /// none. Only under "分" is an over-long digit string cleared.
        /// </summary>
        public string MinDisplayPosition = "分";
        /// <summary>
        /// Formula with [Name] placeholders. Any non-empty value makes the control computed, so
        /// clicks no longer open the TextBox.
        /// </summary>
        public string caculateFormat = "";
        public Color moneyColor = Color.Black;
        /// <summary>
        /// Hidden editor shown on a run-mode click. Its Text holds the raw number that OnPaint
        /// reformats and that other controls read; for computed controls OnPaint overwrites it with
        /// the result.
        /// </summary>
        public TextBox tbWriteMoney = new TextBox();
        /// <summary>
        /// When true, moneySignGloble is put in front of the amount in every drawing mode and in
        /// front of the digit string.
        /// </summary>
        public bool isSelectDefaultSymbol = true;
        /// <summary>
        /// Number of equal cells across the width in grid mode, and also the length limit for the
        /// digit string. With 11, nine integer digits plus two fraction digits fit without a sign.
        /// </summary>
        public int splitCount = 11;
        /// <summary>
        /// "空" means no aggregate. Any other value makes the control computed, and OnPaint maps the
        /// recognised names to FenLeiHuiZong functions.
        /// </summary>
        public string HuiZongSummary = "空";
        /// <summary>
        /// Put in front of the digit string only in capital mode, and only when isUseCaptialSymbol
        /// is set.
        /// </summary>
        public string captialSymbol = "ⓧ";      
        /// <summary>
        /// Prefix used when isSelectDefaultSymbol is set; the constructor fills it from the saved
        /// system settings.
        /// </summary>
        public string moneySignGloble = "";
        /// <summary>
        /// Decimal places passed to the N, F, E and P formats in the "常规格式" modes; it has no effect
        /// on the grid.
        /// </summary>
        public int moneyDigits = 2;
        /// <summary>
        /// Characters drawn one per cell in grid mode. OnPaint also requires it to be non-empty
        /// before it draws anything.
        /// </summary>
        public string finallyText = "";

        /// <summary>
        /// Must be true, with UserControlMove false, for tbWriteMoney_LostFocus to commit an entry;
        /// it is exposed as relationControlJiHuo.
        /// </summary>
        public bool controlJiHuo;
        /// <summary>
        /// Flag set by AddEvent and cleared by CancelEvent. While it is set, clicks select the
        /// control for property editing instead of opening the TextBox, and focus loss commits
        /// nothing.
        /// </summary>
        public bool UserControlMove;
        public BarcodeControl bc;//用于绑定事件
        /// <summary>
        /// In the "常规格式" modes, switches to the N format with group separators and the P percent
        /// format. It also bypasses capital conversion there.
        /// </summary>
        public bool isMicrometerDisplay;
        /// <summary>
        /// Turns the digit grid into formal Chinese numerals. In "常规格式" without group separators,
        /// it draws MoneyConvert.GetUpper output instead of the numeric format.
        /// </summary>
        public bool isCapital;
        PropertyGrid pg;
        ALNORA.ControlPropery.moneyProperty mp;
        public bool isUseCaptialSymbol;
        /// <summary>
        /// Keeps MyMoney_Click from building a second BarcodeControl while UserControlMove is set;
        /// CancelEvent resets it.
        /// </summary>
        bool isBindEvent;
        List<string> list;//用于存储检测到的控件的名称

        /// <summary>
        /// Sets up the hidden editor and wires its handlers. It then loads the default currency
        /// sign from SystemSetting.brivavio under the application startup folder, so every
        /// construction reads that settings file.
        /// </summary>
        public MyMoney(PropertyGrid propertyGrid)
            : base(propertyGrid)
        {
            InitializeComponent();
            // Keeps Tab navigation from landing in the hidden editor.
            this.tbWriteMoney.TabStop = false;
            pg = propertyGrid;
            mp = new moneyProperty(this);
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.FixedSingle;
            // Sized from the panel's size at construction. MyMoney_Click later refreshes only the
            // width.
            tbWriteMoney.Height = this.Height - 1;
            tbWriteMoney.Width = this.Width;
            tbWriteMoney.BorderStyle = BorderStyle.FixedSingle;
            tbWriteMoney.Multiline = true;

            this.Controls.Add(tbWriteMoney);
            // Stays hidden until a run-mode click; the LostFocus handler hides it again after
            // committing.
            tbWriteMoney.Visible = false;
            this.Click += new System.EventHandler(this.MyMoney_Click);
            tbWriteMoney.LostFocus += new System.EventHandler(this.tbWriteMoney_LostFocus);
            tbWriteMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(tbWriteMoney_KeyDown);

            // 窗口启动时，获取当前默认的货币
            SystemSetting sys = SystemSetting.ReadData(Application.StartupPath + "/Model/System/SystemSetting.brivavio");
            this.moneySignGloble = sys.currentSymbol;
        }
        /// <summary>
        /// Enter commits the entry by focusing the first control in the parent's Controls that is
        /// not this one, which raises LostFocus on the editor. The key is swallowed, so the
        /// multiline box also gets no line break.
        /// </summary>
        void tbWriteMoney_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //避免让系统听到提示音
                e.Handled = true;
                e.SuppressKeyPress = true;
                foreach (Control item in this.Parent.Controls)
                {
                    if (item != this)
                    {
                        item.Focus();
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Commits the typed value. Text mode copies it as is. Otherwise the number is split into
        /// an integer part and two fraction digits and joined with an optional sign. The result is
        /// then limited to splitCount characters and either trimmed by MinDisplayPosition or turned
        /// into capital numerals. It is stored in finallyText before the repaint.
        /// </summary>
        public void tbWriteMoney_LostFocus(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                return;
            }
            // Nothing is committed while UserControlMove is set or controlJiHuo is false, and the
            // editor then stays visible.
            if (controlJiHuo && !UserControlMove)
            {
                // Text mode stores whatever was typed, numeric or not, and the grid draws it
                // character by character.
                if (this.FormatSplit == "自动平均分隔格式(文本)")
                {
                    this.finallyText = this.tbWriteMoney.Text;
                    Refresh();
                    tbWriteMoney.Visible = false;
                }
                else
                {
                    #region 重新计算金额分矩阵
                    // An empty or non-numeric entry throws here, which clears both the editor and
                    // finallyText. The block below is then skipped and the repaint draws nothing.
                    try
                    {
                        //判断是否为货币格式
                        Convert.ToDecimal(tbWriteMoney.Text.Trim());
                    }
                    catch (Exception)
                    {
                        tbWriteMoney.Text = "";
                        finallyText = "";
                    }
                    string signPrefix = "";
                    if (tbWriteMoney.Text != "")
                    {
                        try
                        {
                            decimal decTBjine = Convert.ToDecimal(tbWriteMoney.Text);

                            // Integer part as written by decimal.ToString, so 123.45 gives "123".
                            // A whole number such as 7 has no point and is kept entire.
                            string strYuan = (decTBjine.ToString().Contains('.')) ? decTBjine.ToString().Split('.')[0] : decTBjine.ToString();
                            // Two fraction digits: 123.45 * 100 % 100 is 45.00, formatted as "45",
                            // and 0.05 gives "05". A third decimal is rounded by the "00" format,
                            // so 1.236 gives "24".
                            string strFen = ((decTBjine * 100 % 100).ToString("00"));
                            if (isSelectDefaultSymbol)
                            {
                                signPrefix = this.moneySignGloble;
                            }
                            string tbResult = "";
                            // When the digits alone fill splitCount - 1 cells or more, the sign is
                            // left out. With 11 cells, 123456789.00 gives "12345678900" with no
                            // sign, while 12345.00 keeps the prefix.
                            if ((strYuan + strFen).Length > splitCount - 1)//减去小数点
                            {
                                // A zero integer part is not drawn: 0.50 becomes "50", 0.05
                                // becomes "5", and 0.00 leaves tbResult empty, so nothing appears.
                                if (strYuan.ToString() == "0")
                                {
                                    if (strFen.Substring(0, 1) == "0")
                                    {
                                        if (strFen.Substring(1, 1) != "0")
                                        {
                                            tbResult = strFen.Substring(1, 1);
                                        }
                                    }
                                    else
                                    {
                                        tbResult = strFen;
                                    }
                                }
                                else
                                {
                                    tbResult = strYuan + strFen;
                                }
                            }
                            else
                            {
                                if (strYuan.ToString() == "0")
                                {
                                    if (strFen.Substring(0, 1) == "0")
                                    {
                                        if (strFen.Substring(1, 1) != "0")
                                        {
                                            tbResult = signPrefix + strFen.Substring(1, 1);
                                        }
                                    }
                                    else
                                    {
                                        tbResult = signPrefix + strFen;
                                    }

                                }
                                else
                                {
                                    tbResult = signPrefix + strYuan + strFen;
                                }
                            }
                            // Only under "分" does an over-long result clear the entry; for
                            // example, 1234567890.00 gives 12 digits against 11 cells. Other
                            // positions keep the string and let minDisplayConvert drop trailing
                            // digits.
                            if (tbResult.Length > splitCount && this.MinDisplayPosition == "分")
                            {
                                this.finallyText = "";
                                tbWriteMoney.Text = "";
                            }
                            else
                            {
                                if (!this.isCapital)//非大写
                                {
                                    this.finallyText = tbResult;
                                    // Trims trailing cells according to MinDisplayPosition; for
                                    // example, "¥12345" under "元" becomes "¥123".
                                    this.finallyText = this.minDisplayConvert(this.MinDisplayPosition, this.finallyText);
                                }
                                else
                                {
                                    // Each digit maps to its formal numeral. Any other character,
                                    // including the sign prefix, matches no case and is dropped.
                                    // MinDisplayPosition is not applied on this path.
                                    StringBuilder sb = new StringBuilder();
                                    for (int i = 0; i < tbResult.Length; i++)
                                    {
                                        switch (tbResult[i])
                                        {
                                            case '0':
                                                sb.Append("零");
                                                break;
                                            case '1':
                                                sb.Append("壹");
                                                break;
                                            case '2':
                                                sb.Append("贰");
                                                break;
                                            case '3':
                                                sb.Append("叁");
                                                break;
                                            case '4':
                                                sb.Append("肆");
                                                break;
                                            case '5':
                                                sb.Append("伍");
                                                break;
                                            case '6':
                                                sb.Append("陆");
                                                break;
                                            case '7':
                                                sb.Append("柒");
                                                break;
                                            case '8':
                                                sb.Append("捌");
                                                break;
                                            case '9':
                                                sb.Append("玖");
                                                break;
                                        }

                                    }

                                    if (isUseCaptialSymbol)//有大写符号
                                    {

                                        this.finallyText = this.captialSymbol + sb.ToString();

                                    }
                                    else//无大写符号
                                    {
                                        this.finallyText = sb.ToString();
                                    }


                                }

                            }

                        }
                        catch
                        {
                            // A later conversion failure only clears the editor; finallyText is
                            // left as it stands.
                            tbWriteMoney.Text = "";
                        }
                    }
                    #endregion
                    // OnPaint reads both tbWriteMoney.Text and finallyText, so the repaint shows
                    // the value just committed.
                    Refresh();
                    tbWriteMoney.Visible = false;
                }
            }
        }
        /// <summary>
        /// While UserControlMove is set, the first click wraps the control in a BarcodeControl and
        /// forwards the click to it. Every such click then shows the property object in the grid
        /// and selects this control's name in the FrmProperty window that hosts the grid. In run
        /// mode the click opens the editor, unless the control is computed.
        /// </summary>
        public void MyMoney_Click(object sender, EventArgs e)
        {
            if (UserControlMove)
            {
                if (isBindEvent == false)
                {
                    bc = new BarcodeControl(this);
                    bc.Control_Click(sender, e);
                    isBindEvent = true;
                    this.Parent.Refresh();
                }
                this.pg.SelectedObject = mp;
                (this.pg.Parent as FrmProperty).Show();
                (this.pg.Parent as FrmProperty).cbxControlsName.SelectedItem = this.Name;
            }
            else
            {
                // Computed controls are not editable, because OnPaint rewrites their text.
                if (HuiZongSummary != "空" || caculateFormat != "")
                    return;

                // Only the width is taken from the current panel size; the height stays as set in
                // the constructor.
                tbWriteMoney.Width = this.Width;
                tbWriteMoney.Visible = true;
                tbWriteMoney.Focus();
            }
        }
        /// <summary>
        /// Ends design handling: it releases the BarcodeControl and clears the property grid
        /// selection. It also resets isBindEvent, so a later AddEvent followed by a click builds a
        /// new wrapper.
        /// </summary>
        public void CancelEvent()
        {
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
        /// Only sets the flag; the wrapper is created on the next click.
        /// </summary>
        public void AddEvent()
        {
            UserControlMove = true;
        }

        /// <summary>
        /// Skips the first paint of each instance; drawing starts from the second paint.
        /// </summary>
        private bool isFirst = true;
        /// <summary>
        /// Draws the amount and, for computed controls, also does the calculation. Input controls
        /// draw from their own text and then refresh computed siblings. Computed controls gather
        /// source values, aggregate or evaluate them, and write the result into tbWriteMoney.Text.
        /// They then rebuild finallyText before drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (isFirst == true)
            {
                isFirst = false;
                return;
            }
            if (this.Parent == null)
            {
                return;
            }

            Graphics gs = e.Graphics;

            // 文本格式
            StringFormat fd=new StringFormat()
            {
                Alignment=StringAlignment.Center,
                LineAlignment=StringAlignment.Center
            };
            //文本左对齐、右对齐、居中
            StringFormat sfm = new StringFormat();
            // Whole-string modes follow the editor's TextAlign. The grid instead centres each
            // character in its own cell through fd.
            if (this.tbWriteMoney.TextAlign == HorizontalAlignment.Left)
            {
                sfm.Alignment = StringAlignment.Near;
            }
            else if (this.tbWriteMoney.TextAlign == HorizontalAlignment.Right)
            {
                sfm.Alignment = StringAlignment.Far;
            }
            else if (this.tbWriteMoney.TextAlign == HorizontalAlignment.Center)
            {
                sfm.Alignment = StringAlignment.Center;
            }
            
            RectangleF rectf = new RectangleF(0, 0, this.Width, this.Height);
            // Input-control branch; the else branch handles computed controls.
            if (HuiZongSummary == "空" && caculateFormat == "")
            {
                // Both must be non-empty, so a cleared or rejected entry draws nothing.
                if (tbWriteMoney.Text != "" && finallyText != "")
                {

                    if (this.FormatSplit == "常规格式" ||
                        this.FormatSplit == "常规格式(科学计数法)" ||
                        this.FormatSplit == "常规格式(百分比)")
                    {
                        if (this.isMicrometerDisplay)//显示千分符
                        {
                            // The number comes from the editor text, not from finallyText, so
                            // MinDisplayPosition and splitCount do not affect these modes.
                            decimal money = Convert.ToDecimal(tbWriteMoney.Text);
                            string showMoney = "";

                            // With 1234.5 and two digits, N gives "1,234.50", E gives "1.23E+003"
                            // and P gives about "123,450.00 %". P multiplies by 100, and
                            // separators follow the current culture.
                            switch (this.FormatSplit)
                            {
                                case "常规格式":
                                    showMoney = string.Format("{0:N" + this.moneyDigits + "}", money);//千分分隔符
                                    break;
                                case "常规格式(科学计数法)":
                                    showMoney = string.Format("{0:E" + this.moneyDigits + "}", money);//科学计数法
                                    break;
                                case "常规格式(百分比)":
                                    showMoney = string.Format("{0:P" + this.moneyDigits + "}", money);//百分比
                                    break;
                            }


                            // Capital mode is not consulted when group separators are on.
                            if (isSelectDefaultSymbol)
                            {
                                gs.DrawString(this.moneySignGloble + showMoney, this.Font, new SolidBrush(this.moneyColor), rectf, sfm);
                            }
                            else
                            {
                                gs.DrawString(showMoney, this.Font, new SolidBrush(this.moneyColor), rectf, sfm);

                            }
                        }
                        else
                        {
                            decimal money = Convert.ToDecimal(tbWriteMoney.Text);
                            string showMoney = "";
                            // Builds a custom percent pattern: moneyDigits 2 gives "0.00%", so
                            // 1234.5 is drawn as "123450.00%".
                            string zero = "";
                            for (int i = 0; i < this.moneyDigits; i++)
                            {
                                zero += "0";
                            }
                            switch (this.FormatSplit)
                            {
                                case "常规格式":
                                    showMoney = string.Format("{0:F" + this.moneyDigits + "}", money);//固定小数位
                                    break;
                                case "常规格式(科学计数法)":
                                    showMoney = string.Format("{0:E" + this.moneyDigits + "}", money);//科学计数法
                                    break;
                                case "常规格式(百分比)":
                                    showMoney = string.Format("{0:0." + zero + "%}", money);//百分比
                                    break;
                            }
                            if (isSelectDefaultSymbol)
                            {
                                //是否是大写

                                if (isCapital == true)
                                {
                                    // GetUpper receives the raw decimal, so moneyDigits and
                                    // FormatSplit do not change the capital text; only the sign
                                    // prefix is added here.
                                    MoneyConvert moneyConvert = new MoneyConvert();
                                    gs.DrawString(this.moneySignGloble + moneyConvert.GetUpper(money), this.Font, new SolidBrush(this.moneyColor), rectf, sfm);

                                }
                                else
                                {
                                    gs.DrawString(this.moneySignGloble + showMoney, this.Font, new SolidBrush(this.moneyColor), rectf, sfm);
                                }
                            }
                            else
                            {
                                //是否是大写

                                if (isCapital == true)
                                {
                                    MoneyConvert moneyConvert = new MoneyConvert();
                                    gs.DrawString(moneyConvert.GetUpper(money), this.Font, new SolidBrush(this.moneyColor), rectf, sfm);

                                }
                                else
                                {
                                    gs.DrawString(showMoney, this.Font, new SolidBrush(this.moneyColor), rectf, sfm);
                                }
                            }

                        }
                    }
                    else
                    {
                        SizeF size = gs.MeasureString(this.finallyText, tbFont, this.Width);
                        // Cell width is Width / splitCount rounded to two decimals; for example,
                        // 220 / 11 gives 20.00.
                        decimal width = Math.Round(this.Width / Convert.ToDecimal(splitCount), 2);
                        for (int i = 0; i < finallyText.Length; i++)
                        {
                            string boxText = finallyText[finallyText.Length - i - 1].ToString();//保证右对齐
                            // Characters are placed from the last cell leftward. With 11 cells of
                            // width 20, the last character of "¥12345" lands at x = 200 and the
                            // sign at x = 100, leaving the first five cells empty.
                            decimal x = (splitCount - i - 1) * width;
                            decimal y = 0;
                            RectangleF rectf2 = new RectangleF(Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(this.Height));
                            using (SolidBrush brush = new SolidBrush(this.moneyColor)) gs.DrawString(boxText, this.Font, brush, rectf2, fd);
                        }
                    }

                }
                // After an input control paints, every computed sibling whose type is exactly
                // MyMoney repaints, so its total reads the new text.
                foreach (Control con in this.Parent.Controls)
                {
                    if (con.GetType() == typeof(MyMoney))
                    {
                        if ((con as MyMoney).HuiZongSummary != "空" || (con as MyMoney).caculateFormat != "")
                        {
                            (con as MyMoney).Refresh();
                        }
                    }
                }
                foreach (Control con in this.Parent.Controls)
                {
                    if (con.GetType() == typeof(MyMoney))
                    {
                        if ((con as MyMoney).HuiZongSummary != "空" || (con as MyMoney).caculateFormat != "")
                        {
                            (con as MyMoney).Refresh();
                        }
                    }
                }
            }
            else
            {
                decimal dHuiZong = 0;
                // One slot per relation, in list order. A slot whose name is "空", is not found on
                // the parent, or is not a MyMoney keeps the decimal default 0 and is still passed
                // to the aggregate, as is an empty source field or one whose text is no number.
                decimal[] mtb = new decimal[this.listRelationNames.Count];
                for (int i = 0; i < mtb.Length; i++)
                {
                    MoneyRelationProperty mr = this.listRelationNames[i];
                    // The name is looked up through the parent's ControlCollection string indexer,
                    // which matches a control's Name and yields null when none matches.
                    if (mr.名称 != "空" && this.Parent.Controls[mr.名称] != null)
                    {
                        if (this.Parent.Controls[mr.名称].GetType() == typeof(MyMoney))
                        {
                            if ((this.Parent.Controls[mr.名称] as MyMoney).tbWriteMoney.Text != "")
                            {
                                decimal.TryParse((this.Parent.Controls[mr.名称] as MyMoney).tbWriteMoney.Text, out mtb[i]);
                            }
                            else
                            {
                                mtb[i] = 0;
                            }
                        }
                    }
                }
                // An unrecognised or "空" value leaves dHuiZong at 0, which is the case for
                // formula-only controls.
                switch (HuiZongSummary)
                {
                    case "求和":
                        dHuiZong = FenLeiHuiZong.Sum(mtb);
                        break;
                    case "平均值":
                        dHuiZong = FenLeiHuiZong.Avage(mtb);
                        break;
                    case "最大值":
                        dHuiZong = FenLeiHuiZong.Max(mtb);
                        break;
                    case "最小值":
                        dHuiZong = FenLeiHuiZong.Min(mtb);
                        break;
                    case "乘积":
                        dHuiZong = FenLeiHuiZong.Product(mtb);
                        break;
                    case "方差":
                        dHuiZong = FenLeiHuiZong.Variance(mtb);
                        break;
                    case "标准偏差":
                        dHuiZong = FenLeiHuiZong.StandardDeviation(mtb);
                        break;
                }
                string signPrefix = "";
                // With no formula, an aggregate of exactly 0 skips the whole block. The editor
                // text and finallyText then keep their previous values, and nothing is drawn.
                if (dHuiZong != 0 || caculateFormat != "")
                {
                    decimal ccal = dHuiZong;
                    if (caculateFormat != "")//有计算公式
                    {
                        list = new List<string>();
                        // Each [Name] is replaced through myEvaluator. For example, "[a]*[b]" with
                        // a holding "2.5" and b empty becomes "2.5*0", and an unknown name becomes
                        // "error".
                        string strExpression = Regex.Replace(caculateFormat, "\\[([^\\]]*)\\]", new MatchEvaluator(this.myEvaluator));
                        // If any placeholder failed, evaluation is skipped and the text is set to
                        // 0.
                        if (!strExpression.Contains("error"))
                        {
                            ccal = Convert.ToDecimal(myAnalyse.Analyse(strExpression).GetValueString());
                            // The result is written back so that other formulas and aggregates
                            // naming this control read the computed value.
                            tbWriteMoney.Text = ccal.ToString();
                        }
                        else
                        {
                            tbWriteMoney.Text = "0";
                        }

                    }
                    else
                    {
                        tbWriteMoney.Text = dHuiZong.ToString();

                    }
                    // From here the digit string is built as in tbWriteMoney_LostFocus, but from
                    // ccal. A result of 0 yields an empty string, so nothing is drawn.
                    string strYuan = (ccal.ToString().Contains('.')) ? ccal.ToString().Split('.')[0] : ccal.ToString();
                    string strFen = ((ccal * 100 % 100).ToString("00"));
                    if (this.isSelectDefaultSymbol)
                    {
                        signPrefix = this.moneySignGloble;
                    }
                    string tbResult = "";
                    if ((strYuan + strFen).Length > splitCount - 1)//减去小数点
                    {
                        if (strYuan.ToString() == "0")
                        {
                            if (strFen.Substring(0, 1) == "0")
                            {
                                if (strFen.Substring(1, 1) != "0")
                                {
                                    tbResult = strFen.Substring(1, 1);
                                }
                            }
                            else
                            {
                                tbResult = strFen;
                            }
                        }
                        else
                        {
                            tbResult = strYuan + strFen;
                        }
                    }
                    else
                    {
                        if (strYuan.ToString() == "0")
                        {
                            if (strFen.Substring(0, 1) == "0")
                            {
                                if (strFen.Substring(1, 1) != "0")
                                {
                                    tbResult = signPrefix + strFen.Substring(1, 1);
                                }
                            }
                            else
                            {
                                tbResult = signPrefix + strFen;
                            }

                        }
                        else
                        {
                            tbResult = signPrefix + strYuan + strFen;
                        }
                    }
                    // Here an over-long result clears only finallyText; the editor keeps the
                    // computed number.
                    if (tbResult.Length > splitCount && this.MinDisplayPosition == "分")
                    {
                        this.finallyText = "";
                    }
                    else
                    {
                        if (!this.isCapital)//非大写
                        {
                            this.finallyText = tbResult;
                            this.finallyText = this.minDisplayConvert(this.MinDisplayPosition, this.finallyText);
                        }
                        else
                        {
                            StringBuilder sb = new StringBuilder();
                            for (int i = 0; i < tbResult.Length; i++)
                            {
                                switch (tbResult[i])
                                {
                                    case '0':
                                        sb.Append("零");
                                        break;
                                    case '1':
                                        sb.Append("壹");
                                        break;
                                    case '2':
                                        sb.Append("贰");
                                        break;
                                    case '3':
                                        sb.Append("叁");
                                        break;
                                    case '4':
                                        sb.Append("肆");
                                        break;
                                    case '5':
                                        sb.Append("伍");
                                        break;
                                    case '6':
                                        sb.Append("陆");
                                        break;
                                    case '7':
                                        sb.Append("柒");
                                        break;
                                    case '8':
                                        sb.Append("捌");
                                        break;
                                    case '9':
                                        sb.Append("玖");
                                        break;
                                }

                            }
                            // Unlike the input path, capital results are trimmed by
                            // MinDisplayPosition here as well.
                            if (isUseCaptialSymbol)//有大写符号
                            {

                                this.finallyText = this.captialSymbol + sb.ToString();
                                this.finallyText = this.minDisplayConvert(this.MinDisplayPosition, this.finallyText);
                            }
                            else//无大写符号
                            {
                                this.finallyText = sb.ToString();
                                this.finallyText = this.minDisplayConvert(this.MinDisplayPosition, this.finallyText);
                            }


                        }

                    }
                    //文本左对齐、右对齐、居中
                    StringFormat sfm1 = new StringFormat();
                    // Same TextAlign mapping as sfm above, rebuilt for this branch.
                    if (this.tbWriteMoney.TextAlign == HorizontalAlignment.Left)
                    {
                        sfm1.Alignment = StringAlignment.Near;
                    }
                    else if (this.tbWriteMoney.TextAlign == HorizontalAlignment.Right)
                    {
                        sfm1.Alignment = StringAlignment.Far;
                    }
                    else if (this.tbWriteMoney.TextAlign == HorizontalAlignment.Center)
                    {
                        sfm1.Alignment = StringAlignment.Center;
                    }
                    RectangleF rectf1 = new RectangleF(0, 0, this.Width, this.Height);
                    // The drawing below mirrors the input branch and reads the number back from
                    // the editor text just set.
                    if (finallyText!="")
                    {
                        if (this.FormatSplit == "常规格式" ||
                        this.FormatSplit == "常规格式(科学计数法)" ||
                        this.FormatSplit == "常规格式(百分比)")
                        {
                            if (this.isMicrometerDisplay)//显示千分符
                            {
                                decimal money = Convert.ToDecimal(tbWriteMoney.Text);
                                string showMoney = "";

                                switch (this.FormatSplit)
                                {
                                    case "常规格式":
                                        showMoney = string.Format("{0:N" + this.moneyDigits + "}", money);//千分分隔符
                                        break;
                                    case "常规格式(科学计数法)":
                                        showMoney = string.Format("{0:E" + this.moneyDigits + "}", money);//科学计数法
                                        break;
                                    case "常规格式(百分比)":
                                        showMoney = string.Format("{0:P" + this.moneyDigits + "}", money);//百分比
                                        break;
                                }


                                if (isSelectDefaultSymbol)
                                {
                                    gs.DrawString(this.moneySignGloble + showMoney, this.Font, new SolidBrush(this.moneyColor), rectf1, sfm1);
                                }
                                else
                                {
                                    gs.DrawString(showMoney, this.Font, new SolidBrush(this.moneyColor), rectf1, sfm1);

                                }
                            }
                            else
                            {
                                decimal money = Convert.ToDecimal(tbWriteMoney.Text);
                                string showMoney = "";
                                string zeor = "";
                                for (int i = 0; i < this.moneyDigits; i++)
                                {
                                    zeor += "0";
                                }
                                switch (this.FormatSplit)
                                {
                                    case "常规格式":
                                        showMoney = string.Format("{0:F" + this.moneyDigits + "}", money);//固定小数位
                                        break;
                                    case "常规格式(科学计数法)":
                                        showMoney = string.Format("{0:E" + this.moneyDigits + "}", money);//科学计数法
                                        break;
                                    case "常规格式(百分比)":
                                        showMoney = string.Format("{0:0." + zeor + "%}", money);//百分比
                                        break;
                                }
                                if (isSelectDefaultSymbol)
                                {
                                    //是否是大写

                                    if (isCapital == true)
                                    {
                                        MoneyConvert moneyConvert = new MoneyConvert();
                                        gs.DrawString(this.moneySignGloble + moneyConvert.GetUpper(money), this.Font, new SolidBrush(this.moneyColor), rectf1, sfm1);
                                    }
                                    else
                                    {
                                        gs.DrawString(this.moneySignGloble + showMoney, this.Font, new SolidBrush(this.moneyColor), rectf1, sfm1);
                                    }
                                }
                                else
                                {
                                    //是否是大写

                                    if (isCapital == true)
                                    {
                                        MoneyConvert moneyConvert = new MoneyConvert();
                                        gs.DrawString(moneyConvert.GetUpper(money), this.Font, new SolidBrush(this.moneyColor), rectf1, sfm1);
                                    }
                                    else
                                    {
                                        gs.DrawString(showMoney, this.Font, new SolidBrush(this.moneyColor), rectf1, sfm1);
                                    }
                                }

                            }

                        }
                        else
                        {
                             decimal width = Math.Round(this.Width / Convert.ToDecimal(splitCount), 2);
                            for (int i = 0; i < finallyText.Length; i++)
                            {
                                string boxText = finallyText[finallyText.Length - i - 1].ToString();//保证右对齐
                                decimal x = (splitCount - i - 1) * width;
                                decimal y = 0;
                                RectangleF rectf2 = new RectangleF(Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(this.Height));
                                using (SolidBrush brush = new SolidBrush(this.moneyColor)) gs.DrawString(boxText, this.Font, brush, rectf2, fd);
                            } 
                        }
                       
                        
                    }
                }
            }

        }

        #region 补助类
        /// <summary>
        /// 金额最小单位转换
        /// </summary>
        public string minDisplayConvert(string mdp, string finallyT)
        {
            // Drops trailing characters, with the count chosen by mdp: 0 for "分", 1 for "角", 2 for
            // "元", rising by one per step up to 10 for "亿". A string no longer than that count
            // gives "", as does any unrecognised mdp.
            string result = "";
            switch (mdp)
            {
                case "分":
                    result = finallyT;
                    break;
                // The count includes any prefix, so "¥5" under "角" leaves just "¥".
                case "角":
                    if (finallyT.Length > 1)
                    {
                        result = finallyT.Remove(finallyT.Length - 1);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "元":
                    if (finallyT.Length > 2)
                    {
                        result = finallyT.Remove(finallyT.Length - 2);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "十":
                    if (finallyT.Length > 3)
                    {
                        result = finallyT.Remove(finallyT.Length - 3);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "百":
                    if (finallyT.Length > 4)
                    {
                        result = finallyT.Remove(finallyT.Length - 4);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "千":
                    if (finallyT.Length > 5)
                    {
                        result = finallyT.Remove(finallyT.Length - 5);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "万":
                    if (finallyT.Length > 6)
                    {
                        result = finallyT.Remove(finallyT.Length - 6);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "十万":
                    if (finallyT.Length > 7)
                    {
                        result = finallyT.Remove(finallyT.Length - 7);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "百万":
                    if (finallyT.Length > 8)
                    {
                        result = finallyT.Remove(finallyT.Length - 8);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "千万":
                    if (finallyT.Length > 9)
                    {
                        result = finallyT.Remove(finallyT.Length - 9);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
                case "亿":
                    if (finallyT.Length > 10)
                    {
                        result = finallyT.Remove(finallyT.Length - 10);
                    }
                    else
                    {
                        result = "";
                    }
                    break;
            }

            return result;

        }
        /// <summary>
        /// Width is scaled by 25.4 over MConvertP.px. The setter applies the inverse and truncates
        /// through the int cast, so a value set and read back can come out slightly smaller.
        /// </summary>
        public decimal moneyWidth
        {
            get
            {
                return (this.Width * millimetresPerInch / MConvertP.px);
            }
            set
            {
                this.Width = (int)(value * MConvertP.px / millimetresPerInch);
            }
        }
        /// <summary>
        /// Same conversion as moneyWidth, using MConvertP.py for the vertical axis.
        /// </summary>
        public decimal moneyHeight
        {
            get
            {
                return (this.Height * millimetresPerInch / MConvertP.py);
            }
            set
            {
                this.Height = (int)(value * MConvertP.py / millimetresPerInch);
            }
        }
        /// <summary>
        /// Read-only parts used by the moneyLocation getter.
        /// </summary>
        private decimal moneyLocationX
        {
            get
            {
                return (this.Location.X * millimetresPerInch / MConvertP.px);
            }
        }
        private decimal moneyLocationY
        {
            get
            {
                return (this.Location.Y * millimetresPerInch / MConvertP.py);
            }
        }
        public PointF moneyLocation
        {
            get
            {
                return new PointF(Convert.ToSingle(this.moneyLocationX), Convert.ToSingle(this.moneyLocationY));
            }
            // Computes in float rather than decimal and truncates each coordinate to int.
            set
            {
                PointF p = value;
                this.Location = new Point((int)(p.X * MConvertP.px / Convert.ToSingle(millimetresPerInch)), (int)(p.Y * MConvertP.py / Convert.ToSingle(millimetresPerInch)));
            }
        }
        /// <summary>
        /// Alias for Font, so changing it changes the glyphs used by every drawing path.
        /// </summary>
        public Font tbFont
        {
            get
            {
                return this.Font;
            }
            set
            {
                this.Font = value;
            }
        }
        /// <summary>
        /// Assigning replaces the list reference, so the control and the caller then share one
        /// list.
        /// </summary>
        public List<MoneyRelationProperty> moneyRelationNames
        {
            get
            {
                return this.listRelationNames;
            }
            set
            {
                this.listRelationNames = value;
            }
        }
        public bool relationControlJiHuo
        {
            get
            {
                return this.controlJiHuo;
            }
            set
            {
                this.controlJiHuo = value;
            }
        }

        /// <summary>
        /// 计算数字运算式
        /// </summary>
        /// <param name="input">运算式</param>
        /// <returns>计算结果</returns>
        private object caculateExpression(string input)
        {
            // Evaluates input with DataTable.Compute and turns any exception into null.
            try
            {
                DataTable dt = new DataTable();
                return dt.Compute(input, "");
            }
            catch
            {
                return null;
            }
        }
        //正则表达式
        private string myEvaluator(Match m)
        {
            // Resolves one [Name] match, where Groups[1] is the text between the brackets. A
            // MyMoney yields its editor text, or "0" when that is empty, and a MyMonthCalendar
            // yields a quoted date. Anything else, or a missing control, yields "error", which
            // OnPaint checks for.
            if (this.Parent.Controls[m.Groups[1].Value] != null)
            {
                if (this.Parent.Controls[m.Groups[1].Value].GetType() == typeof(MyMoney))
                {
                    return (this.Parent.Controls[m.Groups[1].Value] as MyMoney).tbWriteMoney.Text == "" ? "0" : (this.Parent.Controls[m.Groups[1].Value] as MyMoney).tbWriteMoney.Text;
                }
                else if (this.Parent.Controls[m.Groups[1].Value].GetType() == typeof(MyMonthCalendar))
                {
                    string quote = "'";
                    DateTime dt = (this.Parent.Controls[m.Groups[1].Value] as MyMonthCalendar).monthCanlendar.SelectionEnd;
                    // The date is the calendar's SelectionEnd plus the current time of day, minus
                    // one day. It is formatted with the current culture's default DateTime pattern
                    // and wrapped in single quotes.
                    return quote + (dt.Add(DateTime.Now.TimeOfDay).AddDays(-1)).ToString() + "'";
                }
                else
                {
                    return "error";
                }
            }
            else
            {
                return "error";
            }

        }
        #endregion

        /// <summary>
        /// Releases the component container before the base panel's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Only creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

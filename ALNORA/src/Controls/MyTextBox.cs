/*
 * Lets bank-slip fields be laid out and filled in, and draws a millimetre ruler beside the page.
 * AddEvent and CancelEvent switch a box between move mode, where a click binds it to the property
 * grid, and fill mode, where its text is live. In fill mode, losing focus turns an amount into
 * uppercase words, keeps the digits in originalData and pushes them to sibling boxes found by Name
 * in Parent.Controls, so linked boxes must share one Panel parent. A handler on that Panel's Paint
 * draws every digit-cell box's moneyControlValue, one character per cell, and text changes copy
 * text to linked boxes and shrink the font to fit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.ControlPropery;
using ALNORA.Properties;
using System.Linq;

namespace ALNORA.Controls
{
    /// <summary>
    /// 个人类，继承自TextBox控件，用于实现银行票据填充字段的基本文本功能
    /// </summary>
    public class MyTextBox : TextBox
    {
        /// <summary>
        /// Gates OpenPicker, MyTextBox_LostFocus and MyTextBox_TextChanged; while it is false none
        /// of them convert, copy or open anything, whatever the other flags say.
        /// </summary>
        public bool controlJiHuo;//判断是否控制事件响应

        /// <summary>
        /// Every millimetre-to-pixel conversion below divides or multiplies by this value, so the
        /// tb* size and location properties read and write millimetres.
        /// </summary>
        private decimal millimetresPerInch = 25.4M;//所设每英寸毫米数

        /// <summary>
        /// 是否处于可移动状态
        /// </summary>
        public bool UserControlMove = false;

        /// <summary>
        /// 鼠标进入控件后，右位显示箭头形状的可点击按钮
        /// </summary>
        public Button btnCombox = new Button();
        /// <summary>
        /// 具体图标的路径
        /// </summary>
        private Image imageCombox = Properties.Resources.openInfo;
        /// <summary>
        /// 是否允许自适应调整
        /// </summary>
        public bool fontZoon = true;

        /// <summary>
        /// 是否需要金额图形化控件
        /// </summary>
        private bool isUserMoneyControl = false;
        /// <summary>
        /// 是否需要双击进行匹配模式识别
        /// </summary>
        private bool isUserComboBoxControl = false;
        /// <summary>
        /// Holds the bare digits, with an optional leading sign, that MyTextBox_Paint draws one per
        /// cell; MyTextBox_LostFocus fills it and an empty value draws nothing.
        /// </summary>
        public string moneyControlValue = "";
        /// <summary>
        /// 显示控件属性的属性面板
        /// </summary>
        private PropertyGrid pg = null;
        /// <summary>
        /// Created on the first click in move mode and released by CancelEvent; isBindEvent records
        /// whether it currently exists.
        /// </summary>
        public BarcodeControl bc;
        /// <summary>
        /// This is the object the property grid shows on every click in move mode.
        /// </summary>
        private tbProperty tp;
        /// <summary>
        /// Chooses how MyTextBox_LostFocus writes an amount into this box when it is the linked
        /// lower-amount box: "N" grouping when true, plain "0.00" when false.
        /// </summary>
        public bool isMicrometerDisplay = false;
        /// <summary>
        /// 使用面板上控件属性显示
        /// </summary>
        /// <param name="propertyGrid"></param>
        public MyTextBox(PropertyGrid propertyGrid)
        {
            // Runs first so the designer font is set before the handlers below can measure text
            // with it.
            InitializeComponent();
            pg = propertyGrid;
            //生成文本框
            AcceptsTab = false;
            AcceptsReturn = false;
            ImeMode = ImeMode.NoControl;

            // A multiline box can take any Height set through tbHeight and can host the
            // full-height button placed by MyTextBox_Resize.
            Multiline = true;
            BorderStyle = BorderStyle.FixedSingle;
            // Built once per box and reused, so the property grid edits the same object on every
            // click.
            tp = new tbProperty(this);
            Click += MyTextBox_Click;
            DoubleClick += MyTextBox_DoubleClick;
            LostFocus += MyTextBox_LostFocus;
            TextChanged += MyTextBox_TextChanged;
            KeyDown += MyTextBox_KeyDown;
            KeyPress += MyTextBox_KeyPress;
            GotFocus += MyTextBox_GotFocus;
            Resize += MyTextBox_Resize;
            btnCombox.Click += btnCombox_Click;
            btnCombox.MouseMove += btnCombox_MouseMove;
            btnCombox.MouseLeave += btnCombox_MouseLeave;

            // The button is a child of the box, so its Location in MyTextBox_Resize is relative to
            // the box; it stays hidden until a click in fill mode shows it.
            Controls.Add(btnCombox);
            btnCombox.Hide();
        }

        /// <summary>
        /// Resets the box's own cursor, not the button's, once the pointer leaves the button.
        /// </summary>
        private void btnCombox_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.IBeam;
        }

        private void btnCombox_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Control).Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 是否已为父容器添加重绘事件
        /// </summary>
        private bool isAddRePaintEvent = false;

        /// <summary>
        /// 是否进行绑定事件状态
        /// </summary>
        private bool isBindEvent = false;//是否绑定进行状态


        /// <summary>
        /// Each entry's 名称 names a sibling in the same parent whose Text follows this box in
        /// MyTextBox_TextChanged; "空" entries are skipped.
        /// </summary>
        public List<TextBoxRelationProperty> listRelationNames = new List<TextBoxRelationProperty>();//要关联的其他控件名称


        /// <summary>
        /// 原始字体大小
        /// </summary>
        public float originalFontSize = 0.0f;

        /// <summary>
        /// 默认值
        /// </summary>
        public string defaultValue = "";

        /// <summary>
        /// 按回车进入下一格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in tab order instead of editing the text.
            if (e.KeyCode == Keys.Return)
            {
                // 发送Tab键   
                SendKeys.Send("{Tab}");

            }
        }

        /// <summary>
        /// 按下时屏蔽响声
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the carriage-return character handled so the Enter press that KeyDown already
            // turned into a Tab adds nothing to the box.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 双击事件，弹出便捷输入窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTextBox_DoubleClick(object sender, EventArgs e)
        {
            // In move mode a double-click only moves or selects the box and never opens a picker.
            if (UserControlMove == false)
            {
                OpenPicker(sender, e);
            }
        }

        public void MyTextBox_Click(object sender, EventArgs e)
        {
            // Move mode: the first click binds the box, and every click then reselects it in the
            // property grid and its name list.
            if (UserControlMove == true)
            {
                if (isBindEvent == false)
                {
                    // The isBindEvent guard keeps repeated clicks from creating a second instance
                    // before CancelEvent has cleared the first.
                    bc = new BarcodeControl(this);
                    bc.Control_Click(sender, e);
                    isBindEvent = true;
                    // Repaints the panel at once after binding; the property window is shown only
                    // when the grandparent is a FrmContent.
                    Parent.Refresh();
                    if (Parent.Parent is FrmContent)
                    {
                        (Parent.Parent as FrmContent).frmProperty.Show();
                    }
                }
               

                // Assumes the grid sits directly inside a FrmProperty, since its Parent is cast to
                // that type.
                pg.SelectedObject = tp;
                ((FrmProperty)pg.Parent).Show();
                ((FrmProperty)pg.Parent).cbxControlsName.SelectedItem = Name;
            }
            else//如果不控制面板用控件
            {
                // Hooks the panel's Paint once per box, on its first fill-mode click, so the digit
                // cells are drawn on the panel's surface from then on.
                if (!isAddRePaintEvent)
                {
                    ((Panel)Parent).Paint += MyTextBox_Paint;
                    isAddRePaintEvent = true;
                }
                // Only one box in the panel shows its picker button at a time: this one shows it
                // and every other MyTextBox sibling hides its own.
                if (relationComboBoxControl)
                {
                    btnCombox.Show();
                    foreach (Control control in Parent.Controls)
                    {
                        // The exact type match leaves controls of any type derived from MyTextBox
                        // untouched.
                        if (control.GetType() == typeof(MyTextBox))
                        {
                            if (control != this)
                            {
                                ((MyTextBox)control).btnCombox.Hide();
                            }
                        }
                    }
                }
                else
                {
                    // Without double-click input every MyTextBox in the panel hides its button,
                    // this box included.
                    foreach (Control control in Parent.Controls)
                    {
                        if (control.GetType() == typeof(MyTextBox))
                        {
                            ((MyTextBox)control).btnCombox.Hide();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 取消button的按下事件
        /// </summary>
        public void CancelEvent()
        {
            // Leaves move mode, releases the binding made on the first click and empties the
            // property grid; clearing isBindEvent lets the next move-mode click bind again.
            UserControlMove = false;
            if (bc != null)
            {
                bc.CancelEvent();
                bc = null;
            }
            pg.SelectedObject = null;

            isBindEvent = false;
        }

        /// <summary>
        /// 增加button的按下事件
        /// </summary>
        public void AddEvent()
        {
            // Only sets the flag; the binding itself waits for the next click.
            UserControlMove = true;
        }

        /// <summary>
        /// 弹出往来单位或历史记录窗口
        /// 需要判断控件是被使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenPicker(object sender, EventArgs e)
        {
            //需要判断该模式是否需要控制
            if (controlJiHuo)
            {
                // A picker opens only in fill mode with double-click input on; the table name
                // chooses which one.
                if (UserControlMove == false)
                {

                    if (isUserComboBoxControl == true)
                    {
                        // A real table name, anything but "空" or empty, opens ContactCompanys over
                        // the grandparent form with that table.
                        if (tableName!="空" && tableName !="")
                        {
                            ContactCompanys con = new ContactCompanys((FrmContent)Parent.Parent, tableName);
                            con.ShowDialog();
                        }
                        else
                        {
                            // Without a table name the grandparent is expected to be a FrmContent;
                            // the four listed category names get no history window.
                            FrmContent fc = Parent.Parent as FrmContent;
                            if (fc.categoryName!="支票" && fc.categoryName!="电汇凭证" && fc.categoryName!="贷记凭证" && fc.categoryName!="进账单")
                            {
                                UserHistory userHistory = new UserHistory(fc.Text, this, fc);
                                userHistory.ShowDialog();
                            }
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 判断进入时是否为大写模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MyTextBox_GotFocus(object sender, EventArgs e)
        {
            // Undoes the conversion made on focus loss: the uppercase words are swapped for the
            // digits kept in originalData so the user edits numbers, and the next focus loss
            // converts again.
            if (isMoneyUpper == true)
            {
                // An empty box is left empty rather than showing originalData, which holds "0"
                // after a cleared or invalid amount.
                if (this.Text!="")
                {
                    this.Text = originalData;
                }
                else
                {
                    Focus();
                }
            }
        }

        /// <summary>
        /// 判断离开时是否需要改变其他控件的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MyTextBox_LostFocus(object sender, EventArgs e)
        {
            // A box removed from its parent can still lose focus; every later step looks up
            // siblings through Parent.
            if (Parent == null)
            {
                return;
            }
            //需要判断该模式是否需要控制
            if (controlJiHuo)
            {
                if (UserControlMove == false)
                {
                    // Any exception from conversion, lookup or setting files ends the handler
                    // quietly, skipping whatever steps remained.
                    try
                    {
                        if (isMoneyUpper == true)
                        {
                            // Runs first so an amount over the limit is cleared before it is
                            // stored in originalData and converted.
                            limitationJinE(limitation);
                            MoneyConvert moneyConvert = new MoneyConvert();
                            // The trimmed digits are kept before Text is overwritten with words,
                            // so MyTextBox_GotFocus and the linked boxes below still see the
                            // number.
                            originalData = Text.Trim();
                            string converMoneyInfo = moneyConvert.GetUpper(Text.Trim());
                            //转换时不为空则给赋值
                            if (converMoneyInfo == "")
                            {
                                // An empty conversion clears the box and stores "0"; since "" is
                                // not "零元整" the else-if below clears Text once more.
                                Text = "";
                                originalData = "0";
                            }
                            // The two error results clear the box and store "0", so linked boxes
                            // get a zero amount instead of failing text.
                            if (converMoneyInfo == "非数字形式！" || converMoneyInfo == "溢出")
                            {
                                Text = "";
                                originalData = "0";
                            }//如果为零则置空
                            else if (converMoneyInfo != "零元整")
                            {
                                // Any other result replaces the digits on screen with the
                                // uppercase words.
                                Text = converMoneyInfo;
                            }
                            else
                            {
                                // A zero amount is shown as an empty box, but originalData keeps
                                // what was typed, so the linked lower-amount box below still
                                // receives "0.00".
                                Text = "";
                            }

                            //同步关联的小写金额控件
                            // A name that matches no sibling is passed over, so the digit boxes
                            // below are still filled.
                            if (relationLowerAmount != "空" && Parent.Controls[relationLowerAmount] is MyTextBox)
                            {
                                // The linked box's own settings pick the format and whether the
                                // saved currency symbol is prefixed.
                                if (((MyTextBox)Parent.Controls[relationLowerAmount]).isMicrometerDisplay == true)
                                {
                                    // A value Convert.ToDecimal rejects throws to the outer catch,
                                    // which also skips the digit-cell step below.
                                    decimal amount = Convert.ToDecimal(originalData);
                                    // "N" groups thousands and keeps two decimals under the
                                    // current culture; with comma grouping 1234567.8 becomes
                                    // "1,234,567.80".
                                    string grouped = amount.ToString("N");
                                    if (((MyTextBox)Parent.Controls[relationLowerAmount]).isSelectDefaultSymbol)
                                    {
                                        // The settings file is read on each conversion that needs
                                        // the symbol; nothing is cached between calls.
                                        SystemSetting setting = SystemSetting.ReadData(Application.StartupPath + "/Model/System/SystemSetting.brivavio");
                                        Parent.Controls[relationLowerAmount].Text = setting.currentSymbol + grouped;
                                    }
                                    else
                                    {
                                        Parent.Controls[relationLowerAmount].Text = grouped;
                                    }
                                }
                                else
                                {
                                    // Without grouping the amount is written with exactly two
                                    // decimals: 1234.5 becomes "1234.50".
                                    decimal amount = Convert.ToDecimal(originalData);
                                    if (((MyTextBox)Parent.Controls[relationLowerAmount]).isSelectDefaultSymbol)
                                    {
                                        SystemSetting setting = SystemSetting.ReadData(Application.StartupPath + "/Model/System/SystemSetting.brivavio");
                                        Parent.Controls[relationLowerAmount].Text = setting.currentSymbol + amount.ToString("0.00");
                                    }
                                    else
                                    {
                                        Parent.Controls[relationLowerAmount].Text = amount.ToString("0.00");
                                    }
                                }

                            }

                            //如果在本控件受控范围内
                            foreach (Control control in Parent.Controls)
                            {
                                // Every digit-cell box in the panel receives this amount, not only
                                // ones named by this box.
                                if (control.GetType() == typeof(MyTextBox))
                                {
                                    if (((MyTextBox)control).relationMoneyControl == true)
                                    {
                                        // An empty originalData clears the target's cells instead
                                        // of converting.
                                        if (originalData != "")
                                        {
                                            try
                                            {

                                                // The int cast drops the fraction; an integer part
                                                // beyond int.MaxValue throws OverflowException,
                                                // which the catch below turns into empty cell
                                                // values.
                                                decimal moneyNum = Convert.ToDecimal(originalData);
                                                //首先将数值转义为直接货币数值
                                                string originalMoneyStr = ((int)moneyNum).ToString();
                                                // The cents are the remainder after scaling by 100:
                                                // 1234.56 gives 123456 % 100 = 56, so "56"; 1234.5
                                                // gives "50" and 1234 gives "00".
                                                string smallMoneyStr = ((moneyNum*100) % 100).ToString("00");
                                                // This box's setting, not the target's, decides the
                                                // sign, and it overwrites moneySign for later
                                                // conversions too.
                                                if (isSelectDefaultSymbol)
                                                {
                                                    SystemSetting setting = SystemSetting.ReadData(Application.StartupPath + "/Model/System/SystemSetting.brivavio");
                                                    moneySign = setting.currentSymbol;
                                                }
                                                // The digit string is built to fill the 11 cells
                                                // drawn by MyTextBox_Paint, counting the sign as one
                                                // cell.
                                                string sumMoneyStr = "";
                                                // More than 10 digits means an integer part of 9 or
                                                // more digits, and those go without a sign:
                                                // 123456789.00 gives "12345678900", filling all 11
                                                // cells.
                                                if ((originalMoneyStr + smallMoneyStr).Length > 10)
                                                {
                                                    if(originalMoneyStr.ToString()=="0")
                                                    {
                                                        if (smallMoneyStr.Substring(0, 1) == "0")
                                                        {
                                                            if (smallMoneyStr.Substring(1, 1) != "0")
                                                            {
                                                                sumMoneyStr = smallMoneyStr.Substring(1, 1) ;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            sumMoneyStr = smallMoneyStr;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sumMoneyStr = originalMoneyStr + smallMoneyStr;
                                                    }

                                                }
                                                else if (originalMoneyStr.ToString() == "0")
                                                {
                                                    // A zero integer part leaves only the cents, without
                                                    // a leading zero: 0.05 gives sign+"5", 0.50 gives
                                                    // sign+"50" and 0.00 gives "", which draws no cells.
                                                    if (smallMoneyStr.Substring(0, 1) == "0")
                                                    {
                                                        if (smallMoneyStr.Substring(1, 1) != "0")
                                                        {
                                                            sumMoneyStr = moneySign + smallMoneyStr.Substring(1, 1) ;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sumMoneyStr = moneySign+ smallMoneyStr;
                                                    }

                                                }
                                                else
                                                {
                                                    // The usual case joins sign, integer and cents:
                                                    // 1234.56 gives sign+"123456".
                                                    sumMoneyStr = moneySign + originalMoneyStr + smallMoneyStr;
                                                }
                                              
                                                // Both this box and the target store the digits; the
                                                // target keeps them for its cells while this box's
                                                // copy is reshaped below into the lower-amount text.
                                                moneyControlValue = sumMoneyStr;
                                                ((MyTextBox)control).moneyControlValue = sumMoneyStr;

                                                // The grouped text is written only when the digit
                                                // box names a lower-amount sibling of its own.
                                                if (((MyTextBox)control).relationMoneyControl == true && ((MyTextBox)control).relationLowerAmount!="空" && Parent.Controls[((MyTextBox)control).relationLowerAmount] is MyTextBox)
                                                {

                                                    // When the string contains the sign, as many leading
                                                    // characters as moneySign has are dropped, leaving
                                                    // bare digits for grouping.
                                                    if (moneySign != "" && moneyControlValue.Contains(moneySign))
                                                    {
                                                        moneyControlValue=moneyControlValue.Substring(moneySign.Length, moneyControlValue.Length- moneySign.Length);
                                                    }
                                                    // This puts the point two places from the right,
                                                    // then a comma every three integer digits.
                                                    // "123456789" becomes "1234567.89", then
                                                    // "1234,567.89", then "1,234,567.89". Each length
                                                    // threshold counts the commas and point already
                                                    // inserted. Zero and a few cents ("", "5") are
                                                    // first padded to "000" and "005".
                                                    moneyControlValue = moneyControlValue.PadLeft(3, '0');
                                                    moneyControlValue = moneyControlValue.Substring(0, moneyControlValue.Length - 2)+"."+ moneyControlValue.Substring(moneyControlValue.Length - 2, 2);
                                                    if (moneyControlValue.Length > 6)
                                                    {
                                                        moneyControlValue = moneyControlValue.Substring(0, moneyControlValue.Length - 6) + "," + moneyControlValue.Substring(moneyControlValue.Length-6, 6);

                                                    }
                                                    if (moneyControlValue.Length > 10)
                                                    {

                                                        moneyControlValue = moneyControlValue.Substring(0, moneyControlValue.Length - 10) + "," + moneyControlValue.Substring(moneyControlValue.Length-10, 10);

                                                    }
                                                    if (moneyControlValue.Length > 14)
                                                    {

                                                        moneyControlValue = moneyControlValue.Substring(0, moneyControlValue.Length - 14) + "," + moneyControlValue.Substring(moneyControlValue.Length - 14, 14);

                                                    }
                                                    // The lower-amount box's own flag decides whether
                                                    // the saved symbol goes in front of the grouped
                                                    // text.
                                                    if (((MyTextBox)Parent.Controls[((MyTextBox)control).relationLowerAmount]).isSelectDefaultSymbol)
                                                    {
                                                        SystemSetting setting = SystemSetting.ReadData(Application.StartupPath + "/Model/System/SystemSetting.brivavio");
                                                        Parent.Controls[((MyTextBox)control).relationLowerAmount].Text = setting.currentSymbol+ moneyControlValue;
                                                    }
                                                    else
                                                    {
                                                        Parent.Controls[((MyTextBox)control).relationLowerAmount].Text = moneyControlValue;
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // A failed conversion empties both values so no
                                                // stale digits are drawn at the next repaint.
                                                moneyControlValue = "";
                                                ((MyTextBox)control).moneyControlValue = "";
                                            
                                            }
                                            ((Panel)Parent).Refresh();
                                        }
                                        else
                                        {

                                            ((MyTextBox)control).moneyControlValue = "";
                                            ((Panel)Parent).Refresh();
                                        }




                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// 判断金额是否操作限额
        /// </summary>
        /// <param name="limit"></param>
        public void limitationJinE(string limit)
        {

            // Limits are inclusive, so an amount equal to the bound is kept, and over-limit text
            // is cleared after the message. Empty or non-numeric text is not checked here: the
            // caller's conversion clears it.
            decimal amount;
            if (!decimal.TryParse(Text.Trim(), out amount))
            {
                return;
            }
            // Only the eight listed limit names are checked; any other value, such as the field's
            // default "无限制", lets every amount through.
            if (limit == "十")
            {
                if (Convert.ToDecimal(Text.Trim()) > 10)
                {
                    MessageBox.Show("该票据金额不允许大于一十元");
                    Text = "";
                }
            }
            else if (limit == "百")
            {
                if (Convert.ToDecimal(Text.Trim()) > 100)
                {
                    MessageBox.Show("该票据金额不允许大于一百元");
                    Text = "";
                }
            }
            else if (limit == "千")
            {
                if (Convert.ToDecimal(Text.Trim()) > 1000)
                {
                    MessageBox.Show("该票据金额不允许大于一千元");
                    Text = "";
                }
            }
            else if (limit == "万")
            {
                if (Convert.ToDecimal(Text.Trim()) > 10000)
                {
                    MessageBox.Show("该票据金额不允许大于一万元");
                    Text = "";
                }
            }
            else if (limit == "十万")
            {
                if (Convert.ToDecimal(Text.Trim()) > 100000)
                {
                    MessageBox.Show("该票据金额不允许大于十万元");
                    Text = "";
                }
            }
            else if (limit == "百万")
            {
                if (Convert.ToDecimal(Text.Trim()) > 1000000)
                {
                    MessageBox.Show("该票据金额不允许大于百万元");
                    Text = "";
                }
            }
            else if (limit == "千万")
            {
                if (Convert.ToDecimal(Text.Trim()) > 10000000)
                {
                    MessageBox.Show("该票据金额不允许大于一千万元");
                    Text = "";
                }

            }
            else if (limit == "亿")
            {
                if (Convert.ToDecimal(Text.Trim()) > 100000000)
                {
                    MessageBox.Show("该票据金额不允许大于一亿元");
                    Text = "";
                }
            }

        }
        /// <summary>
        /// 判断当前值改变时是否需要改变其他关联控件的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTextBox_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires for text set by code as well as by typing, so in move mode or with
            // the gate off nothing is copied and the font is left alone.
            if (controlJiHuo)
            {
                if (UserControlMove == false)
                {
                    //判断该控件的移动状态？
                    if (listRelationNames.Count > 0)
                    {
                        DateConvert dTu = new DateConvert();

                        // Setting a sibling's Text can raise that sibling's own TextChanged, so
                        // links may cascade along a chain of boxes.
                        foreach (TextBoxRelationProperty item in listRelationNames)
                        {
                            //用于改变关联控件的属性
                            // A linked name that matches no sibling is passed over.
                            if (item.名称 != "空" && Parent.Controls[item.名称] is MyTextBox)
                            {
                                //如果不是大
                                if (((MyTextBox)Parent.Controls[item.名称]).relationMoneyControl == false)
                                {
                                    ((MyTextBox)Parent.Controls[item.名称]).Text = Text;
                                }
                            }

                            // This sits inside the loop over linked names, so the lower-amount box
                            // is rewritten once per linked entry, each time with the same text.
                            if (relationMoneyControl == true && relationLowerAmount != "空" && relationLowerAmount != "" && moneyControlValue != "")
                            {
                                // The grouped form is built on a copy, so moneyControlValue keeps
                                // the digits its cells show and each pass gives the same text, as
                                // in MyTextBox_LostFocus: "123456" becomes "1,234.56".
                                string lowerAmount = moneyControlValue.PadLeft(3, '0');
                                lowerAmount = lowerAmount.Substring(0, lowerAmount.Length - 2) + "." + lowerAmount.Substring(lowerAmount.Length - 2, 2);
                                if (lowerAmount.Length > 6)
                                {

                                    lowerAmount = lowerAmount.Substring(0, lowerAmount.Length - 6) + "," + lowerAmount.Substring(lowerAmount.Length - 6, 6);

                                }
                                if (lowerAmount.Length > 10)
                                {

                                    lowerAmount = lowerAmount.Substring(0, lowerAmount.Length - 10) + "," + lowerAmount.Substring(lowerAmount.Length - 10, 10);

                                }
                                if (lowerAmount.Length > 14)
                                {

                                    lowerAmount = lowerAmount.Substring(0, lowerAmount.Length - 14) + "," + lowerAmount.Substring(lowerAmount.Length - 14, 14);

                                }
                                ((MyTextBox)Parent.Controls[relationLowerAmount]).Text = lowerAmount;
                            }
                        }
                    }
                    // The Graphics is made from this box only for measuring and is disposed at the
                    // end of the branch.
                    Graphics g = CreateGraphics();
                    // Needs originalFontSize set to a positive size first: the field starts at 0
                    // and a Font of size 0 is rejected.
                    if (fontZoon == true)
                    {
                        //字体自适应调整
                        SizeF textSize = g.MeasureString(Text, Font);
                        //如果图片绘图范围大于所要占据的文本空间，则文本置为初始状态
                        if (textSize.Width < Width * 0.75)
                        {
                            // Text under three quarters of the width gets the original size back,
                            // for example under 150 pixels in a box 200 wide; the loop below can
                            // still shrink it again.
                            Font = new Font(Font.FontFamily, originalFontSize);
                        }
                        //如果文本空间大于控件的空间，则字体滑动为比例要求
                        while (g.MeasureString(Text, Font).Width > Width - 10)
                        {
                            // Shrinks one point at a time until the text fits in Width minus 10
                            // pixels (90 in a box 100 wide), stopping at 1 point when the text
                            // still does not fit.
                            float emSize = Font.Size - 1;
                            if (emSize > 0)
                            {
                                Font = new Font(Font.FontFamily, emSize);
                            }
                            else
                            {
                                break;
                            }

                        }
                    }
                    g.Dispose();
                }
            }
        }



        /// <summary>
        /// 是否需要金额大写自动转换#
        /// </summary>
        public bool isMoneyUpper { set; get; }

        /// <summary>
        /// 对应的数据库中数据表名称，与columnName共同对应列
        /// 用于导入模型时，标注该列应该从哪个表中提取数据
        /// </summary>
        public string tableName = "空";

        /// <summary>
        /// 对应数据库中的数据列名，与tableName共同对应数据
        /// 用于导入模型时，标注该列应该从哪个表列取出数据
        /// </summary>
        public string columnName = "空";

        /// <summary>
        /// 用于解释数据含义的名称字段
        /// </summary>
        public string displayName = "";


        /// <summary>
        /// 是否为金额小写，用于同步大写，
        /// 如果为空表示金额小写对应的控件名为空
        /// </summary>
        public string relationLowerAmount = "空";//关联金额控件名

        /// <summary>
        /// 转换金额限制
        /// </summary>
        public string limitation = "无限制";

        /// <summary>
        /// 票据名称
        /// </summary>
        public string tbName
        {
            set { Name = value; }
            get { return Name; }
        }

        /// <summary>
        /// 显示类容
        /// </summary>
        public string tbDisplayName
        {
            set { displayName = value; }
            get { return displayName; }
        }

        /// <summary>
        /// 是否选择预存货币符号
        /// </summary>
        public bool isSelectDefaultSymbol = true;
        /// <summary>
        /// 图形化的符号
        /// </summary>
        public string moneySign = "";
        /// <summary>
        /// 控件宽度
        /// </summary>
        public decimal tbWidth
        {
            // Millimetres times MConvertP.px over 25.4, cut to an int; the getter reverses the
            // formula, so a round trip can lose the fraction of a pixel.
            set { Width = (int)(value * MConvertP.px / millimetresPerInch); }
            get { return Width * millimetresPerInch / MConvertP.px; }
        }

        /// <summary>
        /// 控件高度
        /// </summary>
        public decimal tbHeight
        {
            // The same conversion as tbWidth, but with MConvertP.py for the vertical axis.
            set { Height = (int)(value * MConvertP.py / millimetresPerInch); }
            get { return Height * millimetresPerInch / MConvertP.py; }
        }

        /// <summary>
        /// 控制X轴横坐标
        /// </summary>
        private decimal tbLocationX
        {
            // Reads the pixel position back as millimetres using the horizontal factor.
            get { return (Location.X) * millimetresPerInch / MConvertP.px; }
        }

        /// <summary>
        /// 控件Y轴纵坐标
        /// </summary>
        private decimal tbLocationY
        {
            // Reads the pixel position back as millimetres using the vertical factor.
            get { return (Location.Y) * millimetresPerInch / MConvertP.py; }
        }

        /// <summary>
        /// 控件坐标位置,以页面左上角为(0,0),向右向下增大；单位为点
        /// </summary>
        public PointF tbLocation
        {
            // Takes millimetres on each axis and truncates to whole pixels; the getter reports
            // them back through tbLocationX and tbLocationY.
            set { var p = value; Location = new Point((int)(p.X * MConvertP.px / Convert.ToSingle(millimetresPerInch)), (int)(p.Y * MConvertP.py / Convert.ToSingle(millimetresPerInch))); }
            get { return new PointF(Convert.ToSingle(tbLocationX), Convert.ToSingle(tbLocationY)); }
        }

        /// <summary>
        /// 控件使用的字体
        /// </summary>
        public Font tbFont
        {
            set { Font = value; }
            get { return Font; }
        }

        /// <summary>
        /// 绑定数据文本内容
        /// </summary>
        public string tbReservedData
        {
            set { Text = value; }
            get { return Text; }
        }

        /// <summary>
        /// 文本的索引值
        /// </summary>
        public int tbTab
        {
            set { TabIndex = value; }
            get { return TabIndex; }
        }

        /// <summary>
        /// 松绑关联列
        /// </summary>
        public List<TextBoxRelationProperty> tbRelationNames
        {
            set { listRelationNames = value; }
            get { return listRelationNames; }
        }

        private ToolTip tip;

        /// <summary>
        /// 是否使用双击输入模式
        /// </summary>
        public bool relationComboBoxControl
        {
            set
            {
                isUserComboBoxControl = value;
                // The tooltip is created once and reused, so turning the mode on twice does not
                // stack a second instance.
                if (value == true)
                {
                    if (tip == null)
                    {
                        tip = new ToolTip();
                    }
                    tip.SetToolTip(this, "通过双击弹出信息进行便捷操作！");
                }
                else if (tip != null)
                {
                    // Disposing the tip takes its hint off the box.
                    tip.Dispose();
                    tip = null;
                }
                
                
            }
            get
            {
                return isUserComboBoxControl;
            }
        }

        /// <summary>
        /// 是否允许金额图形化
        /// </summary>
        public bool relationMoneyControl
        {
            set
            {
                isUserMoneyControl = value;
            }
            get
            {
                return isUserMoneyControl;
            }
        }

        /// <summary>
        /// 是否绑定是否控制
        /// </summary>
        public bool relationControlJiHuo
        {
            set
            {
                controlJiHuo = value;
            }
            get
            {
                return controlJiHuo;
            }
        }

        /// <summary>
        /// 计算对应原始数据中的固有值
        /// </summary>
        public string originalData = "0";

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改 
        /// 此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134, true);
            this.ResumeLayout(false);
        }

        #endregion

        #region 是否为MICR打印

        public bool dateTimePickerUpper = false;      

        /// <summary>
        /// 调整右侧按钮的大小与位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MyTextBox_Resize(object sender, EventArgs e)
        {
            // The button fills the right edge 2 pixels inside the border: a box 200 wide and 30
            // high puts a 20 by 26 button at (178, 2).
            btnCombox.Size = new Size(20, Height - 4);
            btnCombox.Location = new Point(Width - 22, 2);
            // Each size is scaled from the original image, and the previous copy is released.
            Image oldImage = btnCombox.Image;
            // Needs Height above 4, since the button height would otherwise be zero or negative
            // and Bitmap rejects that size.
            btnCombox.Image = new Bitmap(imageCombox, btnCombox.Width, btnCombox.Height);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        private void btnCombox_Click(object sender, EventArgs e)
        {
            // Going through the double-click handler means the button also does nothing in move
            // mode and opens the same picker.
            MyTextBox_DoubleClick(sender, e);
        }
        #endregion

        #region 图形化金额控件


        /// <summary>
        /// 绘制按钮方式
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 父容器重绘时，绘制图形化金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTextBox_Paint(object sender, PaintEventArgs e)
        {
            //关系控件
            if (Parent == null)
            {
                return;
            }
            // Each hooked handler draws the cells of every digit box in the panel, and it runs on
            // every panel repaint, such as the Refresh after focus loss.
            foreach (Control control in Parent.Controls)
            {
                if (control.GetType() == typeof(MyTextBox))
                {
                    if (((MyTextBox)control).relationMoneyControl == true)
                    {

                        MyTextBox tb = ((MyTextBox)control);
                        Graphics g = e.Graphics;

                       
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center; 
                        format.LineAlignment = StringAlignment.Center;

                        // An empty value draws nothing, which is how zero amounts and failed
                        // conversions show.
                        if (tb.moneyControlValue!="")
                        {
                            //得到文本域当前的字符宽度
                            decimal drawWidth = Math.Round(tb.Width / 11M, 2);
                            //绘制文本
                            for (int i = 0; i < tb.moneyControlValue.Length; i++)
                            {

                                // Characters are taken from the end, so the last digit lands in
                                // the rightmost cell and the string is right-aligned.
                                string drawStr = tb.moneyControlValue[tb.moneyControlValue.Length - i - 1].ToString();
                                // The box's width is split into 11 cells and character i from the
                                // end goes in cell 10 − i: at width 220 the cells are 20 wide, so
                                // in "123456" the '6' starts at the box's left plus 200 and the
                                // '1' at left plus 100; a twelfth character would fall left of the
                                // box.
                                decimal sumStartX = tb.Location.X+(11 - i-1) * drawWidth;
                                decimal sumStartY = tb.Location.Y;

                                // Each cell spans the full box height, and the centred format puts
                                // the digit in the middle of its cell.
                                RectangleF rect = new RectangleF((float)sumStartX, (float)sumStartY, (float)drawWidth, tb.Height);
                               g.DrawString(drawStr, tb.Font, Brushes.Black, rect, format);

                            }
                        }

                    }
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// 该类提供了动态的数字标尺，且其计量单位为毫米，这样实现了数字结果为精准所设
    /// </summary>
    public class RulerControl : UserControl
    {



        /// <summary>
        /// 标尺原点位置
        /// </summary>
        private int originLocation;

        /// <summary>
        /// 最大坐标值，此坐标值与毫米的换算采用了比例方式
        /// </summary>
        private int maxScaleX = 1000;

        private int maxScaleY = 1000;

        /// <summary>
        /// 设计控制比例变量
        /// </summary>
        private float scaling = 1;

        /// <summary>
        /// 相对偏移数
        /// </summary>
        private int offSetX;

        /// <summary>
        /// 相对原点offSetY偏移
        /// </summary>
        private int offSetY;

        /// <summary>
        /// 设定图形区域的宽度
        /// </summary>
        private int imageWidth;

        /// <summary>
        /// 设定图形区域的高度
        /// </summary>
        private int imageHeight;


        /// <summary>
        /// 标尺刻度字体
        /// </summary>
        private Font font = new Font("Arial", 9f);


        /// <summary>
        /// 初始化标尺（基于宽高）      
        /// </summary>
        /// <param name="width">设置控件标尺的综合宽度</param>
        /// <param name="height">设置控件标尺的综合高度</param>
        public RulerControl(int width, int height)
        {
            // InitializeComponent hooks RulerControl_Paint, so all drawing happens there.
            InitializeComponent();
            imageWidth = width;
            imageHeight = height;
            // The offsets are read once here; moving the ruler later does not change where ticks
            // are drawn.
            offSetX = Location.X;
            offSetY = Location.Y;
        }

        #region 方法区

        /// <summary>
        /// 获取图形控件绘制方法
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 绘制标尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RulerControl_Paint(object sender, PaintEventArgs e)
        {
            //g为绘图对象
            Graphics g = e.Graphics;


            // Runs one step per millimetre across the control's width; ticks beyond the image area
            // are dropped by the range check below.
            for (var i = 0; i <= Width * 25.4 / MConvertP.px; i++)
            {
                g.MeasureString(Convert.ToString(i), font);

                // Millimetre i sits at MConvertP.px × i × scaling / 25.4 pixels from the origin,
                // less the horizontal offset.
                var tickX = originLocation + (float)(MConvertP.px * i * scaling / 25.4) - offSetX;
                // Only ticks between the origin and the image width are drawn, so the ruler stops
                // at the page edge.
                if (tickX >= originLocation && tickX <= imageWidth)
                {
                    // Ticks hang down from the bottom edge of the image area, starting at
                    // originLocation below it.
                    var startpoint = new PointF(tickX, originLocation + imageHeight);
                    var endpoint = new PointF(tickX, 3 + imageHeight);
                    // Every millimetre gets a 3-pixel tick, multiples of 5 a 6-pixel tick and
                    // multiples of 10 a 12-pixel tick with a label; zero counts as a multiple of 5
                    // but gets no label.
                    if (i % 5 == 0)
                        endpoint = new PointF(tickX, 6 + imageHeight);
                    if (i % 10 == 0 && i != 0)
                    {
                        endpoint = new PointF(tickX, 12 + imageHeight);
                        // The label is moved left by one scaled millimetre's width per digit, so
                        // "10" starts two millimetres before its tick.
                        g.DrawString(Convert.ToString(i), font, Brushes.White,
                            new PointF(tickX - (float)(MConvertP.px / 25.4 * Convert.ToString(i).Length * scaling), 12 + imageHeight));
                    }
                    g.DrawLine(Pens.White, startpoint, endpoint);
                }
            }

            // The horizontal baseline runs along the bottom edge of the image area across its full
            // width.
            g.DrawLine(Pens.White, new PointF(originLocation, originLocation + imageHeight), new PointF(imageWidth, originLocation + imageHeight));

            // The vertical ruler repeats the same steps down the right edge, with the same tick
            // lengths and labels.
            for (int i = 0; i <= Height * 25.4 / MConvertP.px; i++)
            {
                g.MeasureString(Convert.ToString(i), font);
                // Also scaled with MConvertP.px, like the horizontal axis, and shifted by the
                // vertical offset.
                float tickY = originLocation + (float)(MConvertP.px * i * scaling / 25.4) - offSetY;
                if (tickY >= originLocation && tickY <= imageHeight)
                {
                    // Ticks point right from the right edge of the image area.
                    PointF startpoint = new PointF(originLocation + imageWidth, tickY);
                    PointF endpoint = new PointF(3 + imageWidth, tickY);
                    if (i % 5 == 0)
                        endpoint = new PointF(6 + imageWidth, tickY);
                    if (i % 10 == 0 && i != 0)
                    {
                        endpoint = new PointF(12 + imageWidth, tickY);
                        g.DrawString(Convert.ToString(i), font, Brushes.White, new PointF(12 + imageWidth, tickY - (float)(MConvertP.px / 25.4 * Convert.ToString(i).Length * scaling)));
                    }
                    g.DrawLine(Pens.White, startpoint, endpoint);
                }
            }
            // The vertical baseline runs down the right edge of the image area.
            g.DrawLine(Pens.White, new PointF(originLocation + imageWidth, originLocation), new PointF(originLocation + imageWidth, imageHeight));

        }

        #endregion

        #region 视图生成区域
        /// <summary>
        /// 销毁机制
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 内部组建绘制
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RulerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RulerControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RulerControl_Paint);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

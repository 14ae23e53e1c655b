/*
 * Provides a panel-based date field that shows year, month and day in three read-only boxes
 * separated by labels, or one custom-format box, and fills them from a pop-up MonthCalendar. Two
 * modes share the instance. When UserControlMove is set by AddEvent, clicks select the control in
 * the property grid, and dragging a label resizes the box before it. When controlJiHuo is set and
 * UserControlMove is not, clicking a box shows the calendar. Picking a date writes this control,
 * and also the MyMonthCalendar in the same parent named by relationCalendarControl if there is
 * one, then refreshes qualifying MyMoney siblings. The mmc* properties express size and position
 * in millimetres through MConvertP.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.ControlPropery;
using System.Globalization;

namespace ALNORA.Controls
{
    /// <summary>
    /// Declares panel_Click, CancelEvent and AddEvent with new, so calls made through a MyPanel
    /// reference reach the base versions, not these.
    /// </summary>
    public class MyMonthCalendar : MyPanel
    {
        //当前坐标点，改控件位置用
        public Point startPoint;
        //激活按钮，当按钮被激活的时候，月历按钮才能被触发
        public bool controlJiHuo = false;

        //是否激活改变控件大小的鼠标事件
        public bool UserControlMove = false;

        //控件事件触发类
        public BarcodeControl bc;

        /// <summary>
        /// Property grid shared with the host; panel_Click casts its Parent to FrmProperty, so the
        /// grid must sit directly in one.
        /// </summary>
        PropertyGrid pg;

        //controlProperty
        calendarProperty tp;

        #region 自定义日期格式参数
        //是否使用自定义日期格式
        public bool selfFormat = false;
        #endregion

        /// <summary>
        /// Set once the current selection has created bc, so panel_Click builds the helper only
        /// once; CancelEvent clears it together with bc, so bc is non-null whenever this is true.
        /// </summary>
        private bool isBindEvent = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Millimetres per inch; the mmc* properties combine it with MConvertP.px or MConvertP.py.
        /// </summary>
        decimal millimetresPerInch = 25.4m;

        public TextBox tbYear = new TextBox();//年份
        public TextBox tbMonth = new TextBox();//月份
        public TextBox tbDay = new TextBox();//日期
        public Label lbYear = new Label();//年份
        public Label lbMonth = new Label();//月份
        public Label lbDay = new Label();//日期
        public TextBox tbTime = new TextBox();//自定义日期格式

        /// <summary>
        /// Shown by tbYear_Click in run mode, hidden after a pick or when a box loses focus without
        /// the mouse over the calendar.
        /// </summary>
        public MonthCalendar monthCanlendar = new MonthCalendar();//月历
        public DateTimePicker dateTimePicker = new DateTimePicker();//时间空间
        public bool isCalendarUpper = true;//控间插画显示大小写
        public string DisplayName = "";
        public bool isAddZeroByMonth = true;//控件插画月份段是否添0
        public string relationCalendarControl = "空";//关联日历按钮

        public Color dateColor = System.Drawing.Color.Black;//日期文本颜色
        public string selfFormatString = "";//自定义日期格式

        /// <summary>
        /// The LostFocus handlers read this to choose between hiding the calendar and taking focus
        /// back. It is set only while the mouse is over the calendar.
        /// </summary>
        private bool mouseOverCalendar = false;//当鼠标移出按钮时，月历按钮是否隐藏。用于解决日历按钮与文本框的文本冲突问题

        /// <summary>
        /// 生成文本框的构造函数
        /// </summary>
        public MyMonthCalendar(PropertyGrid propertyGrid) : base(propertyGrid)
        {
            // Boxes skip the Tab key and are read-only, so their text changes only through
            // monthCanlendar_DateSelected.
            this.tbYear.TabStop = false;
            this.tbMonth.TabStop = false;
            this.tbDay.TabStop = false;
            this.tbTime.TabStop = false;

            this.tbYear.ReadOnly = true;
            this.tbMonth.ReadOnly = true;
            this.tbDay.ReadOnly = true;
            this.tbTime.ReadOnly = true;
            this.pg = propertyGrid;//从控件栏中获取属性面板对象
            this.tp = new calendarProperty(this);//初始化文本框的属性模型

            this.InitializeComponent();
            this.BackColor = System.Drawing.Color.Transparent;
            // LoadControls gives the boxes the Names that mmcFont and linked calendars look them
            // up by, so it must run before either is used.
            LoadControls();
            this.lbYear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbYear_MouseDown);
            this.lbMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbMonth_MouseDown);
            this.lbDay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbDay_MouseDown);
            this.lbYear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbYear_MouseUp);
            this.lbMonth.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbMonth_MouseUp);
            this.lbDay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbDay_MouseUp);
            this.lbYear.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbYear_MouseMove);
            this.lbMonth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbMonth_MouseMove);
            this.lbDay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbDay_MouseMove);
            this.tbYear.Click += new System.EventHandler(this.tbYear_Click);
            this.tbMonth.Click += new System.EventHandler(this.tbMonth_Click);
            this.tbDay.Click += new System.EventHandler(this.tbDay_Click);
            this.tbYear.LostFocus += new System.EventHandler(this.tbYear_LostFocus);
            this.tbMonth.LostFocus += new System.EventHandler(this.tbMonth_LostFocus);
            this.tbDay.LostFocus += new System.EventHandler(this.tbDay_LostFocus);
            this.Click += new System.EventHandler(this.panel_Click);
            this.tbTime.Click += new System.EventHandler(this.tbTime_Click);
            this.tbTime.LostFocus += new System.EventHandler(this.tbTime_LostFocus);
            this.monthCanlendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCanlendar_DateSelected);

            // Besides tbYear_Click, these two handlers are the only writers of mouseOverCalendar.
            this.monthCanlendar.MouseEnter += new EventHandler(monthCanlendar_MouseEnter);
            this.monthCanlendar.MouseLeave += new EventHandler(monthCanlendar_MouseLeave);
        }

        public void monthCanlendar_MouseLeave(object sender, EventArgs e)
        {
            mouseOverCalendar = false;
        }

        public void monthCanlendar_MouseEnter(object sender, EventArgs e)
        {
            mouseOverCalendar = true;
        }

        /// <summary>
        /// 控件选中，界面右边属性栏切换到当前所选中的控件
        /// </summary>
        public new void panel_Click(object sender, EventArgs e)
        {
            // Acts only in design mode; in run mode a click on the panel itself does nothing here.
            if (UserControlMove)
            {
                // The first click after selection creates the move/resize helper and forwards the
                // click to it; later clicks only reselect the property object.
                if (!isBindEvent)
                {
                    bc = new BarcodeControl(this);
                    bc.Control_Click(sender, e);
                    isBindEvent = true;
                    this.Parent.Refresh();
                }

                this.pg.SelectedObject = this.tp;
                ((FrmProperty)this.pg.Parent).Show();
                ((FrmProperty)this.pg.Parent).cbxControlsName.SelectedItem = this.Name;
            }
        }

        /// <summary>
        /// 取消控件被选中的状态，属性栏被清空
        /// </summary>
        public new void CancelEvent()
        {
            // Leaves design mode, releases the helper and empties the grid; after AddEvent, the
            // next panel_Click builds a new helper.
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
            // Only enables design mode; the helper is created on the next click through
            // panel_Click.
            UserControlMove = true;
        }

        /// <summary>
        /// 文本框样式失去焦点后，日历按钮隐藏
        /// </summary>
        private void tbTime_LostFocus(object sender, EventArgs e)
        {
            // Without a parent the handler does nothing.
            if (this.Parent == null)
            {
                return;
            }

            // In run mode the calendar is hidden unless the mouse is over it; if it is, focus goes
            // back to the box so the calendar stays open for the pick.
            if (controlJiHuo && !UserControlMove)
            {
                if (!mouseOverCalendar)
                {
                    this.monthCanlendar.Visible = false;
                    return;
                }
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// 日期段文本框失去焦点后，日历按钮隐藏
        /// </summary>
        private void tbDay_LostFocus(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                return;
            }
            // If tbYear or tbMonth reports Focused, focus has moved within the date field and the
            // calendar is left as it is. tbTime's handler has no such sibling check.
            if (controlJiHuo && !UserControlMove && !this.tbYear.Focused && !this.tbMonth.Focused)
            {
                if (!mouseOverCalendar)
                {
                    this.monthCanlendar.Visible = false;
                    return;
                }
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// 月份段文本框失去焦点后，日历按钮隐藏
        /// </summary>
        private void tbMonth_LostFocus(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                return;
            }
            // Same rule as tbDay_LostFocus, with tbYear and tbDay as the siblings.
            if (controlJiHuo && !UserControlMove && !this.tbYear.Focused && !this.tbDay.Focused)
            {
                if (!mouseOverCalendar)
                {
                    this.monthCanlendar.Visible = false;
                    return;
                }
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// 年份段文本框失去焦点后，日历按钮隐藏
        /// </summary>
        private void tbYear_LostFocus(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                return;
            }
            // Same rule as tbDay_LostFocus, with tbMonth and tbDay as the siblings.
            if (controlJiHuo && !UserControlMove && !this.tbMonth.Focused && !this.tbDay.Focused)
            {
                if (!mouseOverCalendar)
                {
                    this.monthCanlendar.Visible = false;
                    return;
                }
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// 月历选择触发事件，月历选中后，自动修改对应的文本框
        /// </summary>
        public void monthCanlendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Picks are ignored in design mode or while the control is not activated.
            if (controlJiHuo && !UserControlMove)
            {
                // This control's own format chooses the branch. Inside each branch, the linked
                // calendar is written first according to its own selfFormat and isCalendarUpper,
                // so the source and the target may show different forms.
                if (this.selfFormat == false)
                {
                    // Characters checked against the second character of
                    // DateConvert.monthtoUpper's result.
                    string digitsWithoutZero = "叁肆伍陆柒捌玖";
                    // The linked name must belong to a MyMonthCalendar in the same parent; a
                    // deleted or renamed one is passed over.
                    if (this.relationCalendarControl != "空" && this.Parent.Controls[this.relationCalendarControl] is MyMonthCalendar)
                    {
                        MyMonthCalendar linkedCalendar = this.Parent.Controls[this.relationCalendarControl] as MyMonthCalendar;
                        // The target's own selfFormat decides whether its three boxes or its
                        // tbTime are written.
                        if (linkedCalendar.selfFormat == false)
                        {
                            if (linkedCalendar.isCalendarUpper == true)//小写的文件是是否开启大小写替换的开关。如果开关开启，那么小写的文本框会被替换成大写的值
                            {
                                DateConvert dc = new DateConvert();
                                ((linkedCalendar.Controls["tbYear"] as TextBox)).Text = dc.numtoUpper(e.End.Year);

                                //判断月份是否需要添0
                                if (!linkedCalendar.isAddZeroByMonth)
                                {
                                    // When isAddZeroByMonth is false and the second character of
                                    // the month text is in digitsWithoutZero, the first character
                                    // is dropped. Otherwise the month text is used whole.
                                    if (digitsWithoutZero.Contains(dc.monthtoUpper(e.End.Month).Substring(1, 1)))//月份前添壹
                                    {
                                        (linkedCalendar.Controls["tbMonth"] as TextBox).Text = dc.monthtoUpper(e.End.Month).Substring(1);
                                    }
                                    else
                                    {
                                        (linkedCalendar.Controls["tbMonth"] as TextBox).Text = dc.monthtoUpper(e.End.Month);
                                    }

                                }
                                else
                                {
                                    (linkedCalendar.Controls["tbMonth"] as TextBox).Text = dc.monthtoUpper(e.End.Month);
                                }
                                (linkedCalendar.Controls["tbDay"] as TextBox).Text = dc.daytoUpper(e.End.Day);
                            }
                            else //如果开关关闭，那么小写插画为选择月历的数字
                            {
                                (linkedCalendar.Controls["tbYear"] as TextBox).Text = e.End.Year + "";
                                (linkedCalendar.Controls["tbMonth"] as TextBox).Text = e.End.Month + "";
                                (linkedCalendar.Controls["tbDay"] as TextBox).Text = e.End.Day + "";
                            }
                        }
                        else
                        {
                            (linkedCalendar.Controls["tbTime"] as TextBox).Text = (e.End.Add(DateTime.Now.TimeOfDay).AddDays(-1)).ToString(linkedCalendar.selfFormatString, DateTimeFormatInfo.InvariantInfo);
                        }
                    }

                    // When isCalendarUpper is set, the text comes from DateConvert. Otherwise it
                    // is plain numbers with no padding, so month 3 becomes "3" even when
                    // isAddZeroByMonth is true; that flag only affects the converted path.
                    if (isCalendarUpper == true)//开关开启
                    {
                        DateConvert dc = new DateConvert();
                        tbYear.Text = dc.numtoUpper(e.End.Year);

                        //判断月份是否需要添0
                        if (!isAddZeroByMonth)
                        {
                            if (digitsWithoutZero.Contains(dc.monthtoUpper(e.End.Month).Substring(1, 1)))//月份前添壹
                            {
                                tbMonth.Text = dc.monthtoUpper(e.End.Month).Substring(1);
                            }
                            else
                            {
                                tbMonth.Text = dc.monthtoUpper(e.End.Month);
                            }
                        }
                        else
                        {
                            tbMonth.Text = dc.monthtoUpper(e.End.Month);
                        }

                        tbDay.Text = dc.daytoUpper(e.End.Day);
                    }
                    else//开关关闭
                    {
                        tbYear.Text = e.End.Year + "";
                        tbMonth.Text = e.End.Month + "";
                        tbDay.Text = e.End.Day + "";
                    }
                }
                else //自定义时间格式
                {
                    // Same linked-calendar write as above, with the branches ordered for a
                    // custom-format source.
                    if (this.relationCalendarControl != "空" && this.Parent.Controls[this.relationCalendarControl] is MyMonthCalendar)
                    {
                        MyMonthCalendar linkedCalendar = this.Parent.Controls[this.relationCalendarControl] as MyMonthCalendar;
                        if (linkedCalendar.selfFormat)
                        {
                            (linkedCalendar.Controls["tbTime"] as TextBox).Text = (e.End.Add(DateTime.Now.TimeOfDay).AddDays(-1)).ToString(linkedCalendar.selfFormatString, DateTimeFormatInfo.InvariantInfo);
                        }
                        else
                        {
                            string digitsWithoutZero = "叁肆伍陆柒捌玖";
                            if (linkedCalendar.isCalendarUpper == true)//小写的文件是是否开启大小写替换的开关。如果开关开启，那么小写的文本框会被替换成大写的值
                            {
                                DateConvert dc = new DateConvert();
                                ((linkedCalendar.Controls["tbYear"] as TextBox)).Text = dc.numtoUpper(e.End.Year);

                                //判断月份是否需要添0
                                if (!linkedCalendar.isAddZeroByMonth)
                                {
                                    if (digitsWithoutZero.Contains(dc.monthtoUpper(e.End.Month).Substring(1, 1)))//月份前添壹
                                    {
                                        (linkedCalendar.Controls["tbMonth"] as TextBox).Text = dc.monthtoUpper(e.End.Month).Substring(1);
                                    }
                                    else
                                    {
                                        (linkedCalendar.Controls["tbMonth"] as TextBox).Text = dc.monthtoUpper(e.End.Month);
                                    }

                                }
                                else
                                {
                                    (linkedCalendar.Controls["tbMonth"] as TextBox).Text = dc.monthtoUpper(e.End.Month);
                                }
                                (linkedCalendar.Controls["tbDay"] as TextBox).Text = dc.daytoUpper(e.End.Day);
                            }
                            else //如果开关关闭，那么小写插画为选择月历的数字
                            {
                                (linkedCalendar.Controls["tbYear"] as TextBox).Text = e.End.Year + "";
                                (linkedCalendar.Controls["tbMonth"] as TextBox).Text = e.End.Month + "";
                                (linkedCalendar.Controls["tbDay"] as TextBox).Text = e.End.Day + "";
                            }
                        }
                    }
                    // Adds the current time of day to e.End and steps back one day before
                    // formatting. If e.End is midnight of day D and the clock reads 14:30:05, the
                    // text is day D minus one at 14:30:05, rendered with selfFormatString in the
                    // invariant culture.
                    tbTime.Text = (e.End.Add(DateTime.Now.TimeOfDay).AddDays(-1)).ToString(this.selfFormatString, DateTimeFormatInfo.InvariantInfo);
                }

                // The calendar closes after every accepted pick, before the MyMoney refresh.
                this.monthCanlendar.Visible = false;

                //循环遍历所有的面板，查找所有的需要关联加总的金额段，进行金额匹配
                foreach (Control c in this.Parent.Controls)
                {
                    // The type match is exact, so subclasses of MyMoney are skipped. Only siblings
                    // in this control's parent whose HuiZongSummary is not "空", or whose
                    // caculateFormat is non-empty, are refreshed.
                    if (c.GetType() == typeof(MyMoney))
                    {
                        if ((c as MyMoney).HuiZongSummary != "空" || (c as MyMoney).caculateFormat != "")
                        {
                            (c as MyMoney).Refresh();
                        }
                    }
                }

                //第二次触发，用来解决日期更新BUG
                foreach (Control c in this.Parent.Controls)
                {
                    if (c.GetType() == typeof(MyMoney))
                    {
                        if ((c as MyMoney).HuiZongSummary != "空" || (c as MyMoney).caculateFormat != "")
                        {
                            (c as MyMoney).Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every box shares tbYear_Click, so clicking any part opens the same calendar or selects
        /// the control.
        /// </summary>
        private void tbTime_Click(object sender, EventArgs e)
        {
            this.tbYear_Click(sender, e);
        }

        private void tbDay_Click(object sender, EventArgs e)
        {
            this.tbYear_Click(sender, e);
        }

        private void tbMonth_Click(object sender, EventArgs e)
        {
            this.tbYear_Click(sender, e);
        }

        private void tbYear_Click(object sender, EventArgs e)
        {
            if (controlJiHuo && !UserControlMove)
            {
                // Adds this control's and its parent's Location, plus Height, so the calendar's
                // top sits at this control's bottom edge in coordinates one level above Parent. A
                // control at (10,20), 25 high, in a parent at (5,5) puts the calendar at (15,50).
                this.monthCanlendar.Location = new Point(this.Location.X + this.Parent.Location.X, this.Location.Y + this.Parent.Location.Y + this.Height);
                // A calendar hidden under the mouse by the last pick got no MouseLeave, so the
                // flag starts again from "mouse not over it".
                mouseOverCalendar = false;
                this.monthCanlendar.Visible = true;
                this.monthCanlendar.BringToFront();
            }
            else
            {
                // Design mode: selects this control, then passes a mouse-up to the helper.
                // panel_Click has created bc by then, so bc is not null here.
                if (UserControlMove)
                {
                    this.panel_Click(this, null);
                    this.bc.Control_MouseUp(null, null);
                }
            }
        }

        #region 鼠标事件，改变界面大小
        /// <summary>
        /// The boxes and labels are docked left in the order year box, year label, month box, month
        /// label, day box. tbDay's width is therefore the mouse X less the four widths before it,
        /// which puts the day label at the mouse.
        /// </summary>
        private void lbDay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && UserControlMove)
            {
                Point p = Control.MousePosition;    //记录鼠标位置
                // Subtracting the grab point stored by lbYear_MouseDown keeps the label's offset
                // under the cursor: a label grabbed 5 pixels in keeps its left edge 5 pixels
                // behind the mouse.
                p.Offset(-this.startPoint.X, -this.startPoint.Y);   //计算相对位置（相对被拖动控件位置）
                (sender as Label).Location = new Point((sender as Label).Parent.PointToClient(p).X, 0);
                this.tbDay.Width = (sender as Label).Parent.PointToClient(p).X - this.tbYear.Width - this.lbYear.Width - this.tbMonth.Width - this.lbMonth.Width;
            }
        }
        private void lbMonth_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && UserControlMove)
            {
                Point p = Control.MousePosition;    //记录鼠标位置
                p.Offset(-this.startPoint.X, -this.startPoint.Y);   //计算相对位置（相对被拖动控件位置）
                (sender as Label).Location = new Point((sender as Label).Parent.PointToClient(p).X, 0);
                // With tbYear 30 and lbYear 12 wide, dragging the month label to X 100 sets
                // tbMonth.Width to 100 - 30 - 12 = 58.
                this.tbMonth.Width = (sender as Label).Parent.PointToClient(p).X - this.tbYear.Width - this.lbYear.Width;
            }
        }
        private void lbYear_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && UserControlMove)
            {
                Point p = Control.MousePosition;    //记录鼠标位置
                p.Offset(-this.startPoint.X, -this.startPoint.Y);   //计算相对位置（相对被拖动控件位置）
                (sender as Label).Location = new Point((sender as Label).Parent.PointToClient(p).X, 0);
                // tbYear is leftmost, so its width is the X itself.
                this.tbYear.Width = (sender as Label).Parent.PointToClient(p).X;
            }
        }


        private void lbDay_MouseUp(object sender, MouseEventArgs e)
        {
            this.lbYear_MouseUp(sender,e);
        }
        private void lbMonth_MouseUp(object sender, MouseEventArgs e)
        {
            this.lbYear_MouseUp(sender, e);
        }
        /// <summary>
        /// All three labels route here and act on sender, so each restores its own cursor.
        /// </summary>
        private void lbYear_MouseUp(object sender, MouseEventArgs e)
        {
            if (UserControlMove)
            {
                (sender as Label).Cursor = Cursors.Default;
            }
        }


        private void lbDay_MouseDown(object sender, MouseEventArgs e)
        {
            this.lbYear_MouseDown(sender, e);
        }
        private void lbMonth_MouseDown(object sender, MouseEventArgs e)
        {
            this.lbYear_MouseDown(sender, e);
        }
        /// <summary>
        /// Shared by all three labels; the split cursor and grab point apply to whichever label was
        /// pressed.
        /// </summary>
        private void lbYear_MouseDown(object sender, MouseEventArgs e)
        {
            if (UserControlMove)
            {
                (sender as System.Windows.Forms.Label).Cursor = System.Windows.Forms.Cursors.VSplit;
                // e.X and e.Y are relative to the pressed label; the MouseMove handlers subtract
                // them from the screen position.
                this.startPoint.X = e.X;
                this.startPoint.Y = e.Y;
            }
        }

        #endregion

        /// <summary>
        /// 按照页面风格添加文本框，用作页面还原
        /// </summary>
        public void LoadControls()
        {
            // Boxes start 30 pixels wide and labels 12; their left docking stretches them to the
            // panel's height.
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbYear.Name = "tbYear";
            this.tbYear.Height = this.Height;
            this.tbYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbYear.Multiline = true;
            this.tbYear.TextAlign = HorizontalAlignment.Center;
            this.tbYear.Width = 30;

            this.tbMonth.Name = "tbMonth";
            this.tbMonth.Height = this.Height;
            this.tbMonth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMonth.Multiline = true;
            this.tbMonth.TextAlign = HorizontalAlignment.Center;
            this.tbMonth.Width = 30;

            this.tbDay.Name = "tbDay";
            this.tbDay.Height = this.Height;
            this.tbDay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDay.Multiline = true;
            this.tbDay.TextAlign = HorizontalAlignment.Center;
            this.tbDay.Width = 30;

            this.lbYear.Height = this.Height;
            this.lbMonth.Height = this.Height;
            this.lbDay.Height = this.Height;

            this.lbYear.Width = 12;
            this.lbYear.Text = "年";
            this.lbYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbYear.BackColor = Color.Transparent;
            this.lbMonth.Width = 12;
            this.lbMonth.Text = "月";
            this.lbMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbMonth.BackColor = Color.Transparent;
            this.lbDay.Width = 12;
            this.lbDay.Text = "日";
            this.lbDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDay.BackColor = Color.Transparent;

            this.tbTime.Name = "tbTime";
            this.tbTime.Multiline = true;
            this.tbTime.TextAlign = HorizontalAlignment.Center;
            this.tbTime.Dock = DockStyle.Fill;

            this.tbYear.Dock = DockStyle.Left;
            this.tbMonth.Dock = DockStyle.Left;
            this.tbDay.Dock = DockStyle.Left;

            this.lbYear.Dock = DockStyle.Left;
            this.lbMonth.Dock = DockStyle.Left;
            this.lbDay.Dock = DockStyle.Left;

            // Docking lays out the last-added control first. tbYear therefore ends up leftmost,
            // and tbTime, added first with Fill, takes whatever width remains. Changing the Add
            // order changes both the layout and the width arithmetic in the label MouseMove
            // handlers.
            this.Controls.Add(this.tbTime);
            this.Controls.Add(this.lbDay);
            this.Controls.Add(this.tbDay);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.tbMonth);
            this.Controls.Add(this.lbYear);
            this.Controls.Add(this.tbYear);
            // Starts with the split boxes visible; ifSelfFormat swaps which set is shown.
            this.tbTime.Visible = false;
        }

        /// <summary>
        /// Changing it affects only later picks; text already in the boxes stays.
        /// </summary>
        public bool isUpper
        {
            get
            {
                return isCalendarUpper;
            }
            set
            {
                isCalendarUpper = value;
            }
        }

        /// <summary>
        /// When true, and while UserControlMove is false, clicks on the boxes open the calendar and
        /// picks write the boxes.
        /// </summary>
        public bool relationControlJiHuo
        {
            get
            {
                return controlJiHuo;
            }
            set
            {
                controlJiHuo = value;
            }
        }

        /// <summary>
        /// Stores only the name. The name is looked up in Parent.Controls at each pick, so a
        /// renamed or removed target is no longer written, and "空" turns linking off.
        /// </summary>
        public string relationCanlendar 
        {
            get{
                return relationCalendarControl;
            }
            set
            {
                relationCalendarControl = value;
            }
        }


        /// <summary>
        /// Width × 25.4 / MConvertP.px; the setter inverts this and truncates. With MConvertP.px at
        /// 100, a Width of 200 reads as 50.8, and setting 50.0 gives 196 (196.85 cut down).
        /// </summary>
        public decimal mmcWidth
        {
            get
            {
                return this.Width * millimetresPerInch / MConvertP.px;
            }
            set
            {
                this.Width = (int)(value * MConvertP.px / millimetresPerInch);
            }
        }
        /// <summary>
        /// Same conversion as mmcWidth, using MConvertP.py.
        /// </summary>
        public decimal mmcHeight
        {
            get
            {
                return this.Height * millimetresPerInch / MConvertP.py;
            }
            set
            {
                this.Height = (int)(value * MConvertP.py / millimetresPerInch);
            }
        }
        /// <summary>
        /// Used only by mmcLocation's getter.
        /// </summary>
        private decimal mmcLocationX
        {
            get
            {
                return this.Location.X * millimetresPerInch / MConvertP.px;
            }
        }
        private decimal mmcLocationY
        {
            get
            {
                return this.Location.Y * millimetresPerInch / MConvertP.py;
            }
        }
        /// <summary>
        /// The getter converts the decimal millimetres to float. The setter works in float, with
        /// 25.4 converted to float, and truncates each pixel coordinate toward zero.
        /// </summary>
        public PointF mmcLocation
        {
            get
            {
                return new PointF(Convert.ToSingle(this.mmcLocationX), Convert.ToSingle(this.mmcLocationY));
            }
            set
            {
                PointF pf = value;
                this.Location = new Point((int)(pf.X * MConvertP.px / Convert.ToSingle(millimetresPerInch))
                    , (int)(pf.Y * MConvertP.py / Convert.ToSingle(millimetresPerInch)));
            }
        }

        /// <summary>
        /// Reads the font from tbYear alone and writes it to the three date boxes, which are found
        /// by the Names set in LoadControls.
        /// </summary>
        public Font mmcFont
        {
            get
            {
                return (Controls["tbYear"] as TextBox).Font;
            }
            set
            {
                (Controls["tbYear"] as TextBox).Font = value;
                (Controls["tbMonth"] as TextBox).Font = value;
                (Controls["tbDay"] as TextBox).Font = value;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// The getter returns the stored field; the setter also pushes the colour into all four
        /// boxes.
        /// </summary>
        public Color dColor
        {
            get
            {
                return dateColor;
            }
            set
            {
                dateColor = value;
                tbYear.ForeColor = value;
                tbMonth.ForeColor = value;
                tbDay.ForeColor = value;
                tbTime.ForeColor = value;
            }
        }

        /// <summary>
        /// Switches visibility between the six date parts and tbTime without converting text
        /// between them. With the left-docked parts hidden, tbTime's Fill dock spans the whole
        /// panel.
        /// </summary>
        public bool ifSelfFormat
        {
            get
            {
                return selfFormat;
            }
            set
            {
                if (value)
                {
                    tbYear.Visible = false;
                    lbYear.Visible = false;
                    tbMonth.Visible = false;
                    lbMonth.Visible = false;
                    tbDay.Visible = false;
                    lbDay.Visible = false;
                    tbTime.Visible = true;
                }
                else
                {
                    tbTime.Visible = false;
                    lbDay.Visible = true;
                    tbDay.Visible = true;
                    lbMonth.Visible = true;
                    tbMonth.Visible = true;
                    lbYear.Visible = true;
                    tbYear.Visible = true;
                }
                selfFormat = value;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent; it is disposed only on explicit
            // disposal, before the base panel releases its own resources.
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

/*
 * Lets the user place an existing child control by hand inside its parent: dragging its body moves
 * it, dragging one of eight small white squares resizes it, and the arrow keys nudge it. The
 * constructor hooks the control's mouse, click and key events and adds the squares to the
 * control's parent, so the control must already have a parent when this object is built.
 * Mouse-down hides the squares. Mouse-up pulls the control back inside the parent, places the
 * squares around it and shows them again. CancelEvent unhooks everything and drops the control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ALNORA
{
    public class BarcodeControl
    {
        //membership
        //播放用的控件
        Control _MControl;
        //标签
        Label[] _lbl = new Label[8];
        //鼠标移动方向
        Cursor[] _arrArrow ={
                                   Cursors.SizeNWSE,
                                   Cursors.SizeNS,
                                   Cursors.SizeNESW,
                                   Cursors.SizeWE,
                                   Cursors.SizeNWSE,
                                   Cursors.SizeNS,
                                   Cursors.SizeNESW,
                                   Cursors.SizeWE
                               };

        /// <summary>
        /// Smallest width or height a resize can leave: an edge being dragged stops MIN_SIZE pixels
        /// short of the opposite edge.
        /// </summary>
        private const int MIN_SIZE = 10;//每个框的最小移动范围
        private const int BOX_SIZE = 7;//每个框的大小
        Color BOX_COLOR = Color.White;//每个框的颜色

        //是否按下鼠标
        private Boolean _IsMouseDown;
        //鼠标按下时位置
        private Point _oPointClicked;
        /// <summary>
        /// constructor
        /// </summary>
        public BarcodeControl(Control moveControl)
        {
            //播放控件
            _MControl = moveControl;
            // CancelEvent removes these with newly created delegates of the same target and
            // method; C# treats such delegates as equal, so the removal matches.
            _MControl.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            _MControl.MouseUp += new MouseEventHandler(this.Control_MouseUp);
            _MControl.MouseMove += new MouseEventHandler(this.Control_MouseMove);
            _MControl.Click += new EventHandler(this.Control_Click);
            _MControl.KeyDown += new KeyEventHandler(_MControl_KeyDown);
            //生成8个小框框
            for (int i = 0; i < 8; i++)
            {
                _lbl[i] = new Label();
                // TabIndex holds the handle's position index 0–7, which handle_MouseMove switches
                // on; the cursor taken from _arrArrow at the same index points along the direction
                // that handle resizes.
                _lbl[i].TabIndex = i;
                _lbl[i].FlatStyle = FlatStyle.Flat;
                _lbl[i].BorderStyle = BorderStyle.FixedSingle;
                _lbl[i].BackColor = BOX_COLOR;
                _lbl[i].Cursor = _arrArrow[i];
                _lbl[i].Text = "";
                _lbl[i].BringToFront();
                _lbl[i].MouseDown += new MouseEventHandler(handle_MouseDown);
                _lbl[i].MouseMove += new MouseEventHandler(handle_MouseMove);
                _lbl[i].MouseUp += new MouseEventHandler(handle_MouseUp);
            }
            // Create adds the handles to moveControl.Parent.Controls, so moveControl needs a
            // parent before this runs.
            Create();
        }

        void _MControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Each press of an arrow key moves the control by one pixel.
            if (e.KeyValue == (int)Keys.Left)//左
            {
                this._MControl.Location = new Point(this._MControl.Location.X - 1, this._MControl.Location.Y);
            }
            else if (e.KeyValue == (int)Keys.Up)//上
            {
                this._MControl.Location = new Point(this._MControl.Location.X, this._MControl.Location.Y - 1);
            }
            else if (e.KeyValue == (int)Keys.Right)//右
            {
                this._MControl.Location = new Point(this._MControl.Location.X + 1, this._MControl.Location.Y);
            }
            else if (e.KeyValue == (int)Keys.Down)//下
            {
                this._MControl.Location = new Point(this._MControl.Location.X, this._MControl.Location.Y + 1);
            }
            // ControlLocality hides the control while snapping it back inside the parent, and the
            // next line shows it again; the handles are then placed around where it ends up.
            ControlLocality();
            this._MControl.Visible = true;
            MoveHandles();
        }

        /// <summary>
        /// 取消播放控件操作
        /// </summary>
        public void CancelEvent()
        {
            // CancelEvent sets _MControl to null, so this check skips a repeat call; ShowHandles
            // also checks for null, but the other methods use _MControl directly.
            if (_MControl != null)
            {
                //移出鼠标在播放控件上操作相应事件
                _MControl.MouseDown -= new MouseEventHandler(this.Control_MouseDown);
                _MControl.MouseUp -= new MouseEventHandler(this.Control_MouseUp);
                _MControl.MouseMove -= new MouseEventHandler(this.Control_MouseMove);
                _MControl.Click -= new EventHandler(this.Control_Click);
                _MControl.KeyDown -= new KeyEventHandler(_MControl_KeyDown);
                //取消标签的鼠标相应操作
                for (int i = 0; i < 8; i++)
                {
                    _lbl[i].MouseDown -= new MouseEventHandler(this.handle_MouseDown);
                    _lbl[i].MouseMove -= new MouseEventHandler(this.handle_MouseMove);
                    _lbl[i].MouseUp -= new MouseEventHandler(this.handle_MouseUp);
                }
                //隐藏标签
                HideHandles();
                _MControl.Cursor = Cursors.Default;
                _MControl = null;
            }
        }

        /// <summary>
        /// 播放控件的鼠标点击操作
        /// </summary>
        /// <param name="sender">播放控件</param>
        /// <param name="e">鼠标按键</param>
        public void Control_Click(object sender, EventArgs e)
        {
            //获取事件作用控件
            _MControl = sender as Control;
            //刷新8个框的位置，显示在控件的周围
            MoveHandles();

            // Hides every Label in the parent whose text is blank; this includes these eight
            // handles, whose Text is empty, and any other blank labels on the same parent.
            // WinForms raises Click before MouseUp, so Control_MouseUp then shows only this
            // control's handles.
            for (int i = 0; i < _MControl.Parent.Controls.Count; i++)
            {
                if (_MControl.Parent.Controls[i].Text.Trim().Length == 0 && _MControl.Parent.Controls[i] is Label)
                {
                    _MControl.Parent.Controls[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// 播放控件的鼠标按下操作
        /// </summary>
        /// <param name="sender">播放控件</param>
        /// <param name="e">鼠标按键</param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下标志
            this._IsMouseDown = true;
            //记录鼠标按下位置
            this._oPointClicked = new Point(e.X, e.Y);
            //方框控件放到最前面
            for (int i = 0; i < 8; i++)
            {
                // Raising the handles above their siblings keeps them from being covered when they
                // are shown again.
                _lbl[i].BringToFront();
            }
            //隐藏8个方框
            HideHandles();
            // Two specific control types get a grab offset shifted by one pixel; every other type
            // uses the exact pointer position inside the control.
            if (_MControl.GetType() == typeof(ALNORA.Controls.MyMoney) || _MControl.GetType() == typeof(ALNORA.Controls.MyMonthCalendar))
            {
                startPoint.X = e.X + 1;
                startPoint.Y = e.Y + 1;
            }
            else
            {
                startPoint.X = e.X;
                startPoint.Y = e.Y;
            }
        }
        /// <summary>
        /// 播放控件的鼠标松开操作
        /// </summary>
        /// <param name="sender">播放控件</param>
        /// <param name="e">鼠标按键</param>
        public void Control_MouseUp(object sender, MouseEventArgs e)
        {
            // A drag past the parent's edge is snapped back inside it, as the arrow keys are.
            if (this._IsMouseDown)
            {
                ControlLocality();
            }
            this._IsMouseDown = false;
            //刷新8个方框位置
            MoveHandles();
            //显示8个方框
            ShowHandles();
            // ControlLocality may have hidden the control, so it is shown again here. Giving it
            // focus lets the arrow-key handler receive key presses.
            this._MControl.Visible = true;
            //播放控件放到前面，优先级高
            this._MControl.BringToFront();
            this._MControl.Focus();
        }

        /// <summary>
        /// Where the pointer grabbed the control, in the control's own coordinates; set on
        /// mouse-down and used by every drag step.
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// 播放控件的鼠标访问操作
        /// </summary>
        /// <param name="sender">播放控件</param>
        /// <param name="e">鼠标按键</param>
        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (_IsMouseDown && e.Button == MouseButtons.Left)
            {
                // Control.MousePosition is in screen coordinates. Subtracting the grab offset
                // gives the screen point for the control's top-left corner, and the parent's
                // PointToClient turns that into a Location. Example: grabbed at (10, 5), pointer
                // at screen (410, 305), parent client origin at screen (100, 100): the result is
                // (400, 300) minus (100, 100), giving Location (300, 200).
                Point formMousePoint = Control.MousePosition;
                formMousePoint.Offset(-startPoint.X, -startPoint.Y);
                this._MControl.Location = this._MControl.Parent.PointToClient(formMousePoint);
                this._MControl.Cursor = Cursors.SizeAll;
                // Each drag step raises this shared static flag; nothing in this class clears it.
                ALNORATools.BrivavioRecordData.isrefresh = true;
            }
        }

        //setup the handle label parameters as similar as BOX
        private void handle_MouseDown(object sender, MouseEventArgs e)
        {
            // Bounds are recorded at press time, and every resize step is computed from them
            // rather than from the current bounds.
            _dragging = true;
            _startl = _MControl.Left;
            _startt = _MControl.Top;
            _startw = _MControl.Width;
            _starth = _MControl.Height;
            HideHandles();
        }

        private bool _dragging = false;
        private int _startl;
        private int _startt;
        private int _startw;
        private int _starth;

        private void handle_MouseMove(object sender, MouseEventArgs e)
        {
            int left = _MControl.Left;
            int width = _MControl.Width;
            int top = _MControl.Top;
            int height = _MControl.Height;

            if (_dragging)
            {
                // e.X and e.Y are relative to the pressed handle, which stays in place while
                // hidden, so they measure how far the pointer has moved from it. Top and left
                // handles move that edge and keep the opposite edge fixed; right and bottom
                // handles change only the width or height.
                switch (((Label)sender).TabIndex)
                {
                    //拖动标签
                    case 0:
                        // Example for the top-left handle: start left 100, width 50 and e.X -20
                        // give left = min(140, 80) = 80 and width = 150 - 80 = 70; with e.X 60,
                        // left stops at 140 and width at MIN_SIZE 10.
                        left = Math.Min(_startl + _startw - MIN_SIZE, _startl + e.X);
                        top = Math.Min(_startt + _starth - MIN_SIZE, _startt + e.Y);
                        width = _startl + _startw - left;
                        height = _startt + _starth - top;
                        break;
                    case 1:
                        top = Math.Min(_startt + _starth - MIN_SIZE, _startt + e.Y);
                        height = _startt + _starth - top;
                        break;
                    case 2:
                        // The right edge adds e.X to the starting width, never going below
                        // MIN_SIZE; left is unchanged.
                        width = Math.Max(_startw + e.X, MIN_SIZE);
                        top = Math.Min(_startt + _starth - MIN_SIZE, _startt + e.Y);
                        height = _startt + _starth - top;
                        break;
                    case 3:
                        width = Math.Max(_startw + e.X, MIN_SIZE);
                        break;
                    case 4:
                        width = Math.Max(_startw + e.X, MIN_SIZE);
                        height = Math.Max(_starth + e.Y, MIN_SIZE);
                        break;
                    case 5:
                        height = Math.Max(_starth + e.Y, MIN_SIZE);
                        break;
                    case 6:
                        left = Math.Min(_startl + e.X, _startl + _startw - MIN_SIZE);
                        width = _startl + _startw - left;
                        height = Math.Max(_starth + e.Y, MIN_SIZE);
                        break;
                    case 7:
                        left = Math.Min(_startl + e.X, _startl + _startw - MIN_SIZE);
                        width = _startl + _startw - left;
                        break;
                }
                // Left and top are kept at 0 or more before the new bounds are applied in one
                // SetBounds call.
                left = left < 0 ? 0 : left;
                top = top < 0 ? 0 : top;
                _MControl.SetBounds(left, top, width, height);
            }
        }

        private void handle_MouseUp(object sender, MouseEventArgs e)
        {
            // The handles stay hidden for the whole resize and are placed around the new bounds
            // only when the button is released.
            _dragging = false;
            MoveHandles();
            ShowHandles();
        }

        //create the handles
        private void Create()
        {
            for (int i = 0; i < 8; i++)
            {
                // The handles live in the parent's Controls, sharing its coordinate space with the
                // control, so MoveHandles can place them from the control's Left and Top.
                _MControl.Parent.Controls.Add(_lbl[i]);
                _lbl[i].BringToFront();
            }

            // The handles stay hidden after creation until the first mouse-up shows them.
            HideHandles();
            MoveHandles();
        }
        #region 播放控件不能超过播放区域

        //logical(边界测试)
        private void ControlLocality()
        {

            //控件坐标x
            if (this._MControl.Location.X < 0)
            {
                // Any edge outside the parent hides the control and moves that edge back onto the
                // parent's border; the callers make it visible again.
                this._MControl.Visible = false;
                this._MControl.Left = 0;
            }

            //控件坐标y
            if (this._MControl.Location.Y < 0)
            {
                this._MControl.Visible = false;
                this._MControl.Top = 0;
            }

            //控件坐标x
            if (this._MControl.Location.X + this._MControl.Width > this._MControl.Parent.Width)
            {
                // Example: with parent width 500, a control of width 80 at X 450 reaches 530, so
                // Left becomes 420.
                this._MControl.Visible = false;
                this._MControl.Left = this._MControl.Parent.Width - this._MControl.Width;
            }

            //控件坐标y
            if (this._MControl.Location.Y + this._MControl.Height > this._MControl.Parent.Height)
            {
                this._MControl.Visible = false;
                this._MControl.Top = this._MControl.Parent.Height - this._MControl.Height;
            }
        }
        #endregion

        #region //hide,show,move handles

        //hide the handles
        public void HideHandles()
        {
            for (int i = 0; i < 8; i++)
            {

                // A failure on one handle is ignored, so the loop still reaches the remaining
                // handles.
                try
                {
                    _lbl[i].Visible = false;
                }
                catch (Exception)
                {
                }
            }
        }

        //move the handles according the width and height of playing control
        private void MoveHandles()
        {
            //assist var
            int x = _MControl.Left - BOX_SIZE;
            // Example: a control at (100, 50) sized 80×40 gives x 93, y 43, w 87, h 47, so handle
            // 0 sits at (96, 46) and handle 4 at (177, 87); each 7-pixel square straddles a corner
            // or edge midpoint of the control.
            int y = _MControl.Top - BOX_SIZE;
            int w = _MControl.Width + BOX_SIZE;
            int h = _MControl.Height + BOX_SIZE;

            int d = 3;		//internal space

            // Indices run clockwise from the top-left: 0 top-left, 1 top-middle, 2 top-right, 3
            // right-middle, 4 bottom-right, 5 bottom-middle, 6 bottom-left, 7 left-middle. This
            // order matches the cases in handle_MouseMove and the cursors in _arrArrow.
            int[] posX = {
                             x + d,
                             x + w / 2,
                             x + w - d,
                             x + w - d,
                             x + w - d,
                             x + w / 2,
                             x + d,
                             x + d
                         };

            int[] posY = {
                             y + d,
                             y + d,
                             y + d,
                             y + h / 2,
                             y + h - d,
                             y + h - d,
                             y + h - d,
                             y + h / 2
                         };

            for (int i = 0; i < 8; i++)
            {
                _lbl[i].SetBounds(posX[i], posY[i], BOX_SIZE, BOX_SIZE);
            }
        }

        //show handles
        private void ShowHandles()
        {
            // Does nothing once CancelEvent has cleared the control.
            if (_MControl != null)
            {
                for (int i = 0; i < 8; i++)
                {
                    _lbl[i].Visible = true;
                }
            }
        }

        #endregion
    }
}

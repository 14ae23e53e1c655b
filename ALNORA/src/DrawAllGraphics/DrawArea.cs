using System.Drawing;
using System.Windows.Forms;

namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 画板：铺在模板面板上、各控件之后，背景透明，票据图片透过它可见
    /// </summary>
    public class DrawArea : Control
    {
        /// <summary>
        /// 画笔种类
        /// </summary>
        public enum DrawToolType
        {
            Pointer,
            Line,
            Rectangle,
            Ellipse,
            Polygon
        }

        /// <summary>
        /// 当前画笔
        /// </summary>
        public DrawToolType ActiveTool { get; set; }

        /// <summary>
        /// 画板上的图形
        /// </summary>
        public GraphicsList GraphicsList { get; set; } = new GraphicsList();

        /// <summary>
        /// 正在拖画的图形
        /// </summary>
        private DrawObject drawing;

        public DrawArea()
        {
            // SupportsTransparentBackColor must be set before BackColor is made transparent, or
            // that assignment throws. The buffering flags keep the Refresh on every mouse move
            // from flickering.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
            // 保存模板时按名称在面板中找到画板
            Name = "drawArea";
        }

        /// <summary>
        /// 初始化画板：空的图形集合，画笔为指针
        /// </summary>
        public void Initialize()
        {
            GraphicsList = new GraphicsList();
            ActiveTool = DrawToolType.Pointer;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GraphicsList.Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a shape.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            switch (ActiveTool)
            {
                case DrawToolType.Line:
                    drawing = new DrawLine(e.Location);
                    break;
                case DrawToolType.Rectangle:
                    drawing = new DrawRectangle(e.Location);
                    break;
                case DrawToolType.Ellipse:
                    drawing = new DrawEllipse(e.Location);
                    break;
                case DrawToolType.Polygon:
                    drawing = new DrawPolygon(e.Location);
                    break;
                // The pointer tool creates no shape, so drawing stays null and the move and up
                // handlers do nothing.
                default:
                    return;
            }
            // The shape joins the list at mouse down, so it is painted while it is still being
            // dragged.
            GraphicsList.Add(drawing);
            // Capture keeps moves and the button release coming here after the pointer leaves the
            // control, so the shape is always finished and drawing is cleared.
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (drawing != null)
            {
                drawing.MoveTo(e.Location);
                Refresh();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (drawing != null)
            {
                // The release point is recorded before drawing is cleared.
                drawing.MoveTo(e.Location);
                drawing = null;
                Capture = false;
                Refresh();
            }
        }
    }
}

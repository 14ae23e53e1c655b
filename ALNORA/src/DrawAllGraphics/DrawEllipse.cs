using System;
using System.Drawing;

namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 椭圆（画在拖出的矩形内）
    /// </summary>
    [Serializable]
    public class DrawEllipse : DrawRectangle
    {
        public DrawEllipse(Point point)
            : base(point)
        {
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = CreatePen())
            {
                // The ellipse is drawn inside the rectangle that DrawRectangle builds from the
                // drag.
                g.DrawEllipse(pen, GetRectangle());
            }
        }
    }
}

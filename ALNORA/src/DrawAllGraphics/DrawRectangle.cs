using System;
using System.Drawing;

namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 矩形
    /// </summary>
    [Serializable]
    public class DrawRectangle : DrawObject
    {
        private Point startPoint;
        private Point endPoint;

        public DrawRectangle(Point point)
        {
            // Both corners start at the press point, so the rectangle has zero size until MoveTo
            // moves the far corner.
            startPoint = point;
            endPoint = point;
        }

        public override void MoveTo(Point point)
        {
            // Only the far corner follows the pointer. The start corner stays where drawing began.
            endPoint = point;
        }

        /// <summary>
        /// 两个角点围成的矩形（向任意方向拖动都可）
        /// </summary>
        protected Rectangle GetRectangle()
        {
            return Rectangle.FromLTRB(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y),
                Math.Max(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
        }

        public override void Draw(Graphics g)
        {
            // The pen is disposed as soon as the rectangle is drawn.
            using (Pen pen = CreatePen())
            {
                g.DrawRectangle(pen, GetRectangle());
            }
        }
    }
}

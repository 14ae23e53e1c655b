using System;
using System.Drawing;

namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 直线
    /// </summary>
    [Serializable]
    public class DrawLine : DrawObject
    {
        private Point startPoint;
        private Point endPoint;

        /// <summary>
        /// Both ends start at the press point, so a click without a drag gives a zero-length line.
        /// </summary>
        public DrawLine(Point point)
        {
            startPoint = point;
            endPoint = point;
        }

        /// <summary>
        /// Only the end follows the mouse, and the start stays fixed.
        /// </summary>
        public override void MoveTo(Point point)
        {
            endPoint = point;
        }

        public override void Draw(Graphics g)
        {
            using (Pen pen = CreatePen())
            {
                g.DrawLine(pen, startPoint, endPoint);
            }
        }
    }
}

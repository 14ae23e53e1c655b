using System;
using System.Collections.Generic;
using System.Drawing;

namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 线条：按住鼠标拖过的各点连成的折线
    /// </summary>
    [Serializable]
    public class DrawPolygon : DrawObject
    {
        private List<Point> points = new List<Point>();

        public DrawPolygon(Point point)
        {
            points.Add(point);
        }

        public override void MoveTo(Point point)
        {
            // Every mouse move adds a point, so the list grows with the length of the drag.
            points.Add(point);
        }

        public override void Draw(Graphics g)
        {
            // DrawLines throws with fewer than two points, so a click with no drag draws nothing.
            if (points.Count < 2)
            {
                return;
            }
            using (Pen pen = CreatePen())
            {
                g.DrawLines(pen, points.ToArray());
            }
        }
    }
}

using System;
using System.Drawing;

namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 画板上图形的基类
    /// </summary>
    [Serializable]
    public abstract class DrawObject
    {
        /// <summary>
        /// 新图形使用的颜色
        /// </summary>
        public static Color LastUsedColor = Color.Black;

        /// <summary>
        /// 新图形使用的线宽（像素）
        /// </summary>
        public static int LastUsedPenWidth = 1;

        protected Color color;
        protected int penWidth;

        protected DrawObject()
        {
            color = LastUsedColor;
            penWidth = LastUsedPenWidth;
        }

        /// <summary>
        /// 作画时鼠标拖到新的位置
        /// </summary>
        /// <param name="point"></param>
        public abstract void MoveTo(Point point);

        /// <summary>
        /// 画出图形
        /// </summary>
        /// <param name="g"></param>
        public abstract void Draw(Graphics g);

        protected Pen CreatePen()
        {
            return new Pen(color, penWidth);
        }
    }
}

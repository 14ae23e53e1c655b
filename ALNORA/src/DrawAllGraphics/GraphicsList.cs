using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ALNORA.DrawAllGraphics
{
    /// <summary>
    /// 画板上的全部图形，随模板一起保存
    /// </summary>
    [Serializable]
    public class GraphicsList : List<DrawObject>
    {
        /// <summary>
        /// 按添加顺序画出全部图形。图形以屏幕像素记录；打印时页面单位为毫米，
        /// 按屏幕每英寸像素数换算成毫米（与打印其他控件的换算相同）。
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // Saved before the scale is applied and restored at the end, so controls drawn after
            // the shapes on the same page get plain millimetres again.
            GraphicsState state = g.Save();
            // On screen the page unit is not Millimeter, so shapes draw at their pixel coordinates
            // unchanged.
            if (g.PageUnit == GraphicsUnit.Millimeter)
            {
                using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
                {
                    // At 96 DPI one pixel becomes 25.4 / 96, about 0.265 mm, so a 100-pixel line
                    // prints about 26.5 mm long.
                    g.ScaleTransform(25.4f / screen.DpiX, 25.4f / screen.DpiY);
                }
            }
            foreach (DrawObject o in this)
            {
                o.Draw(g);
            }
            g.Restore(state);
        }
    }
}

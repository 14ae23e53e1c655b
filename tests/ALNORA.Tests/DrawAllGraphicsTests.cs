/*
 * For each drawing tool, checks that a shape dragged across a DrawArea with simulated mouse events
 * becomes the single item of its GraphicsList, survives a BinaryFormatter round trip, and paints
 * where it was dragged. The protected mouse handlers are invoked through reflection with
 * left-button events. Painting is checked on fresh transparent bitmaps, once in display units and
 * once in millimetres at twice the screen resolution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ALNORA.DrawAllGraphics;
using Xunit;

namespace ALNORA.Tests
{
    public class DrawAllGraphicsTests
    {
        /// <summary>
        /// 打开画板，用每种画笔经 (50,30) 从 (10,10) 拖到 (90,50)：图形进入 GraphicsList，经
        /// BinaryFormatter 存取（SaveData/ReadBill）后仍在，并在屏幕像素和打印的毫米单位下都画在
        /// 拖过的位置：直线、线条经过 (50,30)，矩形上边、椭圆顶点在 (50,10)，另一点空白。
        /// </summary>
        [Theory]
        [InlineData(DrawArea.DrawToolType.Line, typeof(DrawLine), 30, 10)]
        [InlineData(DrawArea.DrawToolType.Rectangle, typeof(DrawRectangle), 10, 30)]
        [InlineData(DrawArea.DrawToolType.Ellipse, typeof(DrawEllipse), 10, 30)]
        [InlineData(DrawArea.DrawToolType.Polygon, typeof(DrawPolygon), 30, 10)]
        public void DrawnShapeIsKeptSavedAndPainted(DrawArea.DrawToolType tool, Type shapeType, int paintedY, int blankY)
        {
            // 与 FrmContent.SetStateOfControls 相同地放到模板面板上
            Panel panel = new Panel { Size = new Size(200, 100), BackgroundImage = new Bitmap(200, 100) };
            DrawArea drawArea = new DrawArea();
            drawArea.Dock = DockStyle.Fill;
            // The colour and width are set first so each shape is drawn in opaque black at one
            // pixel, which Painted can detect.
            DrawObject.LastUsedColor = Color.Black;
            DrawObject.LastUsedPenWidth = 1;
            panel.Controls.Add(drawArea);
            drawArea.Size = panel.Size;
            drawArea.SendToBack();
            drawArea.Enabled = false;
            new DragDropManager(drawArea);
            drawArea.Initialize();
            // 打开画板并选画笔
            drawArea.Enabled = true;
            drawArea.ActiveTool = tool;

            // Down, move and up are sent in that order; the move point is what lets the line and
            // the polygon pass through (50,30).
            Mouse(drawArea, "OnMouseDown", 10, 10);
            Mouse(drawArea, "OnMouseMove", 50, 30);
            Mouse(drawArea, "OnMouseUp", 90, 50);

            Assert.Equal(shapeType, Assert.Single(drawArea.GraphicsList).GetType());
            // After a drawing, the area's background must have turned transparent.
            Assert.Equal(Color.Transparent, drawArea.BackColor);

            BinaryFormatter bformatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            bformatter.Serialize(stream, new Dictionary<string, object> { { "线条集合", drawArea.GraphicsList } });
            stream.Position = 0;
            // The list is read back only from the deserialized copy, so everything painted below
            // comes from what BinaryFormatter kept.
            GraphicsList read = (GraphicsList)((Dictionary<string, object>)bformatter.Deserialize(stream))["线条集合"];

            Bitmap screen = Paint(read, 1, GraphicsUnit.Display);
            Assert.True(Painted(screen, 50, paintedY));
            Assert.False(Painted(screen, 50, blankY));
            // 打印：毫米单位，纸面分辨率为屏幕的两倍，位置随之加倍
            Bitmap printed = Paint(read, 2, GraphicsUnit.Millimeter);
            Assert.True(Painted(printed, 100, paintedY * 2));
            Assert.False(Painted(printed, 100, blankY * 2));
        }

        private static void Mouse(DrawArea drawArea, string handler, int x, int y)
        {
            // The handlers are protected, so they are found with NonPublic | Instance and given
            // the point as MouseEventArgs.
            typeof(DrawArea).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(drawArea, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// (x,y) 或其上下一像素有颜色（抗锯齿与取整可差一像素）
        /// </summary>
        private static bool Painted(Bitmap bmp, int x, int y)
        {
            // A new Bitmap starts fully transparent, so any alpha above 0 means something was
            // drawn. For paintedY 10 at times 2, rows 19 to 21 are read.
            return bmp.GetPixel(x, y - 1).A > 0 || bmp.GetPixel(x, y).A > 0 || bmp.GetPixel(x, y + 1).A > 0;
        }

        private static Bitmap Paint(GraphicsList list, int times, GraphicsUnit unit)
        {
            // At times 2 the bitmap is 400 by 200 and its DPI is doubled, so a millimetre covers
            // twice as many pixels; a point seen at (50,10) on screen should land at (100,20).
            Bitmap bmp = new Bitmap(200 * times, 100 * times);
            // The screen's Graphics supplies the DPI the doubled resolution is based on.
            using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
            {
                bmp.SetResolution(screen.DpiX * times, screen.DpiY * times);
            }
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.PageUnit = unit;
                list.Draw(g);
            }
            return bmp;
        }
    }
}

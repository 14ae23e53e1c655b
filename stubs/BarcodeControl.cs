// Stand-in, on this Linux build, for the outside barcode library Cobainsoft.Windows.Forms
// (BarcodeControl, BarcodeType, BarcodeTextPosition): only the members the program calls; the bars
// are encoded by the NuGet package ZXing.Net.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace Cobainsoft.Windows.Forms
{
    /// <summary>
    /// 一维码类型
    /// </summary>
    public enum BarcodeType
    {
        Code128a,
        Code128b,
        Code128c,
        Code39,
        Code93,
        Codabar,
        EAN13,
        EAN8,
        UPCA,
        UPCE,
        Interleaved25,
        MSI,
        Plessey
    }

    /// <summary>
    /// 一维码文字的位置
    /// </summary>
    public enum BarcodeTextPosition
    {
        TopLeft,
        TopCenter,
        TopRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    /// <summary>
    /// 一维码控件：按数据生成条码图片
    /// </summary>
    public class BarcodeControl : Control
    {
        /// <summary>
        /// 一维码信息
        /// </summary>
        public string Data = "";
        /// <summary>
        /// 附加信息，显示在一维码信息之后
        /// </summary>
        public string AddOnData = "";
        /// <summary>
        /// 标题，显示在条码上方
        /// </summary>
        public string CopyRight = "";
        /// <summary>
        /// 是否把文字拉伸到条码的宽度
        /// </summary>
        public bool StretchText;
        /// <summary>
        /// Code39 的文字是否显示起止符*
        /// </summary>
        public bool ShowCode39StartStop;
        /// <summary>
        /// 文字的位置
        /// </summary>
        public BarcodeTextPosition TextPosition = BarcodeTextPosition.BottomCenter;
        /// <summary>
        /// 一维码类型
        /// </summary>
        public BarcodeType BarcodeType = BarcodeType.Code128a;

        /// <summary>
        /// 生成条码图片并保存到文件
        /// </summary>
        /// <param name="imageFormat">图片格式</param>
        /// <param name="barWidth">最窄条的宽度（像素）</param>
        /// <param name="barHeight">条的高度（像素）</param>
        /// <param name="showText">是否显示文字</param>
        /// <param name="showBorder">是否画边框</param>
        /// <param name="textFont">文字的字体，为null时用控件的字体</param>
        /// <param name="fileName">保存的文件名</param>
        public void SaveImage(ImageFormat imageFormat, int barWidth, int barHeight, bool showText, bool showBorder, Font textFont, string fileName)
        {
            // 由ZXing编码，得到每个模块一个像素、一行高的条码
            BitMatrix matrix = new MultiFormatWriter().encode(Data, GetFormat(), 0, 1);
            Font font = textFont ?? Font;
            string text = Data;
            if (BarcodeType == BarcodeType.Code39 && ShowCode39StartStop)
            {
                text = "*" + text + "*";
            }
            if (AddOnData != "")
            {
                text += " " + AddOnData;
            }
            bool textOnTop = TextPosition == BarcodeTextPosition.TopLeft || TextPosition == BarcodeTextPosition.TopCenter || TextPosition == BarcodeTextPosition.TopRight;
            int titleHeight = CopyRight != "" ? font.Height : 0;
            int textHeight = showText ? font.Height : 0;
            int width = matrix.Width * barWidth;
            int barTop = titleHeight + (textOnTop ? textHeight : 0);
            int textTop = textOnTop ? titleHeight : barTop + barHeight;

            using (Bitmap bmp = new Bitmap(width, titleHeight + textHeight + barHeight))
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                g.Clear(BackColor);
                for (int x = 0; x < matrix.Width; x++)
                {
                    if (matrix[x, 0])
                    {
                        g.FillRectangle(brush, x * barWidth, barTop, barWidth, barHeight);
                    }
                }
                StringFormat center = new StringFormat();
                center.Alignment = StringAlignment.Center;
                if (titleHeight > 0)
                {
                    g.DrawString(CopyRight, font, brush, new RectangleF(0, 0, width, titleHeight), center);
                }
                if (showText)
                {
                    if (StretchText)
                    {
                        // 横向缩放，使文字正好占满条码宽度
                        SizeF size = g.MeasureString(text, font);
                        GraphicsState state = g.Save();
                        g.TranslateTransform(0, textTop);
                        g.ScaleTransform(width / size.Width, 1);
                        g.DrawString(text, font, brush, 0, 0);
                        g.Restore(state);
                    }
                    else
                    {
                        StringFormat sf = new StringFormat();
                        switch (TextPosition)
                        {
                            case BarcodeTextPosition.TopLeft:
                            case BarcodeTextPosition.BottomLeft:
                                sf.Alignment = StringAlignment.Near;
                                break;
                            case BarcodeTextPosition.TopRight:
                            case BarcodeTextPosition.BottomRight:
                                sf.Alignment = StringAlignment.Far;
                                break;
                            default:
                                sf.Alignment = StringAlignment.Center;
                                break;
                        }
                        g.DrawString(text, font, brush, new RectangleF(0, textTop, width, textHeight), sf);
                    }
                }
                if (showBorder)
                {
                    using (Pen pen = new Pen(ForeColor))
                    {
                        g.DrawRectangle(pen, 0, 0, bmp.Width - 1, bmp.Height - 1);
                    }
                }
                bmp.Save(fileName, imageFormat);
            }
        }

        /// <summary>
        /// 一维码类型对应的ZXing格式（Code128的A、B、C字符集由ZXing按数据自动选择）
        /// </summary>
        private BarcodeFormat GetFormat()
        {
            switch (BarcodeType)
            {
                case BarcodeType.Code39:
                    return BarcodeFormat.CODE_39;
                case BarcodeType.Code93:
                    return BarcodeFormat.CODE_93;
                case BarcodeType.Codabar:
                    return BarcodeFormat.CODABAR;
                case BarcodeType.EAN13:
                    return BarcodeFormat.EAN_13;
                case BarcodeType.EAN8:
                    return BarcodeFormat.EAN_8;
                case BarcodeType.UPCA:
                    return BarcodeFormat.UPC_A;
                case BarcodeType.UPCE:
                    return BarcodeFormat.UPC_E;
                case BarcodeType.Interleaved25:
                    return BarcodeFormat.ITF;
                case BarcodeType.MSI:
                    return BarcodeFormat.MSI;
                case BarcodeType.Plessey:
                    return BarcodeFormat.PLESSEY;
                default:
                    return BarcodeFormat.CODE_128;
            }
        }
    }
}

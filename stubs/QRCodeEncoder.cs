// Stand-in, on this Linux build, for the outside QR code library ThoughtWorks.QRCode
// (QRCodeEncoder): only the members the program calls; the code is encoded by the NuGet package
// ZXing.Net.
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.QrCode.Internal;

namespace ThoughtWorks.QRCode.Codec
{
    /// <summary>
    /// 二维码生成器
    /// </summary>
    public class QRCodeEncoder
    {
        /// <summary>
        /// 编码字符集
        /// </summary>
        public enum ENCODE_MODE
        {
            ALPHA_NUMERIC,
            NUMERIC,
            BYTE
        }
        /// <summary>
        /// 纠错级别
        /// </summary>
        public enum ERROR_CORRECTION
        {
            L,
            M,
            Q,
            H
        }

        /// <summary>
        /// 每个模块的像素数
        /// </summary>
        public int QRCodeScale = 4;
        /// <summary>
        /// 编码字符集（ZXing按内容自动选用数字、字母数字或字节模式）
        /// </summary>
        public ENCODE_MODE QRCodeEncodeMode = ENCODE_MODE.BYTE;
        /// <summary>
        /// 纠错级别
        /// </summary>
        public ERROR_CORRECTION QRCodeErrorCorrect = ERROR_CORRECTION.M;
        /// <summary>
        /// 背景色
        /// </summary>
        public Color QRCodeBackgroundColor = Color.White;
        /// <summary>
        /// 前景色
        /// </summary>
        public Color QRCodeForegroundColor = Color.Black;

        /// <summary>
        /// 把内容编码为二维码图片
        /// </summary>
        /// <param name="content">二维码内容</param>
        /// <returns>二维码图片</returns>
        public Bitmap Encode(string content)
        {
            // QRCodeEncodeMode is never read here, so setting it changes nothing, unlike the
            // ThoughtWorks.QRCode encoder, which encodes the content in the mode chosen.
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
            switch (QRCodeErrorCorrect)
            {
                case ERROR_CORRECTION.L:
                    hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.L;
                    break;
                case ERROR_CORRECTION.Q:
                    hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.Q;
                    break;
                case ERROR_CORRECTION.H:
                    hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.H;
                    break;
                default:
                    hints[EncodeHintType.ERROR_CORRECTION] = ErrorCorrectionLevel.M;
                    break;
            }
            // 每个模块一个像素的矩阵（含四周空白），再按QRCodeScale放大绘制
            BitMatrix matrix = new MultiFormatWriter().encode(content, BarcodeFormat.QR_CODE, 0, 0, hints);
            Bitmap bmp = new Bitmap(matrix.Width * QRCodeScale, matrix.Height * QRCodeScale);
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush brush = new SolidBrush(QRCodeForegroundColor))
            {
                g.Clear(QRCodeBackgroundColor);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y])
                        {
                            g.FillRectangle(brush, x * QRCodeScale, y * QRCodeScale, QRCodeScale, QRCodeScale);
                        }
                    }
                }
            }
            return bmp;
        }
    }
}

namespace ALNORA
{
    /// <summary>
    /// 屏幕每英寸的像素数，用于像素和毫米的换算，由主窗体启动时设定
    /// </summary>
    class MConvertP
    {
        /// <summary>
        /// 水平方向每英寸像素数
        /// </summary>
        public static int px;
        /// <summary>
        /// 垂直方向每英寸像素数
        /// </summary>
        public static int py;
    }
}

namespace ALNORA.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串、图标和图片
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ALNORA.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 程序图标
        /// </summary>
        internal static System.Drawing.Icon slogo => (System.Drawing.Icon)ResourceManager.GetObject("slogo");

        /// <summary>
        /// 复选框选中时的图片
        /// </summary>
        internal static System.Drawing.Bitmap Check => (System.Drawing.Bitmap)ResourceManager.GetObject("Check");

        /// <summary>
        /// 文本框下拉按钮的图片
        /// </summary>
        internal static System.Drawing.Bitmap openInfo => (System.Drawing.Bitmap)ResourceManager.GetObject("openInfo");
    }
}

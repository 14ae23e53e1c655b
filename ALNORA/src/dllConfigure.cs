using System.Windows.Forms;

namespace ALNORA
{
    /// <summary>
    /// 程序启动时的窗体应用程序设置
    /// </summary>
    static class dllConfigure
    {
        /// <summary>
        /// 启用视觉样式；须在显示登录窗体之前调用
        /// </summary>
        public static void WindowsFormsApplicationBaseSetting()
        {
            Application.EnableVisualStyles();
        }
    }
}

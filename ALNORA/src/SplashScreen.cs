using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALNORA
{
    /// <summary>
    /// 启动画面：程序启动时显示，片刻后自己关闭
    /// </summary>
    public class SplashScreen : Form
    {
        private Timer timer = new Timer();

        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(360, 160);
            Controls.Add(new Label
            {
                Text = "票据打印管理系统\n正在启动……",
                Font = new Font(Font.FontFamily, 14F),
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill
            });
            timer.Interval = 1500;
            timer.Tick += delegate { timer.Stop(); Close(); };
        }

        /// <summary>
        /// 显示启动画面，不等它关闭
        /// </summary>
        public static void ShowSplashScreen()
        {
            SplashScreen splash = new SplashScreen();
            splash.Show();
            splash.Refresh();
            splash.timer.Start();
        }
    }
}

/*
 * Shows the splash screen and applies settings, then opens the main window only when the login
 * dialog returns OK; any other result ends Main without starting it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ALNORA
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            SplashScreen.ShowSplashScreen(); 
            dllConfigure.WindowsFormsApplicationBaseSetting();

            Login pLogin = new Login();

            if (pLogin.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new BrivavioProject());
            }
            

            
        }


    }
}

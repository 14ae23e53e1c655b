using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ALNORA
{
    /// <summary>
    /// 主窗体：模板和票据管理都作为文档停靠在其中
    /// </summary>
    public class BrivavioProject : Form
    {
        /// <summary>
        /// 登录用户的 Id
        /// </summary>
        public static int userIdForMain;
        /// <summary>
        /// 登录用户的权限（ERights 各位相或）
        /// </summary>
        public static long userRight;
        /// <summary>
        /// 所有模板共用的控件属性窗体
        /// </summary>
        public static FrmProperty fp;

        public DockPanel dockPanel;
        private MenuStrip menuStrip;
        private ToolStripMenuItem tsmiSetting;
        private ToolStripMenuItem tsmiAddCategory;
        private ToolStripMenuItem tsmiAddCurrency;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiAbout;

        public BrivavioProject()
        {
            InitializeComponent();
        }

        private void tsmiAddCategory_Click(object sender, EventArgs e)
        {
            new AddCategory().ShowDialog();
        }

        private void tsmiAddCurrency_Click(object sender, EventArgs e)
        {
            new AddCurrency().ShowDialog();
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            new AboutSoft().ShowDialog();
        }

        private void InitializeComponent()
        {
            dockPanel = new DockPanel();
            menuStrip = new MenuStrip();
            tsmiSetting = new ToolStripMenuItem();
            tsmiAddCategory = new ToolStripMenuItem();
            tsmiAddCurrency = new ToolStripMenuItem();
            tsmiHelp = new ToolStripMenuItem();
            tsmiAbout = new ToolStripMenuItem();
            menuStrip.SuspendLayout();
            SuspendLayout();
            menuStrip.Items.AddRange(new ToolStripItem[] { tsmiSetting, tsmiHelp });
            tsmiSetting.DropDownItems.AddRange(new ToolStripItem[] { tsmiAddCategory, tsmiAddCurrency });
            tsmiSetting.Text = "系统设置(&S)";
            tsmiAddCategory.Name = "tsmiAddCategory";
            tsmiAddCategory.Text = "类别管理";
            tsmiAddCategory.Click += new EventHandler(tsmiAddCategory_Click);
            tsmiAddCurrency.Name = "tsmiAddCurrency";
            tsmiAddCurrency.Text = "添加币别";
            tsmiAddCurrency.Click += new EventHandler(tsmiAddCurrency_Click);
            tsmiHelp.Text = "帮助(&H)";
            tsmiHelp.DropDownItems.AddRange(new ToolStripItem[] { tsmiAbout });
            tsmiAbout.Name = "tsmiAbout";
            tsmiAbout.Text = "关于";
            tsmiAbout.Click += new EventHandler(tsmiAbout_Click);
            dockPanel.Name = "dockPanel";
            ClientSize = new Size(1024, 700);
            Controls.Add(dockPanel);
            Controls.Add(menuStrip);
            IsMdiContainer = true;
            MainMenuStrip = menuStrip;
            Name = "BrivavioProject";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "票据打印管理系统";
            WindowState = FormWindowState.Maximized;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

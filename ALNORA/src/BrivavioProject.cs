using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ALNORATools;
using ALNORA.ControlPropery;
using ALNORA.Controls;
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
        /// <summary>
        /// 打印属性窗体和面板属性窗体
        /// </summary>
        public FrmPrintProperty fpp;
        public FrmPanelProperty fpPanel;
        /// <summary>
        /// 最近打开的模板和它的打印文档，供调用者打印
        /// </summary>
        public FrmContent fcActive;
        public PrintDocument printDocument;

        public DockPanel dockPanel;
        private MenuStrip menuStrip;
        private ToolStripMenuItem tsmiSetting;
        private ToolStripMenuItem tsmiAddCategory;
        private ToolStripMenuItem tsmiAddCurrency;
        private ToolStripMenuItem tsmiModel;
        private ToolStripMenuItem tsmiOpenModel;
        private ToolStripMenuItem tsmiNewModel;
        private ToolStripMenuItem tsmiSaveAs;
        private ToolStripMenuItem tsmiPurseManage;
        private ToolStripMenuItem tsmiHelp;
        private ToolStripMenuItem tsmiAbout;

        public BrivavioProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 建立三个属性窗体，停靠在右侧，平时隐藏；取得屏幕每英寸像素数
        /// </summary>
        public void BrivavioProject_Load(object sender, EventArgs e)
        {
            fp = FrmProperty.getInstance();
            fpp = new FrmPrintProperty();
            fpPanel = new FrmPanelProperty();
            foreach (FrmModel frm in new FrmModel[] { fp, fpp, fpPanel })
            {
                frm.Show(dockPanel, DockState.DockRight);
                frm.Hide();
            }
            using (Graphics g = CreateGraphics())
            {
                MConvertP.px = (int)g.DpiX;
                MConvertP.py = (int)g.DpiY;
            }
        }

        /// <summary>
        /// 打开模板：fileName 的最后一段是模板名称，noteId 是要填写的票据
        /// </summary>
        public void SelectShowFrm(string fileName, int noteId)
        {
            BrivavioRecordData brd = new BrivavioRecordData();
            brd.Id = noteId;
            FrmContent fc = brd.ReadBill(fileName.Substring(fileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1), fp, fpp, fpPanel);
            fc.Show(dockPanel, DockState.Document);
            fc.ControlVisible();
            fc.frmControlVisibleForRight();
            fcActive = fc;
            printDocument = fc.printDocument;
        }

        private void tsmiOpenModel_Click(object sender, EventArgs e)
        {
            ComboBox cmbModel = new ComboBox();
            cmbModel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbModel.DataSource = new SqlHelper().executeNonQuery("select ModelName from ModelIndex");
            cmbModel.DisplayMember = "ModelName";
            if (AskDialog("打开模板", "模板名称：", cmbModel) && cmbModel.Text != "")
            {
                SelectShowFrm(cmbModel.Text, 0);
            }
        }

        /// <summary>
        /// 新建模板：模板名称和票据图片，打开后进入编辑状态
        /// </summary>
        private void tsmiNewModel_Click(object sender, EventArgs e)
        {
            TextBox tbName = new TextBox();
            TextBox tbImage = new TextBox();
            Button btnImage = new Button();
            btnImage.Text = "选择票据图片…";
            btnImage.Click += delegate
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "图片文件|*.jpg;*.jpeg;*.bmp;*.png;*.gif";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    tbImage.Text = ofd.FileName;
                }
            };
            if (!AskDialog("新建模板", "模板名称：", tbName, btnImage, tbImage))
            {
                return;
            }
            if (tbName.Text.Trim() == "" || !System.IO.File.Exists(tbImage.Text))
            {
                MessageBox.Show("请填写模板名称并选择票据图片！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FrmContent fc = new FrmContent();
            fc.Name = "UserMadeModel";
            fc.Text = tbName.Text.Trim();
            fc.noteIdAsFrmcontent = 0;
            fc.frmProperty = fp;
            fc.frmPrintProperty = fpp;
            fc.frmPanelProperty = fpPanel;
            // 属性窗体中的下拉列表和公式编辑器列出这个模板的控件
            TextBoxFileNameConverter.fc = fc;
            CalendarFileNameConverter.fc = fc;
            CheckBoxFileNameConverter.fc = fc;
            MoneyFileNameConverter.fc = fc;
            FormCaculate.fc = fc;
            MyPanel panel = new MyPanel(fpPanel.propertyGrid1);
            panel.Name = "Panel";
            panel.BackgroundImage = new Bitmap(tbImage.Text);
            panel.Size = panel.BackgroundImage.Size;
            fc.Controls.Add(panel);
            RulerControl rulerControl = new RulerControl(panel.Width, panel.Height);
            rulerControl.Name = "Ruler";
            rulerControl.Location = panel.Location;
            rulerControl.Visible = false;
            fc.Controls.Add(rulerControl);
            panel.BringToFront();
            fc.Show(dockPanel, DockState.Document);
            fc.ControlVisible();
            panel.Location = new Point(Math.Max(10, (fc.Width - panel.Width) / 2), Math.Max(fc.toolStripVisible.Height + 10, (fc.Height - panel.Height) / 2));
            rulerControl.Location = panel.Location;
            fc.frmControlVisibleForRight();
            fcActive = fc;
            printDocument = fc.printDocument;
            fc.toolStripVisible.Items["tsbEdit"].PerformClick();
        }

        /// <summary>
        /// 另存为：当前模板以新名称保存
        /// </summary>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            FrmContent fc = ActiveMdiChild as FrmContent;
            TextBox tbName = new TextBox();
            if (fc == null || !AskDialog("另存为", "新模板名称：", tbName) || tbName.Text.Trim() == "")
            {
                return;
            }
            fc.isSaveAs = true;
            fc.saveAsName = tbName.Text.Trim();
            fc.tsbSave_Click(sender, e);
            fc.isSaveAs = false;
        }

        /// <summary>
        /// 一个标题、一行提示和若干输入控件的确定/取消对话框
        /// </summary>
        private bool AskDialog(string title, string caption, params Control[] inputs)
        {
            Form frm = new Form();
            frm.Text = title;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.Location = new Point(15, 18);
            lbl.AutoSize = true;
            frm.Controls.Add(lbl);
            int top = 15;
            foreach (Control input in inputs)
            {
                input.Location = new Point(100, top);
                input.Width = 220;
                frm.Controls.Add(input);
                top += 30;
            }
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(160, top + 5);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(245, top + 5);
            frm.Controls.Add(btnOK);
            frm.Controls.Add(btnCancel);
            frm.AcceptButton = btnOK;
            frm.CancelButton = btnCancel;
            frm.ClientSize = new Size(340, top + 45);
            return frm.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// 票据管理：票夹和票据作为文档打开，打开后加载所有票夹
        /// </summary>
        private void tsmiPurseManage_Click(object sender, EventArgs e)
        {
            PurseManage pm = new PurseManage();
            pm.Show(dockPanel, DockState.Document);
            pm.ControlVisible();
            pm.ThreadProcedure();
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
            tsmiModel = new ToolStripMenuItem();
            tsmiOpenModel = new ToolStripMenuItem();
            tsmiNewModel = new ToolStripMenuItem();
            tsmiSaveAs = new ToolStripMenuItem();
            tsmiPurseManage = new ToolStripMenuItem();
            tsmiHelp = new ToolStripMenuItem();
            tsmiAbout = new ToolStripMenuItem();
            menuStrip.SuspendLayout();
            SuspendLayout();
            menuStrip.Items.AddRange(new ToolStripItem[] { tsmiModel, tsmiPurseManage, tsmiSetting, tsmiHelp });
            tsmiModel.DropDownItems.AddRange(new ToolStripItem[] { tsmiOpenModel, tsmiNewModel, tsmiSaveAs });
            tsmiModel.Text = "模板(&M)";
            tsmiOpenModel.Name = "tsmiOpenModel";
            tsmiOpenModel.Text = "打开模板";
            tsmiOpenModel.Click += new EventHandler(tsmiOpenModel_Click);
            tsmiNewModel.Name = "tsmiNewModel";
            tsmiNewModel.Text = "新建模板";
            tsmiNewModel.Click += new EventHandler(tsmiNewModel_Click);
            tsmiSaveAs.Name = "tsmiSaveAs";
            tsmiSaveAs.Text = "另存为";
            tsmiSaveAs.Click += new EventHandler(tsmiSaveAs_Click);
            tsmiPurseManage.Name = "tsmiPurseManage";
            tsmiPurseManage.Text = "票据管理(&N)";
            tsmiPurseManage.Click += new EventHandler(tsmiPurseManage_Click);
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
            Load += new EventHandler(BrivavioProject_Load);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

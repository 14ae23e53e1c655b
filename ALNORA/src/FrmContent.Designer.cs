namespace ALNORA
{
    partial class FrmContent
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContent));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.toolStripVisible = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbTestPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbZoom = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi实际大小 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSeven = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbConfirm = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbYKP = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbNewNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsEditTools = new System.Windows.Forms.ToolStrip();
            this.tsbTextBox = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCombox = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDateTimePicker = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMoney = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCheckBox = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBarcode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbQRCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLabel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.HandSelect = new System.Windows.Forms.ToolStripButton();
            this.Line = new System.Windows.Forms.ToolStripButton();
            this.Rectangle = new System.Windows.Forms.ToolStripButton();
            this.Ellipse = new System.Windows.Forms.ToolStripButton();
            this.Pencil = new System.Windows.Forms.ToolStripButton();
            this.cmsDeleteControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripVisible.SuspendLayout();
            this.tsEditTools.SuspendLayout();
            this.cmsDeleteControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 23);
            this.progressBar.Step = 11;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 0;
            this.progressBar.Visible = false;
            // 
            // toolStripVisible
            // 
            this.toolStripVisible.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbTestPrint,
            this.tsbPrint,
            this.tsbPreview,
            this.tsbZoom,
            this.tsbEdit,
            this.tsbConfirm,
            this.tsbCancel,
            this.tsbYKP,
            this.toolStripSeparator10,
            this.tsbClose,
            this.tsbNewNote,
            this.toolStripButton1});
            this.toolStripVisible.Location = new System.Drawing.Point(0, 0);
            this.toolStripVisible.Name = "toolStripVisible";
            this.toolStripVisible.Size = new System.Drawing.Size(1057, 72);
            this.toolStripVisible.TabIndex = 1;
            this.toolStripVisible.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(52, 69);
            this.tsbSave.Text = "保存";
            this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSave.Visible = false;
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbTestPrint
            // 
            this.tsbTestPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbTestPrint.Image")));
            this.tsbTestPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbTestPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTestPrint.Name = "tsbTestPrint";
            this.tsbTestPrint.Size = new System.Drawing.Size(60, 69);
            this.tsbTestPrint.Text = "测试打印";
            this.tsbTestPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbTestPrint.Click += new System.EventHandler(this.tsbTestPrint_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(52, 69);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbPreview.Image")));
            this.tsbPreview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(60, 69);
            this.tsbPreview.Text = "打印预览";
            this.tsbPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // tsbZoom
            // 
            this.tsbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi实际大小,
            this.tsmiNine,
            this.tsmiEight,
            this.tsmiSeven,
            this.tsmiSix,
            this.tsmiFive});
            this.tsbZoom.Image = ((System.Drawing.Image)(resources.GetObject("tsbZoom.Image")));
            this.tsbZoom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoom.Name = "tsbZoom";
            this.tsbZoom.Size = new System.Drawing.Size(72, 69);
            this.tsbZoom.Text = "票据缩放";
            this.tsbZoom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmi实际大小
            // 
            this.tsmi实际大小.Name = "tsmi实际大小";
            this.tsmi实际大小.Size = new System.Drawing.Size(124, 22);
            this.tsmi实际大小.Text = "实际大小";
            this.tsmi实际大小.Click += new System.EventHandler(this.tsmi实际大小_Click);
            // 
            // tsmiNine
            // 
            this.tsmiNine.Name = "tsmiNine";
            this.tsmiNine.Size = new System.Drawing.Size(124, 22);
            this.tsmiNine.Text = "90%";
            this.tsmiNine.Click += new System.EventHandler(this.tsmiNine_Click);
            // 
            // tsmiEight
            // 
            this.tsmiEight.Name = "tsmiEight";
            this.tsmiEight.Size = new System.Drawing.Size(124, 22);
            this.tsmiEight.Text = "80%";
            this.tsmiEight.Click += new System.EventHandler(this.tsmiEight_Click);
            // 
            // tsmiSeven
            // 
            this.tsmiSeven.Name = "tsmiSeven";
            this.tsmiSeven.Size = new System.Drawing.Size(124, 22);
            this.tsmiSeven.Text = "70%";
            this.tsmiSeven.Click += new System.EventHandler(this.tsmiSeven_Click);
            // 
            // tsmiSix
            // 
            this.tsmiSix.Name = "tsmiSix";
            this.tsmiSix.Size = new System.Drawing.Size(124, 22);
            this.tsmiSix.Text = "60%";
            this.tsmiSix.Click += new System.EventHandler(this.tsmiSix_Click);
            // 
            // tsmiFive
            // 
            this.tsmiFive.Name = "tsmiFive";
            this.tsmiFive.Size = new System.Drawing.Size(124, 22);
            this.tsmiFive.Text = "50%";
            this.tsmiFive.Click += new System.EventHandler(this.tsmiFive_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbEdit.Image")));
            this.tsbEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(60, 69);
            this.tsbEdit.Text = "编辑模板";
            this.tsbEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbConfirm
            // 
            this.tsbConfirm.Image = ((System.Drawing.Image)(resources.GetObject("tsbConfirm.Image")));
            this.tsbConfirm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbConfirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfirm.Name = "tsbConfirm";
            this.tsbConfirm.Size = new System.Drawing.Size(60, 69);
            this.tsbConfirm.Text = "保存模板";
            this.tsbConfirm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbConfirm.Click += new System.EventHandler(this.tsbConfirm_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new System.Drawing.Size(60, 69);
            this.tsbCancel.Text = "取消编辑";
            this.tsbCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // tsbYKP
            // 
            this.tsbYKP.Enabled = false;
            this.tsbYKP.Image = ((System.Drawing.Image)(resources.GetObject("tsbYKP.Image")));
            this.tsbYKP.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbYKP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbYKP.Name = "tsbYKP";
            this.tsbYKP.Size = new System.Drawing.Size(52, 69);
            this.tsbYKP.Text = "预开票";
            this.tsbYKP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbYKP.Click += new System.EventHandler(this.tsbYKP_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 72);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(52, 69);
            this.tsbClose.Text = "关闭";
            this.tsbClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbNewNote
            // 
            this.tsbNewNote.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewNote.Image")));
            this.tsbNewNote.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbNewNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewNote.Name = "tsbNewNote";
            this.tsbNewNote.Size = new System.Drawing.Size(52, 69);
            this.tsbNewNote.Text = "新票";
            this.tsbNewNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbNewNote.Click += new System.EventHandler(this.tsbNewNote_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(224, 69);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripButton1.MouseEnter += new System.EventHandler(this.toolStripButton1_MouseEnter);
            this.toolStripButton1.MouseLeave += new System.EventHandler(this.toolStripButton1_MouseLeave);
            // 
            // tsEditTools
            // 
            this.tsEditTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsEditTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextBox,
            this.toolStripSeparator1,
            this.tsbCombox,
            this.toolStripSeparator2,
            this.tsbDateTimePicker,
            this.toolStripSeparator3,
            this.tsbMoney,
            this.toolStripSeparator4,
            this.tsbCheckBox,
            this.toolStripSeparator5,
            this.tsbPic,
            this.toolStripSeparator6,
            this.tsbBarcode,
            this.toolStripSeparator7,
            this.tsbQRCode,
            this.toolStripSeparator8,
            this.tsbLabel,
            this.toolStripSeparator9,
            this.HandSelect,
            this.Line,
            this.Rectangle,
            this.Ellipse,
            this.Pencil});
            this.tsEditTools.Location = new System.Drawing.Point(0, 72);
            this.tsEditTools.Name = "tsEditTools";
            this.tsEditTools.Size = new System.Drawing.Size(77, 447);
            this.tsEditTools.TabIndex = 2;
            this.tsEditTools.Text = "toolStrip1";
            this.tsEditTools.Visible = false;
            // 
            // tsbTextBox
            // 
            this.tsbTextBox.Image = ((System.Drawing.Image)(resources.GetObject("tsbTextBox.Image")));
            this.tsbTextBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextBox.Name = "tsbTextBox";
            this.tsbTextBox.Size = new System.Drawing.Size(74, 21);
            this.tsbTextBox.Text = "文本框";
            this.tsbTextBox.Click += new System.EventHandler(this.tsbTextBox_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbCombox
            // 
            this.tsbCombox.Image = ((System.Drawing.Image)(resources.GetObject("tsbCombox.Image")));
            this.tsbCombox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCombox.Name = "tsbCombox";
            this.tsbCombox.Size = new System.Drawing.Size(74, 21);
            this.tsbCombox.Text = "便捷框";
            this.tsbCombox.Click += new System.EventHandler(this.tsbCombox_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbDateTimePicker
            // 
            this.tsbDateTimePicker.Image = ((System.Drawing.Image)(resources.GetObject("tsbDateTimePicker.Image")));
            this.tsbDateTimePicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDateTimePicker.Name = "tsbDateTimePicker";
            this.tsbDateTimePicker.Size = new System.Drawing.Size(74, 21);
            this.tsbDateTimePicker.Text = "日期框";
            this.tsbDateTimePicker.Click += new System.EventHandler(this.tsbDateTimePicker_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbMoney
            // 
            this.tsbMoney.Image = ((System.Drawing.Image)(resources.GetObject("tsbMoney.Image")));
            this.tsbMoney.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoney.Name = "tsbMoney";
            this.tsbMoney.Size = new System.Drawing.Size(74, 21);
            this.tsbMoney.Text = "金额框";
            this.tsbMoney.Click += new System.EventHandler(this.tsbMoney_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbCheckBox
            // 
            this.tsbCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckBox.Image")));
            this.tsbCheckBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCheckBox.Name = "tsbCheckBox";
            this.tsbCheckBox.Size = new System.Drawing.Size(74, 21);
            this.tsbCheckBox.Text = "检查框";
            this.tsbCheckBox.Click += new System.EventHandler(this.tsbCheckBox_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbPic
            // 
            this.tsbPic.Image = ((System.Drawing.Image)(resources.GetObject("tsbPic.Image")));
            this.tsbPic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPic.Name = "tsbPic";
            this.tsbPic.Size = new System.Drawing.Size(74, 21);
            this.tsbPic.Text = "图片框";
            this.tsbPic.Click += new System.EventHandler(this.tsbPic_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbBarcode
            // 
            this.tsbBarcode.Image = ((System.Drawing.Image)(resources.GetObject("tsbBarcode.Image")));
            this.tsbBarcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBarcode.Name = "tsbBarcode";
            this.tsbBarcode.Size = new System.Drawing.Size(74, 21);
            this.tsbBarcode.Text = "一维条码";
            this.tsbBarcode.Click += new System.EventHandler(this.tsbBarcode_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbQRCode
            // 
            this.tsbQRCode.Image = ((System.Drawing.Image)(resources.GetObject("tsbQRCode.Image")));
            this.tsbQRCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQRCode.Name = "tsbQRCode";
            this.tsbQRCode.Size = new System.Drawing.Size(74, 21);
            this.tsbQRCode.Text = "二维条码";
            this.tsbQRCode.Click += new System.EventHandler(this.tsbQRCode_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(74, 6);
            // 
            // tsbLabel
            // 
            this.tsbLabel.Image = ((System.Drawing.Image)(resources.GetObject("tsbLabel.Image")));
            this.tsbLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLabel.Name = "tsbLabel";
            this.tsbLabel.Size = new System.Drawing.Size(74, 21);
            this.tsbLabel.Text = "标签";
            this.tsbLabel.Click += new System.EventHandler(this.tsbLabel_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(74, 6);
            // 
            // HandSelect
            // 
            this.HandSelect.Image = ((System.Drawing.Image)(resources.GetObject("HandSelect.Image")));
            this.HandSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HandSelect.Name = "HandSelect";
            this.HandSelect.Size = new System.Drawing.Size(74, 21);
            this.HandSelect.Text = "打开画板";
            this.HandSelect.Click += new System.EventHandler(this.HandSelect_Click);
            // 
            // Line
            // 
            this.Line.Image = ((System.Drawing.Image)(resources.GetObject("Line.Image")));
            this.Line.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Line.Name = "Line";
            this.Line.Size = new System.Drawing.Size(74, 21);
            this.Line.Text = "直线";
            this.Line.Visible = false;
            this.Line.Click += new System.EventHandler(this.Line_Click);
            // 
            // Rectangle
            // 
            this.Rectangle.Image = ((System.Drawing.Image)(resources.GetObject("Rectangle.Image")));
            this.Rectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Rectangle.Name = "Rectangle";
            this.Rectangle.Size = new System.Drawing.Size(74, 21);
            this.Rectangle.Text = "矩形";
            this.Rectangle.Visible = false;
            this.Rectangle.Click += new System.EventHandler(this.Rectangle_Click);
            // 
            // Ellipse
            // 
            this.Ellipse.Image = ((System.Drawing.Image)(resources.GetObject("Ellipse.Image")));
            this.Ellipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Ellipse.Name = "Ellipse";
            this.Ellipse.Size = new System.Drawing.Size(74, 21);
            this.Ellipse.Text = "椭圆";
            this.Ellipse.Visible = false;
            this.Ellipse.Click += new System.EventHandler(this.Ellipse_Click);
            // 
            // Pencil
            // 
            this.Pencil.Image = ((System.Drawing.Image)(resources.GetObject("Pencil.Image")));
            this.Pencil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Pencil.Name = "Pencil";
            this.Pencil.Size = new System.Drawing.Size(74, 21);
            this.Pencil.Text = "线条";
            this.Pencil.Visible = false;
            this.Pencil.Click += new System.EventHandler(this.Pencil_Click);
            // 
            // cmsDeleteControl
            // 
            this.cmsDeleteControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem});
            this.cmsDeleteControl.Name = "cmsDeleteControl";
            this.cmsDeleteControl.Size = new System.Drawing.Size(153, 48);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // FrmContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1057, 519);
            this.Controls.Add(this.tsEditTools);
            this.Controls.Add(this.toolStripVisible);
            this.Controls.Add(this.progressBar);
            this.Name = "FrmContent";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmContent_FormClosing);
            this.Load += new System.EventHandler(this.FrmContent_Load);
            this.toolStripVisible.ResumeLayout(false);
            this.toolStripVisible.PerformLayout();
            this.tsEditTools.ResumeLayout(false);
            this.tsEditTools.PerformLayout();
            this.cmsDeleteControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ToolStripSplitButton tsbZoom;
        private System.Windows.Forms.ToolStripMenuItem tsmiNine;
        private System.Windows.Forms.ToolStripMenuItem tsmiEight;
        private System.Windows.Forms.ToolStripMenuItem tsmiSeven;
        private System.Windows.Forms.ToolStripMenuItem tsmiSix;
        private System.Windows.Forms.ToolStripMenuItem tsmiFive;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbConfirm;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        public System.Windows.Forms.ToolStripMenuItem tsmi实际大小;
        public System.Windows.Forms.ToolStripButton tsbYKP;
        public System.Windows.Forms.ToolStrip toolStripVisible;
        public System.Windows.Forms.ToolStripButton tsbSave;
        public System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.ToolStripButton tsbClose;
        public System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStrip tsEditTools;
        private System.Windows.Forms.ToolStripButton tsbTextBox;
        private System.Windows.Forms.ToolStripButton tsbCombox;
        private System.Windows.Forms.ToolStripButton tsbDateTimePicker;
        private System.Windows.Forms.ToolStripButton tsbMoney;
        private System.Windows.Forms.ToolStripButton tsbCheckBox;
        private System.Windows.Forms.ToolStripButton tsbPic;
        private System.Windows.Forms.ToolStripButton HandSelect;
        private System.Windows.Forms.ToolStripButton Line;
        private System.Windows.Forms.ToolStripButton Rectangle;
        private System.Windows.Forms.ToolStripButton Ellipse;
        private System.Windows.Forms.ToolStripButton Pencil;
        private System.Windows.Forms.ToolStripButton tsbBarcode;
        private System.Windows.Forms.ToolStripButton tsbQRCode;
        private System.Windows.Forms.ToolStripButton tsbLabel;
        private System.Windows.Forms.ContextMenuStrip cmsDeleteControl;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbTestPrint;
        private System.Windows.Forms.ToolStripButton tsbNewNote;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}

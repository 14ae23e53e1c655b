namespace ALNORA
{
    partial class PurseManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurseManage));
            this.tlvPurse = new System.Windows.Forms.TreeListView();
            this.purseName = new System.Windows.Forms.ColumnHeader();
            this.noteType = new System.Windows.Forms.ColumnHeader();
            this.detailInfo = new System.Windows.Forms.ColumnHeader();
            this.isSystemPurse = new System.Windows.Forms.ColumnHeader();
            this.createDate = new System.Windows.Forms.ColumnHeader();
            this.purseDesc = new System.Windows.Forms.ColumnHeader();
            this.cmsCategoryManage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加票夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑票夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除票夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重命名票夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddNote = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUseNote = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWriteOffNote = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVerifyNote = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteNote = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddPurse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUpdatePurse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDeletePurse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCategoryManage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(192, 246);
            // 
            // tlvPurse
            // 
            this.tlvPurse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.purseName,
            this.noteType,
            this.detailInfo,
            this.isSystemPurse,
            this.createDate,
            this.purseDesc});
            treeListViewItemCollectionComparer1.Column = 0;
            treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.tlvPurse.Comparer = treeListViewItemCollectionComparer1;
            this.tlvPurse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvPurse.Location = new System.Drawing.Point(0, 0);
            this.tlvPurse.Name = "tlvPurse";
            this.tlvPurse.Size = new System.Drawing.Size(823, 388);
            this.tlvPurse.TabIndex = 0;
            this.tlvPurse.UseCompatibleStateImageBehavior = false;
            this.tlvPurse.AfterLabelEdit += new System.Windows.Forms.TreeListViewLabelEditEventHandler(this.tlvPurse_AfterLabelEdit);
            // 
            // purseName
            // 
            this.purseName.Text = "票夹名称";
            this.purseName.Width = 118;
            // 
            // noteType
            // 
            this.noteType.Text = "所属票据类型";
            this.noteType.Width = 154;
            // 
            // detailInfo
            // 
            this.detailInfo.Text = "详细信息";
            // 
            // isSystemPurse
            // 
            this.isSystemPurse.Text = "是否是系统票夹";
            this.isSystemPurse.Width = 163;
            // 
            // createDate
            // 
            this.createDate.Text = "创建日期";
            // 
            // purseDesc
            // 
            this.purseDesc.Text = "票夹描述";
            this.purseDesc.Width = 74;
            // 
            // cmsCategoryManage
            // 
            this.cmsCategoryManage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加票夹ToolStripMenuItem,
            this.编辑票夹ToolStripMenuItem,
            this.删除票夹ToolStripMenuItem,
            this.重命名票夹ToolStripMenuItem,
            this.tsmiAddNote,
            this.tsmiUseNote,
            this.tsmiWriteOffNote,
            this.tsmiVerifyNote,
            this.tsmiDeleteNote});
            this.cmsCategoryManage.Name = "cmsCategoryManage";
            this.cmsCategoryManage.Size = new System.Drawing.Size(153, 224);
            this.cmsCategoryManage.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCategoryManage_Opening);
            // 
            // 添加票夹ToolStripMenuItem
            // 
            this.添加票夹ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("添加票夹ToolStripMenuItem.Image")));
            this.添加票夹ToolStripMenuItem.Name = "添加票夹ToolStripMenuItem";
            this.添加票夹ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.添加票夹ToolStripMenuItem.Text = "添加票夹";
            this.添加票夹ToolStripMenuItem.Click += new System.EventHandler(this.添加票夹ToolStripMenuItem_Click);
            // 
            // 编辑票夹ToolStripMenuItem
            // 
            this.编辑票夹ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("编辑票夹ToolStripMenuItem.Image")));
            this.编辑票夹ToolStripMenuItem.Name = "编辑票夹ToolStripMenuItem";
            this.编辑票夹ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.编辑票夹ToolStripMenuItem.Text = "编辑票夹";
            this.编辑票夹ToolStripMenuItem.Click += new System.EventHandler(this.编辑票夹ToolStripMenuItem_Click);
            // 
            // 删除票夹ToolStripMenuItem
            // 
            this.删除票夹ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("删除票夹ToolStripMenuItem.Image")));
            this.删除票夹ToolStripMenuItem.Name = "删除票夹ToolStripMenuItem";
            this.删除票夹ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.删除票夹ToolStripMenuItem.Text = "删除票夹";
            this.删除票夹ToolStripMenuItem.Click += new System.EventHandler(this.删除票夹ToolStripMenuItem_Click);
            // 
            // 重命名票夹ToolStripMenuItem
            // 
            this.重命名票夹ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("重命名票夹ToolStripMenuItem.Image")));
            this.重命名票夹ToolStripMenuItem.Name = "重命名票夹ToolStripMenuItem";
            this.重命名票夹ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.重命名票夹ToolStripMenuItem.Text = "重命名票夹";
            this.重命名票夹ToolStripMenuItem.Click += new System.EventHandler(this.重命名票夹ToolStripMenuItem_Click);
            // 
            // tsmiAddNote
            // 
            this.tsmiAddNote.Name = "tsmiAddNote";
            this.tsmiAddNote.Size = new System.Drawing.Size(152, 22);
            this.tsmiAddNote.Text = "添加票据";
            this.tsmiAddNote.Click += new System.EventHandler(this.tsmiAddNote_Click);
            // 
            // tsmiUseNote
            // 
            this.tsmiUseNote.Name = "tsmiUseNote";
            this.tsmiUseNote.Size = new System.Drawing.Size(152, 22);
            this.tsmiUseNote.Text = "领用票据";
            this.tsmiUseNote.Click += new System.EventHandler(this.tsmiUseNote_Click);
            // 
            // tsmiWriteOffNote
            // 
            this.tsmiWriteOffNote.Name = "tsmiWriteOffNote";
            this.tsmiWriteOffNote.Size = new System.Drawing.Size(152, 22);
            this.tsmiWriteOffNote.Text = "报销票据";
            // 
            // tsmiVerifyNote
            // 
            this.tsmiVerifyNote.Name = "tsmiVerifyNote";
            this.tsmiVerifyNote.Size = new System.Drawing.Size(152, 22);
            this.tsmiVerifyNote.Text = "核销票据";
            this.tsmiVerifyNote.Click += new System.EventHandler(this.tsmiVerifyNote_Click);
            // 
            // tsmiDeleteNote
            // 
            this.tsmiDeleteNote.Name = "tsmiDeleteNote";
            this.tsmiDeleteNote.Size = new System.Drawing.Size(152, 22);
            this.tsmiDeleteNote.Text = "删除票据";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tlvPurse);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(823, 388);
            this.panel1.TabIndex = 3;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPurse,
            this.toolStripSeparator1,
            this.tsbUpdatePurse,
            this.toolStripSeparator2,
            this.tsbDeletePurse,
            this.toolStripSeparator3,
            this.toolStripButton4,
            this.toolStripSeparator4,
            this.toolStripButton5,
            this.toolStripSeparator5,
            this.toolStripButton8,
            this.toolStripSeparator6,
            this.toolStripButton7,
            this.toolStripSeparator8,
            this.toolStripButton6,
            this.toolStripSeparator7});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(823, 72);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddPurse
            // 
            this.tsbAddPurse.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddPurse.Image")));
            this.tsbAddPurse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAddPurse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPurse.Name = "tsbAddPurse";
            this.tsbAddPurse.Size = new System.Drawing.Size(60, 69);
            this.tsbAddPurse.Text = "添加票夹";
            this.tsbAddPurse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAddPurse.Click += new System.EventHandler(this.tsbAddPurse_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 72);
            // 
            // tsbUpdatePurse
            // 
            this.tsbUpdatePurse.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpdatePurse.Image")));
            this.tsbUpdatePurse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbUpdatePurse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdatePurse.Name = "tsbUpdatePurse";
            this.tsbUpdatePurse.Size = new System.Drawing.Size(60, 69);
            this.tsbUpdatePurse.Text = "更新票夹";
            this.tsbUpdatePurse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbUpdatePurse.Click += new System.EventHandler(this.tsbUpdatePurse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 72);
            // 
            // tsbDeletePurse
            // 
            this.tsbDeletePurse.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeletePurse.Image")));
            this.tsbDeletePurse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDeletePurse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeletePurse.Name = "tsbDeletePurse";
            this.tsbDeletePurse.Size = new System.Drawing.Size(60, 69);
            this.tsbDeletePurse.Text = "删除票夹";
            this.tsbDeletePurse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDeletePurse.Click += new System.EventHandler(this.tsbDeletePurse_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(60, 69);
            this.toolStripButton4.Text = "添加票据";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(60, 69);
            this.toolStripButton5.Text = "领用票据";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.tsmiUseNote_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(60, 69);
            this.toolStripButton8.Text = "核销票据";
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new System.EventHandler(this.tsmiVerifyNote_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(60, 69);
            this.toolStripButton7.Text = "报销票据";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(60, 69);
            this.toolStripButton6.Text = "删除票据";
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 72);
            // 
            // PurseManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 460);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PurseManage";
            this.Text = "票据管理";
            this.Load += new System.EventHandler(this.PurseManage_Load);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.cmsCategoryManage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeListView tlvPurse;
        private System.Windows.Forms.ColumnHeader purseName;
        private System.Windows.Forms.ColumnHeader noteType;
        private System.Windows.Forms.ColumnHeader detailInfo;
        private System.Windows.Forms.ColumnHeader isSystemPurse;
        private System.Windows.Forms.ColumnHeader createDate;
        private System.Windows.Forms.ColumnHeader purseDesc;
        private System.Windows.Forms.ContextMenuStrip cmsCategoryManage;
        private System.Windows.Forms.ToolStripMenuItem 添加票夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑票夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除票夹ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重命名票夹ToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
        private SqlHelper sqlHelp = new SqlHelper();
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddPurse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbUpdatePurse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbDeletePurse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNote;
        private System.Windows.Forms.ToolStripMenuItem tsmiUseNote;
        private System.Windows.Forms.ToolStripMenuItem tsmiWriteOffNote;
        private System.Windows.Forms.ToolStripMenuItem tsmiVerifyNote;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteNote;

    }
}

/*
 * Shows bill folders and the bills in them as a tree, built from the NotePurse, NoteType and
 * NoteManageList tables through sqlHelp. BindAllPurse resets the list, the progress bar and the
 * extra images, then BindPurse walks the folders from parent 0 downward, putting each folder's
 * bills under it before its child folders. Folder items carry their id as a string Tag and bills
 * carry the raw id value, and every handler uses that difference to tell the two apart. The menu
 * and toolbar handlers open a dialog or docked form for the selection, and most of them rebuild
 * the whole tree afterwards. Deleting shares the deletePurseIds field with getAllDeletePurseIds,
 * which fills it recursively before anything is removed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ALNORA
{
    public partial class PurseManage : FrmContent
    {
        /// <summary>
        /// True until the first BindAllPurse finishes; only that first bind hides and then shows
        /// the toolbar.
        /// </summary>
        bool isFirst = true;                                                //是否第一次加载
        public PurseManage()
        {
            InitializeComponent();
        }

        private void PurseManage_Load(object sender, EventArgs e)
        {
            // Load opens the connection and sets up the list, but fills no items; the tree is
            // filled by BindAllPurse, which ThreadProcedure calls from the top level.
            sqlHelp.getConnection("票据管理");
            InitData();
            // Centres the bar over the list, shifted down by the toolbar height: with the designer
            // sizes (list 823 by 388, toolbar 72 high) a 200 by 20 bar lands at ((823-200)/2,
            // (388-20)/2+72) = (311, 256).
            progressBar.Location = new Point((tlvPurse.Width - progressBar.Width) / 2, (tlvPurse.Height - progressBar.Height) / 2+toolStrip1.Height);
        }
        public void ThreadProcedure()
        {
            BindAllPurse(0, null);
        }

        /// <summary>
        /// 选中的是票夹：票夹的 Tag 是字符串，票据的 Tag 是它自己的 ID
        /// </summary>
        private bool isPurseSelected
        {
            // False when nothing is selected, so callers can use it alone as the folder test.
            get { return tlvPurse.SelectedItems.Count > 0 && tlvPurse.SelectedItems[0].Tag is string; }
        }

        public void InitData()
        {
            tlvPurse.ContextMenuStrip = cmsCategoryManage;                      //添加弹出菜单
            tlvPurse.FullRowSelect = true;                                      //整行选中,有分级行，若要点击时选中为FALSE
            tlvPurse.MultiSelect = false;                                       //多选为FALSE
            tlvPurse.LabelEdit = false;
            //加载图片
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            // This icon becomes image 0, which every folder item uses; bill images are appended
            // after it and cleared on each rebind.
            imageList.Images.Add(Image.FromFile(System.Windows.Forms.Application.StartupPath + "/Resource/FolderSmall.png"));
            tlvPurse.SmallImageList = imageList;
        }
        /// <summary>
        /// 绑定所有票夹
        /// </summary>
        public void BindAllPurse(int parentId,TreeListViewItem parentTreeListViewItem)
        {
            /*****************初始化**********************/
            //进度条初始化
            progressBar.Visible = true;
            progressBar.BringToFront();
            //进度条和listview的初始化
            tlvPurse.Visible = false;
            //第一次加载时先隐藏toolstrip，可以解决第一次加载窗体卡的问题
            if (isFirst)
            {
                toolStrip1.Visible = false;
            }
            
            // Only the row count is used here, as the progress maximum: one step per folder row in
            // the whole table.
            DataTable dt = sqlHelp.executeNonQuery("select * from NotePurse");
            progressBar.Value = 0;                                              //第一次加载将进度条归0
            progressBar.Maximum = dt.Rows.Count;                                //加载多少条记录进度就是多少
            tlvPurse.Items.Clear();
            // The bill images of the last bind go with its items; index 0, the folder icon, stays.
            while (imageList.Images.Count > 1)
            {
                // Removing from index 1 while more than one image is left keeps the folder icon
                // and drops every bill image, so the indexes set in BindPurse start again at 1.
                imageList.Images.RemoveAt(1);
            }
            
            BindPurse(parentId, parentTreeListViewItem);

            tlvPurse.Visible = true;
            if (isFirst)
            {
                toolStrip1.Visible = true;
                isFirst = false;
            }
            progressBar.Visible = false;
        }
        /// <summary>
        /// 递归绑定票夹
        /// </summary>
        /// <param name="parentId">父文件夹ID</param>
        /// <param name="parentTreeListViewItem">父文件夹TREELISTVIEW类</param>
        public void BindPurse(int parentId,TreeListViewItem parentTreeListViewItem)
        {
            // Folders whose parentId equals the given id; an id with no children returns no rows
            // and the loop does nothing.
            DataTable dt = sqlHelp.executeNonQuery("select * from NotePurse where parentId=" + parentId);
            //遍历所有的票夹
            for(int i=0;i<dt.Rows.Count;i++)
            {
                //票夹信息进度条加1
                progressBar.Increment(1);

                TreeListViewItem item = new TreeListViewItem();
                item.Text = dt.Rows[i]["purseName"].ToString();
                item.Tag = dt.Rows[i]["purseId"].ToString();
                item.ImageIndex = 0;

                
                // Takes the first matching type row; a folder whose noteTypeId has no NoteType row
                // makes Rows[0] throw.
                DataTable dtNoteType = sqlHelp.executeNonQuery("select * from NoteType where ID=" + Convert.ToInt32(dt.Rows[i]["noteTypeId"]));
                item.SubItems.Add(dtNoteType.Rows[0]["noteTypeName"].ToString());

                item.SubItems.Add("详细信息");
                // Matches only the exact text "true"; any other stored text shows 否.
                if (dt.Rows[i]["isSystemPurse"].ToString() == "true")
                {
                    item.SubItems.Add("是");
                }
                else
                {
                    item.SubItems.Add("否");
                }
                
                // Sub-item order sets the columns: 1 type, 2 details, 3 system flag, 4 create
                // date, 5 description; the edit handler reads indexes 1 and 5.
                item.SubItems.Add(dt.Rows[i]["createDate"].ToString());
                item.SubItems.Add(dt.Rows[i]["purseDesc"].ToString());

                if (parentTreeListViewItem == null)
                {
                    tlvPurse.Items.Add(item);
                }
                else
                {
                    parentTreeListViewItem.Items.Add(item);
                }

                //钱包里面的其他票据，绑定票据
                string sqlNotes = "select * from NoteManageList,NotePurse,NoteType where NoteManageList.purseId=" + Convert.ToInt32(item.Tag) + " And NoteManageList.purseID=NotePurse.purseId And NotePurse.noteTypeId=NoteType.ID";
                DataTable dtNotes = sqlHelp.executeNonQuery(sqlNotes);

                if (dtNotes.Rows.Count > 0)
                {
                    for(int j=0;j<dtNotes.Rows.Count;j++)
                    {
                        TreeListViewItem noteItem = new TreeListViewItem();
                        noteItem.Text = dtNotes.Rows[j]["NoteNumber"].ToString();
                        // The raw column value, not a string, which is what keeps isPurseSelected
                        // false for bills.
                        noteItem.Tag = dtNotes.Rows[j]["NoteManageList.ID"];
                        noteItem.SubItems.Add(dtNotes.Rows[j]["noteTypeName"].ToString());
                        noteItem.SubItems.Add("详细信息");
                        // The stored image bytes are decoded into the list; the stream stays open
                        // because GDI+ needs it as long as the image is used.
                        byte[] img = (byte[])dtNotes.Rows[j]["noteImg"];
                        MemoryStream ms = new MemoryStream(img);
                        Image image = Image.FromStream(ms);
                        imageList.Images.Add(image);
                        // The image just appended is last, so with the folder icon at 0 the first
                        // bill gets 1, the next 2, and so on across all folders.
                        noteItem.ImageIndex = imageList.Images.Count - 1;
                        item.Items.Add(noteItem);
                    }
                }
                //获取子文件夹
                string sqlChildren = "select * from NotePurse where parentId=" + Convert.ToInt32(item.Tag);
                DataTable dtChildren = sqlHelp.executeNonQuery(sqlChildren);
                if (dtChildren.Rows.Count > 0)
                {
                    // Recursing here puts the child folders under this item after its bills.
                    BindPurse(Convert.ToInt32(item.Tag), item);
                }

            }
            
        }

        /// <summary>
        /// 添加票夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 添加票夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isPurseSelected)
            {
                // With no folder selected (nothing, or a bill) the new folder goes under parent 0,
                // the top level.
                AddPurse addPurse = new AddPurse("insert",0,0);
                addPurse.ShowDialog();
            }
            else
            {
                //在选中的票夹下添加文件夹
                AddPurse addPurse = new AddPurse("insert", Convert.ToInt32(tlvPurse.SelectedItems[0].Tag), 0);
                addPurse.ShowDialog();
            }
            // Rebuilds the whole tree after the dialog closes, whether or not anything was saved.
            BindAllPurse(0,null);
        }


        /// <summary>
        /// 编辑票夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 编辑票夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a folder is edited: a bill's tag is its own id, not a folder's.
            if (isPurseSelected)
            {
                string str = "select * from NotePurse where purseId=" + Convert.ToInt32(tlvPurse.SelectedItems[0].Tag);
                DataTable dt = sqlHelp.executeNonQuery(str);

                // The parent id comes from the database, while the name, type (sub-item 1) and
                // description (sub-item 5) are copied from the shown row into the dialog.
                AddPurse addPurse = new AddPurse("update", Convert.ToInt32(dt.Rows[0]["parentId"]), Convert.ToInt32(tlvPurse.SelectedItems[0].Tag));
                addPurse.tbPurseName.Text = tlvPurse.SelectedItems[0].Text;
                addPurse.cmbNoteType.Text = tlvPurse.SelectedItems[0].SubItems[1].Text;
                addPurse.rtbPurseDesc.Text = tlvPurse.SelectedItems[0].SubItems[5].Text;
                addPurse.ShowDialog();
                BindAllPurse(0,null);
            }
        }


        //右键菜单的时候执行的动作
        private void cmsCategoryManage_Opening(object sender, CancelEventArgs e)
        {
            // Only the edit, delete and rename entries depend on a selected folder; the other
            // entries stay visible. A selected bill hides them too.
            if (!isPurseSelected)
            {
                编辑票夹ToolStripMenuItem.Visible = false;
                删除票夹ToolStripMenuItem.Visible = false;
                重命名票夹ToolStripMenuItem.Visible = false;
                
            }
            else
            {
                编辑票夹ToolStripMenuItem.Visible = true;
                删除票夹ToolStripMenuItem.Visible = true;
                重命名票夹ToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Filled by the delete handler and getAllDeletePurseIds together; cleared at the start of
        /// each delete.
        /// </summary>
        ArrayList deletePurseIds = new ArrayList();     //所有待删除的票夹，由程序自动获取到
        /// <summary>
        /// 删除票夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 删除票夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A selected bill is no folder, and its id must not be taken for one.
            if (tlvPurse.SelectedItems.Count > 0 && !isPurseSelected)
            {
                // With nothing selected the check passes, the confirmation still shows, and
                // indexing the empty selection then throws inside the try, giving the failure
                // message.
                return;
            }
            if (MessageBox.Show("删除该票夹会把包含在其中的票夹以及票据全部删除，确定要删除吗？", "提示",MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                //将所有的子文件都添加进去
                deletePurseIds.Clear();
                deletePurseIds.Add(Convert.ToInt32(tlvPurse.SelectedItems[0].Tag));
                // The selected id is added first, then its descendants depth first: folder 5 with
                // children 7 (which holds 9) and 8 gives [5, 7, 9, 8].
                getAllDeletePurseIds(Convert.ToInt32(tlvPurse.SelectedItems[0].Tag));
                foreach (int purseId in deletePurseIds)
                {
                    //先将所有票据的状态设置为已删除
                    string sqlMarkDeleted = "update NoteManageList set [RemarkDelete]=-1 where purseID=" + purseId;
                    // Bills are only marked with RemarkDelete -1, while the folder row itself is
                    // deleted on the next statement.
                    sqlHelp.executeNonQuery(sqlMarkDeleted, "delete");
                    //然后彻底删除票夹，
                    string sqlDeletePurse = "delete from NotePurse where purseId=" + purseId;
                    sqlHelp.executeNonQuery(sqlDeletePurse, "delete");
                }
                MessageBox.Show("删除票夹成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                BindAllPurse(0, null);
            }
            catch (Exception)
            {
                MessageBox.Show("删除票夹失败！","提示",MessageBoxButtons.OK,MessageBoxIcon.Error); 
            }
        }


        /// <summary>
        /// 递归获取所有子票夹
        /// </summary>
        /// <param name="parentId"></param>
        public void getAllDeletePurseIds(int parentId)
        {
            string str = "select * from NotePurse where parentId=" + parentId;
            DataTable dt = sqlHelp.executeNonQuery(str);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each child is added before its own children are searched, so parents always
                    // come ahead of their descendants in the list.
                    deletePurseIds.Add(Convert.ToInt32(dt.Rows[i]["purseId"]));
                    getAllDeletePurseIds(Convert.ToInt32(dt.Rows[i]["purseId"]));
                }
            }
        }

        /// <summary>
        /// 重命名票夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 重命名票夹ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tlvPurse.SelectedItems.Count != 0)
            {
                //树形结构无法使用LabelEdit属性，但可以手动赋值
                tlvPurse.LabelEdit = true;
                // LabelEdit is turned on only for this edit; the after-edit handler turns it off
                // once the new name is saved.
                tlvPurse.SelectedItems[0].BeginEdit();
            }
        }

        private void tlvPurse_AfterLabelEdit(object sender, TreeListViewLabelEditEventArgs e)
        {
            PurseBLL purseBLL = new PurseBLL();
            // e.Label is the new text; the Tag of the selected folder is its id.
            int purseId = Convert.ToInt32(tlvPurse.SelectedItems[0].Tag);
            //判断改名称在同层次票夹中的名称是否存在
            if (purseBLL.isSameName(Convert.ToInt32(tlvPurse.SelectedItems[0].Tag), e.Label))
            {
                MessageBox.Show("同层次的票夹名称不允许重名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cancelling the event leaves the old text on the item and LabelEdit still on.
                e.Cancel = true;
                return;
            }
            try
            {
                purseBLL.updatePurseName(purseId, e.Label);
                tlvPurse.LabelEdit = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The name was not saved, so the tree keeps the old one.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 添加票夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddPurse_Click(object sender, EventArgs e)
        {
            // The toolbar buttons reuse the menu handlers, so they follow the same selection
            // checks.
            添加票夹ToolStripMenuItem_Click(sender, e);
        }

        private void tsbUpdatePurse_Click(object sender, EventArgs e)
        {
            编辑票夹ToolStripMenuItem_Click(sender, e);    
        }

        private void tsbDeletePurse_Click(object sender, EventArgs e)
        {
            删除票夹ToolStripMenuItem_Click(sender, e);
        }

        private void tsmiAddNote_Click(object sender, EventArgs e)
        {
            // Bills are added to a selected folder only.
            if (!isPurseSelected)
            {
                return;
            }
            // The folder id and the main window's user id go to the form, which is shown as a
            // docked document, not a modal dialog, so the tree is not rebuilt here.
            AddNote frm = new AddNote(Convert.ToInt32(tlvPurse.SelectedItems[0].Tag),BrivavioProject.userIdForMain);
            // The form is docked as a document, so the top-level control must be a BrivavioProject.
            frm.Show((this.TopLevelControl as BrivavioProject).dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
        }

        /// <summary>
        /// 领用票据：进账单的票夹用NoteUseITB，其他票夹用NoteUse
        /// </summary>
        private void tsmiUseNote_Click(object sender, EventArgs e)
        {
            if (!isPurseSelected)
            {
                return;
            }
            int purseId = Convert.ToInt32(tlvPurse.SelectedItems[0].Tag);
            // The type column (sub-item 1) picks the form; the cast gives both branches the common
            // FrmContent type.
            FrmContent frm = tlvPurse.SelectedItems[0].SubItems[1].Text == "进账单" ? (FrmContent)new NoteUseITB(purseId) : new NoteUse(purseId);
            frm.Show((this.TopLevelControl as BrivavioProject).dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
        }

        /// <summary>
        /// 核销票据：选中的是票据时核销它，否则从第一张已报销的票据开始
        /// </summary>
        private void tsmiVerifyNote_Click(object sender, EventArgs e)
        {
            // A selected bill passes its own id; a folder or no selection passes 0.
            new NoteVerify(tlvPurse.SelectedItems.Count > 0 && !isPurseSelected ? Convert.ToInt32(tlvPurse.SelectedItems[0].Tag) : 0).ShowDialog();
        }

        /// <summary>
        /// 添加票据：打开选中票夹的空白票据登记簿
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (!isPurseSelected)
            {
                return;
            }
            // Modal, so the tree is rebuilt only after the dialog closes.
            new NoteManage(Convert.ToInt32(tlvPurse.SelectedItems[0].Tag), BrivavioProject.userIdForMain).ShowDialog();
            BindAllPurse(0, null);
        }
    }
}

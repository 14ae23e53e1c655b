/*
 * Provides a dialog that creates or edits one row of the NotePurse table. The constructor stores
 * the operation, parent id and purse id, builds the controls, opens the connection and fills the
 * note-type list. When the purse has a parent, the list is locked to the parent's note type. On
 * Load the button caption follows the operation. On click the name is checked against siblings
 * under the same parentId, then an insert or update is run, and the form closes on success.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
namespace ALNORA
{
    public class AddPurse : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnAddPurse;
        public TextBox tbPurseName;
        public ComboBox cmbNoteType;
        public RichTextBox rtbPurseDesc;
        /// <summary>
        /// Only the exact value "insert" takes the insert path; any other value, including null, is
        /// handled as an update.
        /// </summary>
        private string AddUpdateOperation;
        /// <summary>
        /// A value of 0 marks a top-level purse. Any other value is the parent's purseId, which is
        /// used in the duplicate check and written as parentId.
        /// </summary>
        private int purseParentId;
        /// <summary>
        /// Read only by the update branch, both to exclude the purse's own row from the duplicate
        /// check and as the WHERE key.
        /// </summary>
        private int purseId;

        #region  使用外部资源
        private SqlHelper sqlHelper = new SqlHelper();
 
        #endregion
        public AddPurse(string operation, int parentId,int Id)
        {
            this.purseParentId = parentId;
            this.AddUpdateOperation = operation;
            this.purseId = Id;
            // InitializeComponent must run before initData, because BindNoteType writes to
            // cmbNoteType, which is created here.
            this.InitializeComponent();
            this.initData();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void initData()
        {
            //数据库连接
            this.sqlHelper.getConnection("票据管理");
            this.BindNoteType();
        }

        /// <summary>
        /// 将票据类型绑定在下拉框上
        /// </summary>
        public void  BindNoteType()
        {
            //绑定Combox 
            DataTable dt = this.sqlHelper.executeNonQuery("select * from NoteType");
            // The combo shows noteTypeName and yields the ID column as SelectedValue, and that ID
            // is what gets saved as noteTypeId.
            this.cmbNoteType.DataSource = dt;
            this.cmbNoteType.DisplayMember = "noteTypeName";
            this.cmbNoteType.ValueMember = "ID";
            // A child purse inherits its parent's note type, so the choice is fixed and disabled.
            // Top-level purses may pick any type.
            if (this.purseParentId != 0)
            {
                // 根据父ID查询父类中NoteType的类型
                DataTable dtParentPurse = this.sqlHelper.executeNonQuery("select * from NotePurse where purseId="+this.purseParentId);
                // Rows[0] requires that both the parent purse and its note type exist, otherwise
                // an empty result throws here.
                DataTable dtParentType = this.sqlHelper.executeNonQuery("select * from NoteType where ID=" + Convert.ToInt32(dtParentPurse.Rows[0]["noteTypeId"]));
                //在下拉框中显示父类的状态
                this.cmbNoteType.Text = dtParentType.Rows[0]["noteTypeName"].ToString();
                this.cmbNoteType.Enabled = false;
            }
            else
            {
                this.cmbNoteType.Enabled = true;
            }
        }

        //加载窗体
        private void AddPurse_Load(object sender,EventArgs e)
        {
            //根据操作来决定按键显示是添加票夹，还是更新票夹
            if (this.AddUpdateOperation == "insert")
            {
                this.btnAddPurse.Text = "添加";
            }
            else
            {
                this.btnAddPurse.Text = "更新";
            }
        }


        private void btnAddPurse_Click(object sender, EventArgs e)
        {
            string sql;
            // Trim makes a name of only spaces count as empty.
            if (this.tbPurseName.Text.Trim() == "")
            {
                MessageBox.Show("票夹名称不允许为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            #region 以下执行添加操作
            if (this.AddUpdateOperation == "insert")
            {
                //先到数据库中查询有没有重复的名称
                sql = "select * from NotePurse where purseName='" + this.tbPurseName.Text.Trim().Replace("'", "''")
                      + "' And parentId=" + this.purseParentId;
                // Any row means a sibling with the same trimmed name already exists. For example,
                // "Tax" under parent 5 blocks another "Tax" under 5 but not under 7.
                if (this.sqlHelper.executeNonQuery(sql).Rows.Count > 0)
                {
                    MessageBox.Show("同一层次上不允许有重名的票夹！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Quotes in user text are doubled so the text stays inside the SQL literal.
                // DateTime.Now is concatenated in the current culture's default format, and
                // isSystemPurse is always False for purses made here.
                sql = @"insert into NotePurse(purseName,parentId,createDate,isSystemPurse,purseDesc,noteTypeId) " +
                                            @"Values('" + this.tbPurseName.Text.Trim().Replace("'", "''") + "'," +
                                            this.purseParentId + ",'" + DateTime.Now + "'," +
                                            @"False,'" + this.rtbPurseDesc.Text.Trim().Replace("'", "''") + "'," + 
                                            this.cmbNoteType.SelectedValue + ")";
                try
                {
                    // If this throws, the failure message is shown and the form stays open with
                    // its input intact.
                    this.sqlHelper.executeNonQuery(sql, "insert");

                    MessageBox.Show("添加票夹成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                catch (Exception)
                {
                    MessageBox.Show("添加票夹失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion

            #region 以下执行的是更新操作
            else
            {
                // The purse's own id is excluded, so saving without renaming does not count as a
                // duplicate of itself.
                sql = "select * from NotePurse where purseName='" + this.tbPurseName.Text.Trim().Replace("'", "''")
                      + "'And purseId<>" + this.purseId + " And parentId=" + this.purseParentId;
                if (this.sqlHelper.executeNonQuery(sql).Rows.Count > 0)
                {
                    MessageBox.Show("不允许有重名的票夹！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // An update also overwrites createDate with the current time and resets
                // isSystemPurse to False.
                sql = @"update NotePurse set purseName='" + this.tbPurseName.Text.Trim().Replace("'", "''") + "'" +
                                           @",parentId=" + this.purseParentId + 
                                           @",createDate='" + DateTime.Now + "'" +
                                           @",isSystemPurse=False,purseDesc='" + this.rtbPurseDesc.Text.Trim().Replace("'", "''") + "'" +
                                           @",noteTypeId=" + this.cmbNoteType.SelectedValue + 
                                           @" where purseId=" + this.purseId;
                try
                {
                    this.sqlHelper.executeNonQuery(sql,"update");

                    MessageBox.Show("更新票夹成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                catch (Exception)
                {
                    MessageBox.Show("更新票夹失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 窗体生成器
        /// <summary>
        /// Besides layout, this wires the Click and Load handlers that drive the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbPurseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNoteType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rtbPurseDesc = new System.Windows.Forms.RichTextBox();
            this.btnAddPurse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "票夹名称：";
            // 
            // tbPurseName
            // 
            this.tbPurseName.Location = new System.Drawing.Point(123, 31);
            this.tbPurseName.Name = "tbPurseName";
            this.tbPurseName.Size = new System.Drawing.Size(220, 21);
            this.tbPurseName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "所属票据类型：";
            // 
            // cmbNoteType
            // 
            this.cmbNoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoteType.FormattingEnabled = true;
            this.cmbNoteType.Location = new System.Drawing.Point(123, 70);
            this.cmbNoteType.Name = "cmbNoteType";
            this.cmbNoteType.Size = new System.Drawing.Size(220, 20);
            this.cmbNoteType.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "票夹描述：";
            // 
            // rtbPurseDesc
            // 
            this.rtbPurseDesc.Location = new System.Drawing.Point(123, 115);
            this.rtbPurseDesc.Name = "rtbPurseDesc";
            this.rtbPurseDesc.Size = new System.Drawing.Size(220, 70);
            this.rtbPurseDesc.TabIndex = 5;
            this.rtbPurseDesc.Text = "";
            // 
            // btnAddPurse
            // 
            this.btnAddPurse.Location = new System.Drawing.Point(155, 206);
            this.btnAddPurse.Name = "btnAddPurse";
            this.btnAddPurse.Size = new System.Drawing.Size(75, 23);
            this.btnAddPurse.TabIndex = 7;
            this.btnAddPurse.Text = "添加";
            this.btnAddPurse.UseVisualStyleBackColor = true;
            this.btnAddPurse.Click += new System.EventHandler(this.btnAddPurse_Click);
            // 
            // AddPurse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 254);
            this.Controls.Add(this.btnAddPurse);
            this.Controls.Add(this.rtbPurseDesc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbNoteType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPurseName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AddPurse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加票夹";
            this.Load += new System.EventHandler(this.AddPurse_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}

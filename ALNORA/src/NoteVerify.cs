/*
 * Marks a reimbursed note as verified. The note list holds only NoteManageList rows with StateID
 * 3, and confirming sets StateID to 4 together with the verify date, verifier and remark. Load
 * opens the connection, binds the list, optionally preselects the note passed in and fills the
 * read-only amounts and write-off details through InitData. Changing the selection refills those
 * fields. After a successful confirm the list is rebound, so the verified note drops out of it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
namespace ALNORA
{
    public class NoteVerify : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private ComboBox cmbVerifyUser;
        private Label label3;
        private DateTimePicker dtpVerifyDate;
        private Label label2;
        private ComboBox cmbNoteNo;
        private Label label1;
        private System.Windows.Forms.TextBox tbRMB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbWriteOffUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbWriteOffRMB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.TextBox tbWriteOffRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbVerifyRemark;
        private System.Windows.Forms.Label label8;
        private SqlHelper sqlHelper = new SqlHelper();
        /// <summary>
        /// A value of 0 means no preselection. Any other value is matched against the list's ID
        /// values.
        /// </summary>
        private int noteId = 0;
        public NoteVerify(int Id)
        {
            this.noteId = Id;
            InitializeComponent();
        }

        private void NoteVerify_Load(object sender, EventArgs e)
        {
            // The connection must be open before BindData queries.
            this.sqlHelper.getConnection("票据管理");
            this.BindData();
            if (noteId != 0)
            {
                //设置选择的票据编号
                this.cmbNoteNo.SelectedValue = noteId;
            }
            
            // This call is needed when noteId is 0, because then no selection change fires the
            // handler that would call InitData.
            this.InitData();
        }

        /// <summary>
        /// 绑定下来框数据源
        /// </summary>
        public void BindData()
        {
            // The handler is detached while the source is swapped so InitData does not run
            // mid-rebind. Pairing -= with += keeps exactly one subscription across repeated calls.
            this.cmbNoteNo.SelectedValueChanged -= new System.EventHandler(this.cmbNoteNo_SelectedValueChanged);
            // DataSource must be cleared first, because Items cannot be modified while a data
            // source is bound.
            this.cmbNoteNo.DataSource = null;
            this.cmbNoteNo.Items.Clear();
            // 只能核销已经报销的票据
            string sql = @"select * from NoteManageList where StateID=3";
            DataTable dt = this.sqlHelper.executeNonQuery(sql);
            this.cmbNoteNo.DataSource = dt;
            this.cmbNoteNo.DisplayMember = "NoteNumber";
            this.cmbNoteNo.ValueMember = "ID";
            this.cmbNoteNo.SelectedValueChanged += new EventHandler(this.cmbNoteNo_SelectedValueChanged);
        }

        /// <summary>
        /// 初始化当前选定票据的财务数据
        /// </summary>
        public void InitData()
        {
            // With an empty list nothing is refreshed, and the fields keep what they last showed.
            if (this.cmbNoteNo.Items.Count != 0)
            {
                // The note type is found by joining the note to its purse and the purse to
                // NoteType. Rows[0] requires that join to match.
                string sqlNoteType = @"select noteTypeName from NoteType,NoteManageList,NotePurse where " +
                            @"NoteManageList.purseID=NotePurse.purseId And NotePurse.noteTypeId=NoteType.ID And " +
                            "NoteManageList.ID=" + Convert.ToInt32(this.cmbNoteNo.SelectedValue);
                this.groupBox1.Text = "核销--" + this.sqlHelper.executeNonQuery(sqlNoteType).Rows[0]["noteTypeName"].ToString();
                int noteId = Convert.ToInt32(this.cmbNoteNo.SelectedValue);
                string sqlNote = @"select * from NoteManageList where ID=" + noteId;
                DataTable dtNote = this.sqlHelper.executeNonQuery(sqlNote);
                this.tbRMB.ReadOnly = true;
                this.tbRMB.Text = dtNote.Rows[0]["Money"].ToString();
                this.tbWriteOffRMB.ReadOnly = true;
                this.tbWriteOffRMB.Text = dtNote.Rows[0]["WriteOffMoney"].ToString();
                this.tbWriteOffUser.ReadOnly = true;
                this.tbWriteOffUser.Text = dtNote.Rows[0]["WriteOffUser"].ToString();
                this.tbWriteOffRemark.ReadOnly = true;
                this.tbWriteOffRemark.Text = dtNote.Rows[0]["WriteOffRemark"].ToString();

                // The verifier list is rebound on every selection change, which resets any earlier
                // choice. The combo is not DropDownList, so a typed name is also accepted.
                string sql = @"select * from NoteUser";
                DataTable dt = this.sqlHelper.executeNonQuery(sql);
                this.cmbVerifyUser.DataSource = dt;
                this.cmbVerifyUser.DisplayMember = "userName";
                this.cmbVerifyUser.ValueMember = "Id";
            }
        }

        private void cmbNoteNo_SelectedValueChanged(object sender, EventArgs e)
        {
            this.InitData();
        }


        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // With no reimbursed notes left, clicking does nothing.
            if (this.cmbNoteNo.Items.Count > 0)
            {
                #region SQL语句
                // Setting StateID to 4 takes the note out of the StateID 3 filter used by
                // BindData.
                string sql = @"update NoteManageList set VerifyDate='{0}',VerifyUser='{1}',VerifyRemark='{2}',StateID=4 where ID={3}";

                #endregion

                 // The date is formatted by string.Format in the current culture. Quotes in the
                 // text are doubled, so a'b is stored as a''b.
                 sql = string.Format(sql, this.dtpVerifyDate.Value, this.cmbVerifyUser.Text.Replace("'", "''"), this.tbVerifyRemark.Text.Trim().Replace("'", "''"),Convert.ToInt32(this.cmbNoteNo.SelectedValue));
                try
                {
                    this.sqlHelper.executeNonQuery(sql, "update");
                    MessageBox.Show("核销票据成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tbVerifyRemark.Text = "";
                    // Rebinding drops the verified note, and InitData then shows whichever note is
                    // now selected.
                    this.BindData();
                    this.InitData();
                }
                catch (Exception)
                {
                    // On failure the list is not rebound, so the same note stays selected for
                    // another attempt.
                    MessageBox.Show("报销票据失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbVerifyRemark = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.tbWriteOffRemark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbWriteOffUser = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbWriteOffRMB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbRMB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbVerifyUser = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpVerifyDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNoteNo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbVerifyRemark);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnConfirm);
            this.groupBox1.Controls.Add(this.tbWriteOffRemark);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbWriteOffUser);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tbWriteOffRMB);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbRMB);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbVerifyUser);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpVerifyDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbNoteNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 275);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "核销--";
            // 
            // tbVerifyRemark
            // 
            this.tbVerifyRemark.Location = new System.Drawing.Point(101, 207);
            this.tbVerifyRemark.Name = "tbVerifyRemark";
            this.tbVerifyRemark.Size = new System.Drawing.Size(187, 21);
            this.tbVerifyRemark.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(28, 211);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "核销人意见：";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(174, 241);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(71, 241);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // tbWriteOffRemark
            // 
            this.tbWriteOffRemark.Location = new System.Drawing.Point(101, 127);
            this.tbWriteOffRemark.Name = "tbWriteOffRemark";
            this.tbWriteOffRemark.Size = new System.Drawing.Size(187, 21);
            this.tbWriteOffRemark.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "报销人意见：";
            // 
            // tbWriteOffUser
            // 
            this.tbWriteOffUser.Location = new System.Drawing.Point(101, 100);
            this.tbWriteOffUser.Name = "tbWriteOffUser";
            this.tbWriteOffUser.Size = new System.Drawing.Size(187, 21);
            this.tbWriteOffUser.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(52, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "报销人：";
            // 
            // tbWriteOffRMB
            // 
            this.tbWriteOffRMB.Location = new System.Drawing.Point(101, 73);
            this.tbWriteOffRMB.Name = "tbWriteOffRMB";
            this.tbWriteOffRMB.Size = new System.Drawing.Size(187, 21);
            this.tbWriteOffRMB.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "报销金额：";
            // 
            // tbRMB
            // 
            this.tbRMB.Location = new System.Drawing.Point(101, 46);
            this.tbRMB.Name = "tbRMB";
            this.tbRMB.Size = new System.Drawing.Size(187, 21);
            this.tbRMB.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "开票金额：";
            // 
            // cmbVerifyUser
            // 
            this.cmbVerifyUser.FormattingEnabled = true;
            this.cmbVerifyUser.Location = new System.Drawing.Point(101, 181);
            this.cmbVerifyUser.Name = "cmbVerifyUser";
            this.cmbVerifyUser.Size = new System.Drawing.Size(187, 20);
            this.cmbVerifyUser.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "核销人：";
            // 
            // dtpVerifyDate
            // 
            this.dtpVerifyDate.Location = new System.Drawing.Point(101, 154);
            this.dtpVerifyDate.Name = "dtpVerifyDate";
            this.dtpVerifyDate.Size = new System.Drawing.Size(187, 21);
            this.dtpVerifyDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "核销日期：";
            // 
            // cmbNoteNo
            // 
            this.cmbNoteNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoteNo.FormattingEnabled = true;
            this.cmbNoteNo.Location = new System.Drawing.Point(101, 20);
            this.cmbNoteNo.Name = "cmbNoteNo";
            this.cmbNoteNo.Size = new System.Drawing.Size(187, 20);
            this.cmbNoteNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "票据编号：";
            // 
            // NoteVerify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 299);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NoteVerify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "票据核销";
            this.Load += new System.EventHandler(this.NoteVerify_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Registers a batch of blank notes into one purse. InitData loads the fixed currency list, the day
 * and count defaults, the print templates, the note type and the registrant, then folds away the
 * hidden password grid. Each note number is the startNumber text followed by a zero-padded counter
 * that starts at the value in endNumber. Ticking the password box builds these rows early, so a
 * password can be typed per row in the grid; otherwise the confirm button builds them. dtNote is
 * the one table shared by the generator, the grid and the insert loop. Confirm refuses the whole
 * batch if any number already exists, then inserts one row per note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ALNORA
{
    public class AddNote : FrmContent
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNoteType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbMoney;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvNote;
        private System.Windows.Forms.TextBox tbPeople;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudZhangShu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox endNumber;
        private System.Windows.Forms.TextBox startNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpPurchaseDate;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.ComboBox cmbPrintModel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbxNotePassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn 支票号码;
        private System.Windows.Forms.DataGridViewTextBoxColumn notePassword;

        /// <summary>
        /// Purse whose note type is shown and whose id is written as purseID on every inserted row.
        /// </summary>
        private int notePurseId;
        /// <summary>
        /// Id of the NoteUser row whose username fills the read-only registrant box.
        /// </summary>
        private int userId;
        /// <summary>
        /// Rows of NoteNumber and NotePassword. They are rebuilt by the generator, shown in dgvNote
        /// and read by the insert loop.
        /// </summary>
        private DataTable dtNote;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. progressBar comes from the FrmContent base and is only
        /// repositioned here. Enter handling is hooked to the inputs and to the button, and
        /// endNumber also gets a digit filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxNotePassword = new System.Windows.Forms.CheckBox();
            this.cmbPrintModel = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.dgvNote = new System.Windows.Forms.DataGridView();
            this.支票号码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notePassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPeople = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nudZhangShu = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.endNumber = new System.Windows.Forms.TextBox();
            this.startNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudDate = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpPurchaseDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNoteType = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMoney = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZhangShu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDate)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(89, 65);
            this.progressBar.Size = new System.Drawing.Size(236, 23);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxNotePassword);
            this.groupBox1.Controls.Add(this.cmbPrintModel);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btnConfirm);
            this.groupBox1.Controls.Add(this.dgvNote);
            this.groupBox1.Controls.Add(this.tbPeople);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.nudZhangShu);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.endNumber);
            this.groupBox1.Controls.Add(this.startNumber);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.nudDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtpPurchaseDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbNoteType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbMoney);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 486);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "增加空白票据";
            // 
            // cbxNotePassword
            // 
            this.cbxNotePassword.AutoSize = true;
            this.cbxNotePassword.Location = new System.Drawing.Point(152, 210);
            this.cbxNotePassword.Name = "cbxNotePassword";
            this.cbxNotePassword.Size = new System.Drawing.Size(96, 16);
            this.cbxNotePassword.TabIndex = 18;
            this.cbxNotePassword.Text = "预置支付密码";
            this.cbxNotePassword.UseVisualStyleBackColor = true;
            this.cbxNotePassword.CheckedChanged += new System.EventHandler(this.cbxNotePassword_CheckedChanged);
            // 
            // cmbPrintModel
            // 
            this.cmbPrintModel.FormattingEnabled = true;
            this.cmbPrintModel.Location = new System.Drawing.Point(103, 181);
            this.cmbPrintModel.Name = "cmbPrintModel";
            this.cmbPrintModel.Size = new System.Drawing.Size(237, 20);
            this.cmbPrintModel.TabIndex = 8;
            this.cmbPrintModel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(39, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "打印模板：";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(155, 457);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = "登记";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            this.btnConfirm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // dgvNote
            // 
            this.dgvNote.AllowUserToAddRows = false;
            this.dgvNote.AllowUserToDeleteRows = false;
            this.dgvNote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNote.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.支票号码,
            this.notePassword});
            this.dgvNote.Location = new System.Drawing.Point(6, 234);
            this.dgvNote.Name = "dgvNote";
            this.dgvNote.RowTemplate.Height = 23;
            this.dgvNote.Size = new System.Drawing.Size(379, 190);
            this.dgvNote.TabIndex = 15;
            // 
            // 支票号码
            // 
            this.支票号码.DataPropertyName = "NoteNumber";
            this.支票号码.HeaderText = "支票号码";
            this.支票号码.Name = "支票号码";
            this.支票号码.ReadOnly = true;
            this.支票号码.Width = 159;
            // 
            // notePassword
            // 
            this.notePassword.DataPropertyName = "notePassword";
            this.notePassword.HeaderText = "预置支付密码";
            this.notePassword.Name = "notePassword";
            this.notePassword.Width = 160;
            // 
            // tbPeople
            // 
            this.tbPeople.Location = new System.Drawing.Point(104, 430);
            this.tbPeople.Name = "tbPeople";
            this.tbPeople.Size = new System.Drawing.Size(236, 21);
            this.tbPeople.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(51, 433);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "登记人：";
            // 
            // nudZhangShu
            // 
            this.nudZhangShu.Location = new System.Drawing.Point(104, 154);
            this.nudZhangShu.Name = "nudZhangShu";
            this.nudZhangShu.Size = new System.Drawing.Size(236, 21);
            this.nudZhangShu.TabIndex = 7;
            this.nudZhangShu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZhangShu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(63, 159);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "张数：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(191, 133);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "----";
            // 
            // endNumber
            // 
            this.endNumber.Location = new System.Drawing.Point(226, 127);
            this.endNumber.Name = "endNumber";
            this.endNumber.Size = new System.Drawing.Size(114, 21);
            this.endNumber.TabIndex = 6;
            this.endNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            this.endNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.endNumber_KeyPress);
            // 
            // startNumber
            // 
            this.startNumber.Location = new System.Drawing.Point(103, 127);
            this.startNumber.Name = "startNumber";
            this.startNumber.Size = new System.Drawing.Size(82, 21);
            this.startNumber.TabIndex = 5;
            this.startNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 24);
            this.label5.TabIndex = 8;
            this.label5.Text = "支票起始号码\r\n(前缀和号码)：";
            // 
            // nudDate
            // 
            this.nudDate.Location = new System.Drawing.Point(104, 100);
            this.nudDate.Name = "nudDate";
            this.nudDate.Size = new System.Drawing.Size(236, 21);
            this.nudDate.TabIndex = 4;
            this.nudDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "有效日期：";
            // 
            // dtpPurchaseDate
            // 
            this.dtpPurchaseDate.Location = new System.Drawing.Point(104, 73);
            this.dtpPurchaseDate.Name = "dtpPurchaseDate";
            this.dtpPurchaseDate.Size = new System.Drawing.Size(236, 21);
            this.dtpPurchaseDate.TabIndex = 3;
            this.dtpPurchaseDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "购买日期：";
            // 
            // tbNoteType
            // 
            this.tbNoteType.Location = new System.Drawing.Point(104, 46);
            this.tbNoteType.Name = "tbNoteType";
            this.tbNoteType.Size = new System.Drawing.Size(236, 21);
            this.tbNoteType.TabIndex = 2;
            this.tbNoteType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "票据类型：";
            // 
            // cmbMoney
            // 
            this.cmbMoney.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoney.FormattingEnabled = true;
            this.cmbMoney.Location = new System.Drawing.Point(104, 20);
            this.cmbMoney.Name = "cmbMoney";
            this.cmbMoney.Size = new System.Drawing.Size(236, 20);
            this.cmbMoney.TabIndex = 1;
            this.cmbMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "币别：";
            // 
            // AddNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(415, 510);
            this.Controls.Add(this.groupBox1);
            this.Name = "AddNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加空白票据";
            this.Load += new System.EventHandler(this.AddNote_Load);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZhangShu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDate)).EndInit();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// The ids are stored before the controls exist. They are only read later, when Load runs
        /// InitData.
        /// </summary>
        public AddNote(int Id,int uId)
        {
            notePurseId = Id;
            userId = uId;
            InitializeComponent();
        }

        private SqlHelper sqlHelper = new SqlHelper();

        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' SQL literal, for example a'b
        /// becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void AddNote_Load(object sender, EventArgs e)
        {
            // InitData creates dtNote before BindNotes binds it to the grid.
            InitData();
            BindNotes();

            // Centers the group box using the form's outer Width and Height.
            groupBox1.Location = new Point((this.Width - groupBox1.Width) / 2, (this.Height - groupBox1.Height) / 2);
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            // The connection has to be opened before any query below.
            sqlHelper.getConnection("票据管理");

            this.cmbMoney.Items.Add("人民币(RMB)");
            this.cmbMoney.Items.Add("美元(USD)");
            this.cmbMoney.Items.Add("港元(HKD)");
            // The list is DropDownList, so Currency can only be one of these three strings.
            this.cmbMoney.SelectedIndex = 0;

            this.nudDate.Maximum = 1000;
            // Number of days inserted as PeriodDate, from 0 to 1000 with 365 as the default.
            this.nudDate.Value = 365;

            this.nudZhangShu.Maximum = 100;
            // How many notes to generate, from 0 to 100 with 25 as the default. At 0 no rows are
            // built and nothing is inserted.
            this.nudZhangShu.Value = 25;

            this.dtNote = this.getNoteDT();

            BindPrintModel();
            // The grid starts hidden, so the form is shrunk by its height and the registrant row
            // and button move up. cbxNotePassword_CheckedChanged reverses exactly this shift, and
            // dgvNote.Visible records which layout is current.
            this.dgvNote.Visible = false;

            this.groupBox1.Height = this.groupBox1.Height - this.dgvNote.Height;
            this.Height -= this.dgvNote.Height;
            this.label8.Location = new Point(label8.Location.X, label8.Location.Y - this.dgvNote.Height);
            this.tbPeople.Location = new Point(tbPeople.Location.X, tbPeople.Location.Y - this.dgvNote.Height);
            this.btnConfirm.Location = new Point(btnConfirm.Location.X, btnConfirm.Location.Y - this.dgvNote.Height);

            //初始化票据类型
            string sqlNotePurse = "select * from NotePurse where purseId=" + this.notePurseId;
            DataTable dtNotePurse = this.sqlHelper.executeNonQuery(sqlNotePurse);
            // The purse row gives noteTypeId, which then looks up the type name shown in the title
            // and the locked text box.
            int noteTypeId = Convert.ToInt32(dtNotePurse.Rows[0]["noteTypeId"]);
            string sqlNoteType = "select * from NoteType where ID=" + noteTypeId;
            DataTable dtNoteType = this.sqlHelper.executeNonQuery(sqlNoteType);
            this.tbNoteType.Text = dtNoteType.Rows[0]["noteTypeName"].ToString();
            this.groupBox1.Text = "添加空白" + tbNoteType.Text;
            this.tbNoteType.Enabled = false;


            //填充登记人
            string sqlName = "select * from NoteUser where Id="+this.userId;
            DataTable dt_Name = this.sqlHelper.executeNonQuery(sqlName);
            // The registrant name comes from the user id and cannot be edited. Its text is what
            // gets stored as RegistrantUser.
            this.tbPeople.Text = dt_Name.Rows[0]["username"].ToString();
            this.tbPeople.Enabled = false;
        }

        public void BindNotes()
        {
            this.dgvNote.DataSource = this.dtNote;
            
        }

        

        public DataTable getNoteDT()
        {
            DataTable dt = new DataTable();
            // The grid columns bind to these names through their DataPropertyName values.
            dt.Columns.Add("NoteNumber",typeof(string));
            dt.Columns.Add("NotePassword", typeof(string));

            return dt;
        }

        /// <summary>
        /// 加载打印模板
        /// </summary>
        public void BindPrintModel()
        {
            // Every saved template is offered by name.
            this.cmbPrintModel.DataSource = this.sqlHelper.executeNonQuery("select ModelName from ModelIndex");
            this.cmbPrintModel.DisplayMember = "ModelName";
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // When the grid is visible the rows were already built by the checkbox handler and may
            // hold typed passwords, so they are kept. When it is hidden they are built from the
            // range here.
            if (this.dgvNote.Visible == false)
            {
                this.BindNotes();
                if (!(this.startNumber.Text.Trim() == "" || this.endNumber.Text.Trim() == ""))
                {
                    dtNote.Rows.Clear();
                    for (int i = 0; i < nudZhangShu.Value; i++)
                    {
                        DataRow dr = dtNote.NewRow();

                        // Example: prefix AB, endNumber 0098, count 3 gives AB0098, AB0099 and
                        // AB0100. The padding restores the typed width and never shortens a number
                        // that has grown longer.
                        string newNumber = (Convert.ToInt32(this.endNumber.Text) +i).ToString();

                        while (newNumber.Length < endNumber.Text.Trim().Length)
                        {
                            newNumber = "0" + newNumber;
                        }

                        dr["NoteNumber"] = this.startNumber.Text + newNumber;

                        dtNote.Rows.Add(dr);
                    }
                    this.BindNotes();
                }
                else
                {
                    // Setting Checked here while the grid is hidden leaves the box unchanged,
                    // because it is already unchecked.
                    cbxNotePassword.Checked = false;
                    MessageBox.Show("请先填写支票起始号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;                
                }

            }

            

            #region "校验票据是否重复"
            string noteNumberError = "以下票据编号为";
            // Every row is checked against NoteManageList and all duplicates are listed together.
            // Nothing is inserted if the message text has grown.
            for (int i = 0; i < this.dtNote.Rows.Count; i++)
            {
                string sqlDuplicate = @"select * from NoteManageList where NoteNumber='" + EscapeSql(dtNote.Rows[i]["NoteNumber"].ToString()) + "'";
                DataTable dtDuplicate = this.sqlHelper.executeNonQuery(sqlDuplicate);
                if (dtDuplicate.Rows.Count > 0)
                {
                    noteNumberError = noteNumberError + "【" + dtNote.Rows[i]["NoteNumber"].ToString() + "】";
                }

            }

            if (noteNumberError != "以下票据编号为")
            {
                MessageBox.Show(noteNumberError + "已经在系统中存在，不允许登记！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
           
            #endregion


            for (int k = 0; k < this.dtNote.Rows.Count; k++)
            {
                // StateID is always 0. PeriodDate is the day count, and CreateDate is the picker
                // value in DateTime's default string form.
                string insert = @"insert into NoteManageList([purseID],[NoteModel],[StateID],[NoteNumber],[PeriodDate],[Currency],[CreateDate],[RegistrantUser],[PayPw]) Values({0},'{1}',{2},'{3}',{4},'{5}','{6}','{7}','{8}')";
                // A password cell that was never filled reads as an empty string through ToString.
                insert = string.Format(insert, this.notePurseId, EscapeSql(this.cmbPrintModel.Text), 0, EscapeSql(dtNote.Rows[k]["NoteNumber"].ToString()), nudDate.Value, EscapeSql(this.cmbMoney.Text), this.dtpPurchaseDate.Value, EscapeSql(this.tbPeople.Text), EscapeSql(dtNote.Rows[k]["NotePassword"].ToString()));

                try
                {
                    this.sqlHelper.executeNonQuery(insert, "insert");
                }
                catch (Exception)
                {
                    // The loop stops at the first failed insert. Rows inserted before it are not
                    // removed by this method.
                    MessageBox.Show("部分空白票据添加失败！");
                    return;
                }
            }

            MessageBox.Show("添加票据成功！");
        }

        private void endNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) can be typed, which keeps typed text parseable by
            // Convert.ToInt32 in the generators.
            if ((char.IsDigit(e.KeyChar) == false) && (e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 回车建换Tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Key_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control in TabIndex order, so the fields can be filled
            // by keyboard.
            if (e.KeyCode==Keys.Return)
	        {
                SendKeys.Send("{Tab}");
		 
	        }
        }

        private void cbxNotePassword_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxNotePassword.Checked == true)
            {

                // Uses the same number generation as btnConfirm_Click. The range inputs are then
                // locked so the grid rows cannot drift from them.
                if (!(this.startNumber.Text.Trim() == "" || this.endNumber.Text.Trim() == ""))
                {
                    dtNote.Rows.Clear();
                    for (int i = 0; i < nudZhangShu.Value; i++)
                    {
                        DataRow dr = dtNote.NewRow();

                        string newNumber = (Convert.ToInt32(this.endNumber.Text) + i).ToString();

                        while (newNumber.Length < endNumber.Text.Trim().Length)
                        {
                            newNumber = "0" + newNumber;
                        }

                        dr["NoteNumber"] = this.startNumber.Text + newNumber;

                        dtNote.Rows.Add(dr);
                    }
                    this.BindNotes();

                    // Checked is already true here, so this raises no further event.
                    this.cbxNotePassword.Checked = true;
                    this.startNumber.Enabled = false;
                    this.endNumber.Enabled = false;
                    nudZhangShu.Enabled = false;

                    // The Visible check stops the layout from being expanded twice.
                    if (this.dgvNote.Visible == false)
                    {
                        this.groupBox1.Height = this.groupBox1.Height + this.dgvNote.Height;
                        this.Height += this.dgvNote.Height;
                        this.label8.Location = new Point(label8.Location.X, label8.Location.Y + this.dgvNote.Height);
                        this.tbPeople.Location = new Point(tbPeople.Location.X, tbPeople.Location.Y + this.dgvNote.Height);
                        this.btnConfirm.Location = new Point(btnConfirm.Location.X, btnConfirm.Location.Y + this.dgvNote.Height);


                        this.dgvNote.Visible = true;
                    }
                }
                else
                {
                    // Unchecking re-enters this handler through the else branch, which does
                    // nothing because the grid is still hidden.
                    cbxNotePassword.Checked = false;
                    MessageBox.Show("请先填写支票起始号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }
                
           
            }
            else
            {

                // Unlocks the range fields and collapses the layout by the same grid height that
                // was added. dtNote keeps its rows until the next generation clears them.
                if (this.dgvNote.Visible == true)
                {
                        this.startNumber.Enabled = true;
                        this.endNumber.Enabled = true;
                        nudZhangShu.Enabled = true;



                        this.dgvNote.Visible = false;
                        this.groupBox1.Height = this.groupBox1.Height - this.dgvNote.Height;
                        this.Height -= this.dgvNote.Height;
                        this.label8.Location = new Point(label8.Location.X, label8.Location.Y - this.dgvNote.Height);
                        this.tbPeople.Location = new Point(tbPeople.Location.X, tbPeople.Location.Y - this.dgvNote.Height);
                        this.btnConfirm.Location = new Point(btnConfirm.Location.X, btnConfirm.Location.Y - this.dgvNote.Height);
                }			 
            }
        }





    }
}

/*
 * Lets a user draw one unused note (StateID 0) from the purse the form was opened with, fill in
 * payee, payer, amount or limit, purpose and user, and mark the note as drawn. InitData fills
 * every list and clears every field. Picking a note loads its pay password and template, and warns
 * if the note has expired. Confirm writes the fields back with StateID 2 through alreayUse. It can
 * then print or preview the chosen template, which InitNoteData fills from the saved row, and can
 * call InitData again for the next note. All queries share the one sqlHelper instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using ALNORA.Controls;

namespace ALNORA
{
    /// <summary>
    /// Built on FrmContent, the same base type InitNoteData receives for a template form, so the
    /// designer code below also positions the inherited progressBar.
    /// </summary>
    public class NoteUse : FrmContent
    {
        /// <summary>
        /// Single helper for every query on this form; InitData calls getConnection on it before
        /// its first query, and Load runs InitData first.
        /// </summary>
        SqlHelper sqlHelper = new SqlHelper();

        /// <summary>
        /// Purse whose unused notes are listed; set once by the constructor and read by both
        /// note-list queries.
        /// </summary>
        int purseId;

        /// <summary>
        /// Stays null unless designer components are added to it; Dispose checks for that.
        /// </summary>
        IContainer components;

        public NoteUse(int pId)
        {
            // Stored before InitializeComponent and read only later, when Load calls InitData.
            purseId = pId;
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the lists are filled once the form is being
        /// shown.
        /// </summary>
        private void NoteUse_Load(object sender, EventArgs e)
        {
            InitData();           
        }
        /// <summary>
        /// 初始化领用票据中的数据
        /// </summary>
        public void InitData()
        {
            // Runs again on every reset or continued drawing, each time before the queries below.
            sqlHelper.getConnection("票据管理");
            // If the box was checked, this fires cbxPeriod_CheckedChanged, which rebinds the full
            // list once before the binding below does it again.
            cbxPeriod.Checked = false;
            dtpNoteDate.Value = DateTime.Now;
            // The combo lists the saved templates by name. The chosen name is later joined to
            // the Model folder path, whose last part names the template to open.
            this.cmbPrintModel.DataSource = null;
            this.cmbPrintModel.DataSource = sqlHelper.executeNonQuery("select ModelName from ModelIndex");
            this.cmbPrintModel.DisplayMember = "ModelName";

            // Only unused notes (StateID 0) belonging to this purse are offered.
            string strNoteNO = "select * from NoteManageList where StateID=0 And purseID="+purseId;

            DataTable NoteNODataTable = sqlHelper.executeNonQuery(strNoteNO);

            // Detached so the binding steps cannot run the handler while SelectedValue is not yet
            // an ID; after binding it is called once by hand, which loads the first note.
            cmbNoteNo.SelectedValueChanged -= new EventHandler(cmbNoteNo_SelectedValueChanged);

            this.cmbNoteNo.DataSource=null;
            this.cmbNoteNo.Items.Clear();
            this.cmbNoteNo.DataSource = NoteNODataTable;
            this.cmbNoteNo.DisplayMember = "NoteNumber";
            this.cmbNoteNo.ValueMember = "ID";

            cmbNoteNo.SelectedValueChanged += new EventHandler(cmbNoteNo_SelectedValueChanged);
            // The handler reads Rows[0] and would throw on an empty result, so with no unused
            // notes it is skipped and the password and template fields keep what they held.
            if (NoteNODataTable.Rows.Count > 0)
            {
                cmbNoteNo_SelectedValueChanged(null, null);
            }

            // Each -= removes the handler the previous InitData added and += adds it back, so
            // repeated resets keep exactly one double-click handler per box instead of opening the
            // picker once per reset.
            tbPayee.DoubleClick -= new EventHandler(tbPayee_Click);
            tbPayeeAcct.DoubleClick -= new EventHandler(tbPayee_Click);
            tbPayeeBank.DoubleClick -= new EventHandler(tbPayee_Click);
            tbPayee.Text = "";
            tbPayeeAcct.Text ="";
            tbPayeeBank.Text ="";
            tbPayee.DoubleClick += new EventHandler(tbPayee_Click);
            tbPayeeAcct.DoubleClick += new EventHandler(tbPayee_Click);
            tbPayeeBank.DoubleClick += new EventHandler(tbPayee_Click);

            tbPayer.DoubleClick -= new EventHandler(tbPayer_Click);
            tbPayerAcct.DoubleClick -= new EventHandler(tbPayer_Click);
            tbPayerBank.DoubleClick -= new EventHandler(tbPayer_Click);
            tbPayer.Text = "";
            tbPayerAcct.Text ="";
            tbPayerBank.Text ="";
            tbPayer.DoubleClick += new EventHandler(tbPayer_Click);
            tbPayerAcct.DoubleClick += new EventHandler(tbPayer_Click);
            tbPayerBank.DoubleClick += new EventHandler(tbPayer_Click);
            tbNotePurse.DoubleClick -= new EventHandler(tbNotePurse_Click);
            tbNotePurse.Text = "";
            tbNotePurse.DoubleClick += new EventHandler(tbNotePurse_Click);
            // Days until a reminder, written to RemindDate; 0 after a reset.
            tbRemind.Value = 0;

            // Detached so writing 0.00 does not lock the limit combo; after a reset both the
            // amount box and the limit combo are enabled.
            tbRMB.TextChanged -= new EventHandler(tbRMB_TextChanged);
            tbRMB.Text = "0.00";
            tbRMB.Enabled = true;
            tbRMB.TextChanged += new EventHandler(tbRMB_TextChanged);

            // Index 0 means no limit and keeps the amount box usable; the other entries name units
            // from ten up to a hundred million, and choosing one disables the amount box. The
            // handler is reattached only after SelectedIndex is set to 0, so the reset does not
            // run it.
            cmbLimite.SelectedIndexChanged -= new EventHandler(cmbLimite_SelectedIndexChanged);
            cmbLimite.Items.Clear();
            cmbLimite.Items.Add("无限制");
            cmbLimite.Items.Add("十");
            cmbLimite.Items.Add("百");
            cmbLimite.Items.Add("千");
            cmbLimite.Items.Add("万");
            cmbLimite.Items.Add("十万");
            cmbLimite.Items.Add("百万");
            cmbLimite.Items.Add("千万");
            cmbLimite.Items.Add("亿");
            cmbLimite.SelectedIndex = 0;
            cmbLimite.SelectedIndexChanged+= new EventHandler(cmbLimite_SelectedIndexChanged);
            cmbLimite.Enabled = true;


            // Same detach, rebind, call-once pattern as the note list: the department handler
            // loads that department's users, so the user list matches the first department after
            // each reset.
            this.cmbUseDepartment.SelectedValueChanged -= new EventHandler(cmbUseDepartment_SelectedValueChanged);
            this.cmbUseDepartment.DataSource = null;
            this.cmbUseDepartment.Items.Clear();

            string strUseDepartment = "select * from NoteDepartment";
            DataTable UseDepartmentDataTable = sqlHelper.executeNonQuery(strUseDepartment);

            this.cmbUseDepartment.DataSource = UseDepartmentDataTable;
            this.cmbUseDepartment.DisplayMember = "department";
            this.cmbUseDepartment.ValueMember = "Id";
            this.cmbUseDepartment.SelectedValueChanged += new EventHandler(cmbUseDepartment_SelectedValueChanged);
            if (this.cmbUseDepartment.Items.Count > 0)
            {
                cmbUseDepartment_SelectedValueChanged(null, null);
            }
            tbRemark.Text = "";

            cbxPrint.Checked = false;
            cbxPreview.Checked = false;
            cbxContinueUse.Checked = false;
        }

        private void cmbUseDepartment_SelectedValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 needs SelectedValue to be the department Id, which is why InitData
            // attaches this handler only after ValueMember is set.
            string strUseUer = "select * from NoteUser where departmentId=" + Convert.ToInt32(cmbUseDepartment.SelectedValue);
            cmbUseUser.DataSource = null;
            cmbUseUser.Items.Clear();
            DataTable UseUserDataTable = sqlHelper.executeNonQuery(strUseUer);
            cmbUseUser.DataSource = UseUserDataTable;
            cmbUseUser.DisplayMember = "userName";
            cmbUseUser.ValueMember = "Id";
        }

        private void cmbLimite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a unit limit disables the amount box; picking the no-limit entry again
            // enables it.
            if (cmbLimite.Text == "无限制")
            {
                tbRMB.Enabled = true;
            }
            else
            {
                tbRMB.Enabled = false;
            }
        }

        /// <summary>
        /// 支票用途
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbNotePurse_Click(object sender, EventArgs e)
        {
            // Opens the picker modally with this form and a title naming the list to show; the
            // call blocks until the dialog closes.
            ContactCompanys contact = new ContactCompanys(this,"支票用途");
            contact.ShowDialog();
        }
        /// <summary>
        /// 出票单位---付款人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPayer_Click(object sender, EventArgs e)
        {
            // Same picker, opened on the drawer company list; InitData binds it to all three payer
            // boxes.
            ContactCompanys contact = new ContactCompanys(this, "出票单位信息");
            contact.ShowDialog();
        }

        /// <summary>
        /// 往来单位--收款人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPayee_Click(object sender, EventArgs e)
        {
            // Same picker, opened on the payee company list; InitData binds it to all three payee
            // boxes.
            ContactCompanys contact = new ContactCompanys(this, "往来单位列表");
            contact.ShowDialog();
        }
        /// <summary>
        /// 票据编号改变时后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNoteNo_SelectedValueChanged(object sender, EventArgs e)
        {   
            // Keeps the StateID=0 filter, so a note whose state is no longer 0 returns no row and
            // Rows[0] below throws; callers invoke this only after binding a non-empty list.
            string strNote = "select * from NoteManageList where StateID=0 And ID=" + Convert.ToInt32(cmbNoteNo.SelectedValue);
            DataTable noteManagerDataTable = sqlHelper.executeNonQuery(strNote);

            tbPayPw.Text = noteManagerDataTable.Rows[0]["PayPw"].ToString();
            // An empty NoteModel leaves the template combo on its current entry.
            if (noteManagerDataTable.Rows[0]["NoteModel"].ToString() != "")
            {
                cmbPrintModel.Text = noteManagerDataTable.Rows[0]["NoteModel"].ToString();
            }
            // Expiry is CreateDate plus PeriodDate days. For example, a note created 40 days ago
            // with PeriodDate 30 is 10 days past expiry, so the warning shows, but drawing it is
            // still allowed.
            if (Convert.ToDateTime(noteManagerDataTable.Rows[0]["CreateDate"]).AddDays(Convert.ToInt32(noteManagerDataTable.Rows[0]["PeriodDate"])) < DateTime.Now)
            {
                MessageBox.Show("该编号为【"+noteManagerDataTable.Rows[0]["NoteNumber"].ToString()+"】的票据已经超出了有效期！请谨慎使用！","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 仅仅是票据的有效期内使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // This is the same unused-note query as InitData. When the box is checked, expired
            // notes are dropped before binding. As in InitData, the note handler is detached while
            // the list is rebound and called once afterwards when rows remain.
            string strNoteNO = "select * from NoteManageList where StateID=0 And purseID=" + purseId;
            cmbNoteNo.SelectedValueChanged -= new EventHandler(cmbNoteNo_SelectedValueChanged);

            DataTable NoteNODataTable = sqlHelper.executeNonQuery(strNoteNO);
            if (cbxPeriod.Checked)
            {
                // Walks backwards so RemoveAt does not shift rows not yet checked: removing index
                // 2 of 4 leaves indices 0 and 1 in place. The expiry test is the same as in the
                // note handler.
                for (int i = NoteNODataTable.Rows.Count - 1; i >= 0; i--)
                {
                    if (Convert.ToDateTime(NoteNODataTable.Rows[i]["CreateDate"]).AddDays(Convert.ToInt32(NoteNODataTable.Rows[i]["PeriodDate"])) < DateTime.Now)
                    {
                        NoteNODataTable.Rows.RemoveAt(i);
                    }
                }
                this.cmbNoteNo.DataSource = null;
                this.cmbNoteNo.Items.Clear();
                this.cmbNoteNo.DataSource = NoteNODataTable;
                this.cmbNoteNo.DisplayMember = "NoteNumber";
                this.cmbNoteNo.ValueMember = "ID";
            }
            else
            {
                this.cmbNoteNo.DataSource = null;
                this.cmbNoteNo.Items.Clear();
                this.cmbNoteNo.DataSource = NoteNODataTable;
                this.cmbNoteNo.DisplayMember = "NoteNumber";
                this.cmbNoteNo.ValueMember = "ID";
            }
            cmbNoteNo.SelectedValueChanged += new EventHandler(cmbNoteNo_SelectedValueChanged);
            // If every note has expired the list is empty, and the fields keep the previous note's
            // password and template.
            if (NoteNODataTable.Rows.Count > 0)
            {
                cmbNoteNo_SelectedValueChanged(null, null);
            }
        }

        /// <summary>
        /// 开票限额中输入字符时的处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRMB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (code 8) always gets through, so the user can delete even text the rules
            // below would refuse.
            if (Convert.ToInt32(e.KeyChar) == 8)
            {
                e.Handled = false;
            }
            else
            {
                // A key passes this gate when the current text already matches the pattern, when
                // the text with the key appended would match, or when the caret sits at or before
                // an existing dot. IndexOf gives -1 without a dot, so that last test is then
                // false, and failing all three drops the key. Example: 12.3 accepts 4 because 12.3
                // already matches; 12.34 then refuses 5 with the caret at the end, since neither
                // 12.34 nor 12.345 matches.
                Regex amountRegex = new Regex(@"^[0-9]+(.[0-9]{0,1})?$");
                if (amountRegex.IsMatch(tbRMB.Text.Trim()) || amountRegex.IsMatch(tbRMB.Text.Trim() + e.KeyChar.ToString()) || tbRMB.SelectionStart <= tbRMB.Text.IndexOf('.'))
                {
                    // A second dot is refused wherever the caret is.
                    if (Regex.Matches(tbRMB.Text.Trim() + e.KeyChar.ToString(), @"\.").Count == 2)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Caps the integer part at nine digits. With a dot present, a key is
                        // refused when nine or more characters precede the dot and the caret is in
                        // that part. Without a dot, nine characters refuse everything but a dot,
                        // so 123456789 refuses 0 but takes a dot.
                        if (tbRMB.Text.Trim().Contains('.'))
                        {
                            if (tbRMB.Text.Trim().IndexOf('.') >= 9 && tbRMB.SelectionStart <= tbRMB.Text.IndexOf('.'))
                            {
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }
                        else
                        {
                            if (tbRMB.Text.Trim().Length >= 9 && e.KeyChar!='.')
                            {
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }

                        return;
                    }
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            
        }
        
        private void tbRMB_TextChanged(object sender, EventArgs e)
        {
            // Any amount text locks the limit combo and clearing the box unlocks it; the 0.00
            // written by InitData bypasses this, so the combo stays usable after a reset.
            if (tbRMB.Text.Trim().Length == 0)
            {
                cmbLimite.Enabled = true;
            }
            else
            {
                cmbLimite.Enabled = false;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            
            // Reset is a full InitData: every list is queried again and every field cleared.
            this.InitData();
        }

        private string EscapeSql(string value)
        {
            // Doubles each single quote, so a'b is written as a''b within its quoted literal; null
            // is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the form into the selected note's row and sets StateID to 2, which drops the note
        /// from the StateID=0 lists. Returns true after a success message and false after a failure
        /// message.
        /// </summary>
        public bool alreayUse(){
            // Placeholders are not in column order: {14} is the row ID, {15} the department, and
            // {16} and {17} the payee and payer banks, matching the argument order of the Format
            // call below. Reminder days, amount and ID go in unquoted.
            string strUpdateSql = "UPDATE NoteManageList SET [RemitDate]='{0}',[Payee]='{1}',[PayeeAcct]='{2}',[Payer]='{3}',[PayerAcct]='{4}',[Purpose]='{5}',[RemindDate]={6},[Money]={7},[Limitation]='{8}',[PayPW]='{9}',[UseUser]='{10}',[UseDepartment]='{15}',[Remark]='{11}',[NoteModel]='{12}',[UseDate]='{13}',[PayeeBank]='{16}',[PayerBank]='{17}',[StateID]=2 where [ID]={14}";

            // An empty amount, left so when a limit is chosen instead, is written as 0.
            string strSql = String.Format(strUpdateSql, this.dtpNoteDate.Value, EscapeSql(this.tbPayee.Text.Trim()), EscapeSql(this.tbPayeeAcct.Text.Trim()), EscapeSql(this.tbPayer.Text.Trim()), EscapeSql(this.tbPayerAcct.Text.Trim()), EscapeSql(this.tbNotePurse.Text.Trim()), this.tbRemind.Value, this.tbRMB.Text.Trim() == "" ? 0 : Convert.ToDecimal(this.tbRMB.Text.Trim()), EscapeSql(this.cmbLimite.Text), EscapeSql(this.tbPayPw.Text.Trim()), EscapeSql(this.cmbUseUser.Text), EscapeSql(this.tbRemark.Text.Trim()), EscapeSql(this.cmbPrintModel.Text), DateTime.Now, Convert.ToInt32(cmbNoteNo.SelectedValue),EscapeSql(this.cmbUseDepartment.Text),EscapeSql(this.tbPayeeBank.Text.Trim()),EscapeSql(this.tbPayerBank.Text.Trim()));
            // A failed update is reported here and returns false, so the caller neither prints,
            // previews nor resets.
            try
            {
                // Convert.ToDecimal runs while strSql is built, before this try, so amount text
                // that cannot be parsed throws to btnConfirm_Click, whose catch shows the message.
                sqlHelper.executeNonQuery(strSql,"update");
                MessageBox.Show("领用票据成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("领用票据失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // An empty note list means there is nothing to draw and SelectedValue holds no ID.
            if (cmbNoteNo.Items.Count == 0)
            {
                MessageBox.Show("请选择票据！");
                return;
            }

            try
            {
                // The note is marked drawn before any printing, so a cancelled or failed print
                // still leaves it at StateID 2.
                if (!alreayUse())
                {
                    return;
                }

                if (cbxPrint.Checked)
                {
                    // A fresh template form for each print: its Load handler is called directly
                    // instead of showing the form. SelectShowFrm then gets the path
                    // StartupPath\Model\ plus the template name, together with the note ID, and
                    // InitNoteData fills the form held in fcActive.
                    BrivavioProject brivavioProject = new BrivavioProject();
                    brivavioProject.BrivavioProject_Load(brivavioProject, new EventArgs());
                    brivavioProject.SelectShowFrm(Application.StartupPath + @"\Model\" + cmbPrintModel.Text, Convert.ToInt32(cmbNoteNo.SelectedValue));
                    InitNoteData(brivavioProject.fcActive, Convert.ToInt32(cmbNoteNo.SelectedValue));

                    PrintDialog pdlg = new PrintDialog();
                    // 将参数里的printDocument实例赋给printDialog实例
                    pdlg.Document = brivavioProject.printDocument;
                    // Printing runs only when the user confirms the dialog; cancelling skips it
                    // with no message.
                    if (pdlg.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {

                            brivavioProject.printDocument.Print();
                            MessageBox.Show("打印成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "打印出错 ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            brivavioProject.printDocument.PrintController.OnEndPrint(brivavioProject.printDocument, new PrintEventArgs());

                        }
                        
                    }
                }

                // Preview shows the template form instead of printing it, filled the same way as
                // for printing.
                if (cbxPreview.Checked)
                {
                    BrivavioProject brivavioProject = new BrivavioProject();
                    brivavioProject.Show();
                    brivavioProject.SelectShowFrm(Application.StartupPath + @"\Model\" + cmbPrintModel.Text, Convert.ToInt32(cmbNoteNo.SelectedValue));
                    InitNoteData(brivavioProject.fcActive,Convert.ToInt32(cmbNoteNo.SelectedValue));

                }


                // Continued drawing reloads through InitData, and the drawn note, now at StateID
                // 2, is no longer listed. Without it the form keeps its values and the same note
                // stays selected.
                if(cbxContinueUse.Checked){
                    InitData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 根据票据编号绑定数据
        /// </summary>
        /// <param name="fcNote"></param>
        /// <param name="noteId"></param>
        public void InitNoteData(FrmContent fcNote,int noteId)
        {
            
             // Queries by ID alone with no StateID filter, because alreayUse has already set this
             // note to 2 when btnConfirm_Click calls here.
             string strNote = "select * from NoteManageList where ID="+noteId;
             DataTable noteMDataTable = sqlHelper.executeNonQuery(strNote);

            // Each field is looked up by name in the template's Panel child and filled only if
            // that control exists with the expected type; a missing name gives null and the is
            // test fails, but a template with no Panel child throws. The amount box gets the limit
            // and the raw Money value, then its own click and lost-focus handlers are run.
            if (fcNote.Controls["Panel"].Controls["大写金额"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).limitation = noteMDataTable.Rows[0]["Limitation"].ToString();
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).Text = noteMDataTable.Rows[0]["Money"].ToString();
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).MyTextBox_Click((fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox), null);
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).MyTextBox_LostFocus((fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox), null);

            }

            if (fcNote.Controls["Panel"].Controls["用途"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["用途"] as MyTextBox).Text = noteMDataTable.Rows[0]["Purpose"].ToString();

            }

            if (fcNote.Controls["Panel"].Controls["密码"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["密码"] as MyTextBox).Text = noteMDataTable.Rows[0]["PayPW"].ToString();

            }
            // Each block like this copies one saved column into the box of the matching name.
            if (fcNote.Controls["Panel"].Controls["出票人账号"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["出票人账号"] as MyTextBox).Text = noteMDataTable.Rows[0]["PayerAcct"].ToString();

            }
            if (fcNote.Controls["Panel"].Controls["收款人"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["收款人"] as MyTextBox).Text = noteMDataTable.Rows[0]["Payee"].ToString();

            }
            if (fcNote.Controls["Panel"].Controls["附加信息"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["附加信息"] as MyTextBox).Text = noteMDataTable.Rows[0]["Remark"].ToString();

            }
            if (fcNote.Controls["Panel"].Controls["付款行名称"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["付款行名称"] as MyTextBox).Text = noteMDataTable.Rows[0]["PayerBank"].ToString();

            }
            // The saved RemitDate is passed to the calendar's DateSelected handler as the end of a
            // range whose start is the default DateTime.
            if (fcNote.Controls["Panel"].Controls["出票日期"] is MyMonthCalendar)
            {
                (fcNote.Controls["Panel"].Controls["出票日期"] as MyMonthCalendar).monthCanlendar_DateSelected(fcNote.Controls["Panel"].Controls["出票日期"], new DateRangeEventArgs(default(DateTime), Convert.ToDateTime(noteMDataTable.Rows[0]["RemitDate"].ToString())));

            }
        }

        private void cbxPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Checking print disables the preview box and unchecking it restores the box.
            // cbxPreview_CheckedChanged mirrors this, so through the form btnConfirm_Click sees at
            // most one of the two checked.
            if (cbxPrint.Checked)
            {
                cbxPreview.Enabled = false;
            }
            else
            {
                cbxPreview.Enabled = true;
            }
        }

        private void cbxPreview_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of cbxPrint_CheckedChanged.
            if (cbxPreview.Checked)
            {
                cbxPrint.Enabled = false;
            }
            else
            {
                cbxPrint.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components only when it was created, then lets the base form release the
            // controls.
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbUseDepartment = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbPayerAcct = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbPayeeBank = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbPrintModel = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbRemark = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbUseUser = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbPayPw = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbLimite = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbRMB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbRemind = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.tbNotePurse = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbPayerBank = new System.Windows.Forms.TextBox();
            this.tbPayer = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPayeeAcct = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPayee = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpNoteDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxPeriod = new System.Windows.Forms.CheckBox();
            this.cmbNoteNo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxContinueUse = new System.Windows.Forms.CheckBox();
            this.cbxPreview = new System.Windows.Forms.CheckBox();
            this.cbxPrint = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemind)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(95, 111);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbUseDepartment);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.tbPayerAcct);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.tbPayeeBank);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmbPrintModel);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.tbRemark);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.cmbUseUser);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.tbPayPw);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cmbLimite);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.tbRMB);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.tbRemind);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbNotePurse);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbPayerBank);
            this.groupBox1.Controls.Add(this.tbPayer);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbPayeeAcct);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbPayee);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpNoteDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxPeriod);
            this.groupBox1.Controls.Add(this.cmbNoteNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(587, 353);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "领用--支票";
            // 
            // cmbUseDepartment
            // 
            this.cmbUseDepartment.FormattingEnabled = true;
            this.cmbUseDepartment.Location = new System.Drawing.Point(355, 269);
            this.cmbUseDepartment.Name = "cmbUseDepartment";
            this.cmbUseDepartment.Size = new System.Drawing.Size(79, 20);
            this.cmbUseDepartment.TabIndex = 35;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(289, 272);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "领用部门：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(543, 220);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "天后";
            // 
            // tbPayerAcct
            // 
            this.tbPayerAcct.Location = new System.Drawing.Point(93, 161);
            this.tbPayerAcct.Name = "tbPayerAcct";
            this.tbPayerAcct.Size = new System.Drawing.Size(479, 21);
            this.tbPayerAcct.TabIndex = 32;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 164);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "付款人账号：";
            // 
            // tbPayeeBank
            // 
            this.tbPayeeBank.Location = new System.Drawing.Point(94, 107);
            this.tbPayeeBank.Name = "tbPayeeBank";
            this.tbPayeeBank.Size = new System.Drawing.Size(478, 21);
            this.tbPayeeBank.TabIndex = 30;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 110);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "收款人开户行：";
            // 
            // cmbPrintModel
            // 
            this.cmbPrintModel.FormattingEnabled = true;
            this.cmbPrintModel.Location = new System.Drawing.Point(94, 323);
            this.cmbPrintModel.Name = "cmbPrintModel";
            this.cmbPrintModel.Size = new System.Drawing.Size(479, 20);
            this.cmbPrintModel.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(32, 326);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "打印模板：";
            // 
            // tbRemark
            // 
            this.tbRemark.Location = new System.Drawing.Point(94, 296);
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.Size = new System.Drawing.Size(479, 21);
            this.tbRemark.TabIndex = 26;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(56, 299);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "备注：";
            // 
            // cmbUseUser
            // 
            this.cmbUseUser.FormattingEnabled = true;
            this.cmbUseUser.Location = new System.Drawing.Point(489, 269);
            this.cmbUseUser.Name = "cmbUseUser";
            this.cmbUseUser.Size = new System.Drawing.Size(84, 20);
            this.cmbUseUser.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(440, 272);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "领用人：";
            // 
            // tbPayPw
            // 
            this.tbPayPw.Location = new System.Drawing.Point(94, 269);
            this.tbPayPw.Name = "tbPayPw";
            this.tbPayPw.Size = new System.Drawing.Size(189, 21);
            this.tbPayPw.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(32, 272);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "支付密码：";
            // 
            // cmbLimite
            // 
            this.cmbLimite.FormattingEnabled = true;
            this.cmbLimite.Location = new System.Drawing.Point(355, 242);
            this.cmbLimite.Name = "cmbLimite";
            this.cmbLimite.Size = new System.Drawing.Size(218, 20);
            this.cmbLimite.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(313, 245);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "限额：";
            // 
            // tbRMB
            // 
            this.tbRMB.Location = new System.Drawing.Point(94, 242);
            this.tbRMB.Name = "tbRMB";
            this.tbRMB.Size = new System.Drawing.Size(189, 21);
            this.tbRMB.TabIndex = 18;
            this.tbRMB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRMB_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 245);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "开票金额：";
            // 
            // tbRemind
            // 
            this.tbRemind.Location = new System.Drawing.Point(355, 215);
            this.tbRemind.Name = "tbRemind";
            this.tbRemind.Size = new System.Drawing.Size(188, 21);
            this.tbRemind.TabIndex = 16;
            this.tbRemind.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(289, 218);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "报销提醒：";
            // 
            // tbNotePurse
            // 
            this.tbNotePurse.Location = new System.Drawing.Point(94, 215);
            this.tbNotePurse.Name = "tbNotePurse";
            this.tbNotePurse.Size = new System.Drawing.Size(189, 21);
            this.tbNotePurse.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 218);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "票据用途：";
            // 
            // tbPayerBank
            // 
            this.tbPayerBank.Location = new System.Drawing.Point(94, 188);
            this.tbPayerBank.Name = "tbPayerBank";
            this.tbPayerBank.Size = new System.Drawing.Size(479, 21);
            this.tbPayerBank.TabIndex = 12;
            // 
            // tbPayer
            // 
            this.tbPayer.Location = new System.Drawing.Point(93, 134);
            this.tbPayer.Name = "tbPayer";
            this.tbPayer.Size = new System.Drawing.Size(479, 21);
            this.tbPayer.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "付款人开户行：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "付款人：";
            // 
            // tbPayeeAcct
            // 
            this.tbPayeeAcct.Location = new System.Drawing.Point(94, 81);
            this.tbPayeeAcct.Name = "tbPayeeAcct";
            this.tbPayeeAcct.Size = new System.Drawing.Size(479, 21);
            this.tbPayeeAcct.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "收款人账号：";
            // 
            // tbPayee
            // 
            this.tbPayee.Location = new System.Drawing.Point(94, 54);
            this.tbPayee.Name = "tbPayee";
            this.tbPayee.Size = new System.Drawing.Size(479, 21);
            this.tbPayee.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "收款人：";
            // 
            // dtpNoteDate
            // 
            this.dtpNoteDate.Location = new System.Drawing.Point(373, 26);
            this.dtpNoteDate.Name = "dtpNoteDate";
            this.dtpNoteDate.Size = new System.Drawing.Size(200, 21);
            this.dtpNoteDate.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(313, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "票面日期：";
            // 
            // cbxPeriod
            // 
            this.cbxPeriod.AutoSize = true;
            this.cbxPeriod.Location = new System.Drawing.Point(236, 28);
            this.cbxPeriod.Name = "cbxPeriod";
            this.cbxPeriod.Size = new System.Drawing.Size(72, 16);
            this.cbxPeriod.TabIndex = 2;
            this.cbxPeriod.Text = "有效期内";
            this.cbxPeriod.UseVisualStyleBackColor = true;
            this.cbxPeriod.CheckedChanged += new System.EventHandler(this.cbxPeriod_CheckedChanged);
            // 
            // cmbNoteNo
            // 
            this.cmbNoteNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoteNo.FormattingEnabled = true;
            this.cmbNoteNo.Location = new System.Drawing.Point(94, 26);
            this.cmbNoteNo.Name = "cmbNoteNo";
            this.cmbNoteNo.Size = new System.Drawing.Size(121, 20);
            this.cmbNoteNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "票据编号：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxContinueUse);
            this.groupBox2.Controls.Add(this.cbxPreview);
            this.groupBox2.Controls.Add(this.cbxPrint);
            this.groupBox2.Controls.Add(this.btnReset);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnConfirm);
            this.groupBox2.Location = new System.Drawing.Point(12, 371);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(576, 52);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作";
            // 
            // cbxContinueUse
            // 
            this.cbxContinueUse.AutoSize = true;
            this.cbxContinueUse.Location = new System.Drawing.Point(182, 23);
            this.cbxContinueUse.Name = "cbxContinueUse";
            this.cbxContinueUse.Size = new System.Drawing.Size(72, 16);
            this.cbxContinueUse.TabIndex = 7;
            this.cbxContinueUse.Text = "连续领用";
            this.cbxContinueUse.UseVisualStyleBackColor = true;
            // 
            // cbxPreview
            // 
            this.cbxPreview.AutoSize = true;
            this.cbxPreview.Location = new System.Drawing.Point(104, 23);
            this.cbxPreview.Name = "cbxPreview";
            this.cbxPreview.Size = new System.Drawing.Size(72, 16);
            this.cbxPreview.TabIndex = 6;
            this.cbxPreview.Text = "打印预览";
            this.cbxPreview.UseVisualStyleBackColor = true;
            this.cbxPreview.CheckedChanged += new System.EventHandler(this.cbxPreview_CheckedChanged);
            // 
            // cbxPrint
            // 
            this.cbxPrint.AutoSize = true;
            this.cbxPrint.Location = new System.Drawing.Point(50, 23);
            this.cbxPrint.Name = "cbxPrint";
            this.cbxPrint.Size = new System.Drawing.Size(48, 16);
            this.cbxPrint.TabIndex = 5;
            this.cbxPrint.Text = "打印";
            this.cbxPrint.UseVisualStyleBackColor = true;
            this.cbxPrint.CheckedChanged += new System.EventHandler(this.cbxPrint_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(489, 19);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(408, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(327, 19);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // NoteUse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(611, 435);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NoteUse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "票据领用";
            this.Load += new System.EventHandler(this.NoteUse_Load);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemind)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private ComboBox cmbUseUser;
        private Label label12;
        private TextBox tbPayPw;
        private Label label11;
        private ComboBox cmbLimite;
        private Label label10;
        private TextBox tbRMB;
        private Label label9;
        private NumericUpDown tbRemind;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private DateTimePicker dtpNoteDate;
        private Label label2;
        private CheckBox cbxPeriod;
        private ComboBox cmbNoteNo;
        private Label label1;
        public GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button btnReset;
        private Button btnCancel;
        private Button btnConfirm;
        private Label label13;
        private TextBox tbRemark;
        private Label label14;
        private ComboBox cmbPrintModel;
        private CheckBox cbxContinueUse;
        private CheckBox cbxPreview;
        private CheckBox cbxPrint;
        /// <summary>
        /// These payee, payer and purpose boxes are public, unlike most controls here; the
        /// ContactCompanys dialogs opened by double-click receive this form.
        /// </summary>
        public TextBox tbNotePurse;
        public TextBox tbPayerBank;
        public TextBox tbPayer;
        public TextBox tbPayeeAcct;
        public TextBox tbPayee;
        private Label label15;
        private Label label16;
        public TextBox tbPayeeBank;
        public TextBox tbPayerAcct;
        private Label label17;
        private ComboBox cmbUseDepartment;
        private Label label18;
    }
}

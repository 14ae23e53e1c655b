/*
 * Claims one unused note slip from the purse given to the constructor and saves what the user
 * enters for it. InitData fills the slip, template, limit, department and user lists and clears
 * the fields. It runs on Load, on reset and after each confirm when continuous use is checked. On
 * confirm, alreayUse writes the fields into the slip's NoteManageList row and sets StateID to 2.
 * When that succeeds, the slip can be printed or previewed in a BrivavioProject window, and
 * InitNoteData copies the saved row into that window's controls by name. While a bound list is
 * rebuilt, its change handler is detached and then called once by hand.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.IO;
using ALNORA.Controls;

namespace ALNORA
{
    public partial class NoteUseITB : FrmContent
    {
        /// <summary>
        /// The id is stored here and used afterwards by the slip queries in InitData and
        /// cbxPeriod_CheckedChanged, which filter NoteManageList by purseID.
        /// </summary>
        public NoteUseITB(int pId)
        {
            this.purseId = pId;
            InitializeComponent();
        }

        /// <summary>
        /// Limits every slip list on this form to one purse. It is only set by the constructor.
        /// </summary>
        private int purseId;


        /// <summary>
        /// One helper serves every query and update on the form. InitData calls getConnection on it
        /// before its first query, and every handler here uses the same instance afterwards.
        /// </summary>
        SqlHelper sqlHelper = new SqlHelper();

        /// <summary>
        /// Load only runs InitData, so the lists are filled when the form is first shown rather
        /// than in the constructor.
        /// </summary>
        private void NoteUseITB_Load(object sender, EventArgs e)
        {
            InitData();
        }

        //初始化数据
        public void InitData()
        {
            // This runs on every call of InitData, including reset and continuous use, not only
            // the first load.
            sqlHelper.getConnection("票据管理");
            cbxPeriod.Checked = false;
            // The date printed on the slip defaults to the moment the form is loaded or reset.
            dtpNoteDate.Value = DateTime.Now;
            // Clearing the source first means a repeated InitData replaces the template list
            // instead of adding to it.
            cmbPrintModel.DataSource = null;

            //动态加载打印模板
            // Every saved template is offered by name.
            cmbPrintModel.DataSource = sqlHelper.executeNonQuery("select ModelName from ModelIndex");
            cmbPrintModel.DisplayMember = "ModelName";

            //加载票据
            string sql = @"select * from NoteManageList where StateID=0 And purseID=" + purseId;
            // Only slips with StateID 0 are listed. alreayUse sets StateID to 2, so a claimed slip
            // drops out of this list the next time it is queried.
            DataTable dt = sqlHelper.executeNonQuery(sql);
            // Setting DataSource raises SelectedValueChanged before ValueMember is set, when
            // SelectedValue is still a whole row and not an ID. Detaching the handler keeps
            // Convert.ToInt32 in it from running on that row.
            cmbNoteNo.SelectedValueChanged -= new System.EventHandler(this.cmbNoteNo_SelectedValueChanged);
            cmbNoteNo.DataSource = null;
            cmbNoteNo.Items.Clear();
            cmbNoteNo.DataSource = dt;
            cmbNoteNo.DisplayMember = "NoteNumber";
            cmbNoteNo.ValueMember = "ID";
            cmbNoteNo.SelectedValueChanged += new System.EventHandler(this.cmbNoteNo_SelectedValueChanged);
            // Skipped when the purse has no unused slips, because the handler reads the first row
            // of its own query. Otherwise it loads the first slip's password and template and
            // shows the expiry warning.
            if (dt.Rows.Count != 0)
            {
                cmbNoteNo_SelectedValueChanged(null, null);
            }
            //清空数据
            tbPayee.DoubleClick -= new EventHandler(tbPayee_Click);
            tbPayeeAcct.DoubleClick -= new EventHandler(tbPayee_Click);
            tbPayeeBank.DoubleClick -= new EventHandler(tbPayee_Click);
            tbPayee.Text = "";
            tbPayeeAcct.Text = "";
            tbPayeeBank.Text = "";
            // Removing each handler before adding it again keeps exactly one subscription per box
            // across repeated InitData runs. On the first run the removal finds nothing and
            // changes nothing.
            tbPayee.DoubleClick += new EventHandler(tbPayee_Click);
            tbPayeeAcct.DoubleClick += new EventHandler(tbPayee_Click);
            tbPayeeBank.DoubleClick += new EventHandler(tbPayee_Click);
            tbPayer.DoubleClick -= new EventHandler(tbPayer_Click);
            tbPayerAcct.DoubleClick -= new EventHandler(tbPayer_Click);
            tbPayerBank.DoubleClick -= new EventHandler(tbPayer_Click);
            tbPayer.Text = "";
            tbPayerAcct.Text = "";
            tbPayerBank.Text = "";
            tbPayer.DoubleClick += new EventHandler(tbPayer_Click);
            tbPayerAcct.DoubleClick += new EventHandler(tbPayer_Click);
            tbPayerBank.DoubleClick += new EventHandler(tbPayer_Click);
            tbNCategory.Text = "";
            tbNCount.Text = "";
            tbNNumber.Text = "";
            tbRemind.Value = 0;
            // The handler is off while "0.00" is written. Otherwise tbRMB_TextChanged would see
            // non-empty text and disable the limit box right after it is rebuilt below.
            tbRMB.TextChanged -= new System.EventHandler(this.tbRMB_TextChanged);
            tbRMB.Text = "0.00";
            tbRMB.Enabled = true;
            tbRMB.TextChanged += new System.EventHandler(this.tbRMB_TextChanged);

            //加载限额
            cmbLimite.SelectedIndexChanged -= new System.EventHandler(this.cmbLimite_SelectedIndexChanged);
            cmbLimite.Items.Clear();
            // Index 0 means no limit. Choosing any other entry disables the amount box through
            // cmbLimite_SelectedIndexChanged, and the chosen text is saved as Limitation.
            cmbLimite.Items.Add("无限制");
            cmbLimite.Items.Add("十");
            cmbLimite.Items.Add("百");
            cmbLimite.Items.Add("千");
            cmbLimite.Items.Add("万");
            cmbLimite.Items.Add("十万");
            cmbLimite.Items.Add("百万");
            cmbLimite.Items.Add("千万");
            cmbLimite.Items.Add("亿");
            // The handler is attached only after index 0 is set, so this reset does not run it.
            // Amount entry stays enabled as set above.
            cmbLimite.SelectedIndex = 0;
            cmbLimite.SelectedIndexChanged += new System.EventHandler(this.cmbLimite_SelectedIndexChanged);
            cmbLimite.Enabled = true;

            // Same detach, rebind, reattach order as the slip list, so no user query runs while
            // the department source is null or half bound.
            cmbUseDepartment.SelectedValueChanged -= new System.EventHandler(this.cmbUseDepartment_SelectedValueChanged);
            cmbUseDepartment.DataSource = null;
            cmbUseDepartment.Items.Clear();
            //加载领用部门
            string sqlDepartment = "select * from NoteDepartment";
            DataTable dtDepartment = sqlHelper.executeNonQuery(sqlDepartment);
            cmbUseDepartment.DataSource = dtDepartment;
            cmbUseDepartment.DisplayMember = "department";
            cmbUseDepartment.ValueMember = "Id";
            cmbUseDepartment.SelectedValueChanged += new System.EventHandler(this.cmbUseDepartment_SelectedValueChanged);
            // This loads the users of the first department. It is skipped when the department
            // table is empty, so cmbUseUser then keeps its previous list.
            if (cmbUseDepartment.Items.Count > 0)
            {
                cmbUseDepartment_SelectedValueChanged(null, null);
            }

          

            //加载备注
            tbRemark.Text = "";
            // Unchecking raises the CheckedChanged handlers, which enable the print and preview
            // boxes again.
            cbxPrint.Checked = false;
            cbxPreview.Checked = false;
            cbxContinueUse.Checked = false;
        }

        //自动加载用户
        private void cmbUseDepartment_SelectedValueChanged(object sender, EventArgs e)
        {
            // When called directly from InitData, SelectedValue is already the first department's
            // Id because ValueMember was set before the call. The user list is rebuilt each time
            // the department changes.
            string sqlUser = @"select * from NoteUser where departmentId=" + Convert.ToInt32(cmbUseDepartment.SelectedValue);
            cmbUseUser.DataSource = null;
            cmbUseUser.Items.Clear();
            DataTable dtUser = sqlHelper.executeNonQuery(sqlUser);
            cmbUseUser.DataSource = dtUser;
            cmbUseUser.DisplayMember = "userName";
            cmbUseUser.ValueMember = "Id";
        }

        private void cmbLimite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The amount and the limit are entered one instead of the other. Any real limit locks
            // the amount box, and tbRMB_TextChanged locks the limit box while the amount is not
            // empty.
            if (cmbLimite.Text == "无限制") { tbRMB.Enabled = true; }
            else { tbRMB.Enabled = false; }

        }

        //出票单位设置
        private void tbPayer_Click(object sender, EventArgs e)
        {
            // Opened by double-clicking any of the three payer boxes. The dialog gets this form,
            // and those boxes are declared public in the designer part. It is modal, so this form
            // waits until the dialog closes.
            ContactCompanys contactCompanys = new ContactCompanys(this, "出票单位信息");
            contactCompanys.ShowDialog();
        }

        //往来单位设置
        private void tbPayee_Click(object sender, EventArgs e)
        {
            // Same as tbPayer_Click, but for the three payee boxes and the other list title.
            ContactCompanys contactCompanys = new ContactCompanys(this, "往来单位列表");
            contactCompanys.ShowDialog();
        }

        //有效期内 CheckedChanged
        private void cbxPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // The list is queried fresh on each toggle, so unchecking brings back the expired
            // slips. The slip handler is detached while the list is rebound and called once
            // afterwards when slips remain, as in InitData.
            string sql = @"select * from NoteManageList where StateID=0 And purseID=" + purseId;
            DataTable dt = sqlHelper.executeNonQuery(sql);
            cmbNoteNo.SelectedValueChanged -= new EventHandler(cmbNoteNo_SelectedValueChanged);
            if (cbxPeriod.Checked == true)//有效期内
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A slip has expired when CreateDate plus PeriodDate days is before now. For
                    // example, a slip created 40 days ago with PeriodDate 30 expired 10 days ago
                    // and is removed.
                    if (System.Convert.ToDateTime(dt.Rows[i]["CreateDate"]).AddDays(System.Convert.ToInt32(dt.Rows[i]["PeriodDate"])) < DateTime.Now)
                    {

                        dt.Rows.RemoveAt(i);
                        // RemoveAt shifts the later rows down by one, so the index is stepped back
                        // to check the row that moved into position i.
                        i--;
                    }
                }
                // The filtered table is bound with the same display and value columns as in
                // InitData.
                cmbNoteNo.DataSource = null;
                cmbNoteNo.Items.Clear();
                cmbNoteNo.DataSource = dt;
                cmbNoteNo.DisplayMember = "NoteNumber";
                cmbNoteNo.ValueMember = "ID";
            }
            else
            {
                // Unchecked binds the full query result, which includes expired slips.
                cmbNoteNo.DataSource = null;
                cmbNoteNo.Items.Clear();
                cmbNoteNo.DataSource = dt;
                cmbNoteNo.DisplayMember = "NoteNumber";
                cmbNoteNo.ValueMember = "ID";
            }
            cmbNoteNo.SelectedValueChanged += new EventHandler(cmbNoteNo_SelectedValueChanged);
            if (dt.Rows.Count > 0)
            {
                cmbNoteNo_SelectedValueChanged(null, null);
            }
        }

        private void cmbNoteNo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The chosen slip is read again by its ID. Only its password, template and dates are
            // used from this row.
            string sql = @"select * from NoteManageList where StateID=0 And ID=" + Convert.ToInt32(cmbNoteNo.SelectedValue);
            DataTable dt = sqlHelper.executeNonQuery(sql);
            tbPayPw.Text = dt.Rows[0]["PayPw"].ToString();
            // A stored template name replaces the current choice only when one was saved for the
            // slip. Otherwise the user's choice stays.
            if (dt.Rows[0]["NoteModel"].ToString() != "")
            {
                cmbPrintModel.Text = dt.Rows[0]["NoteModel"].ToString();
            }
            // The same expiry rule as the period filter is used here. It only warns, and the slip
            // can still be claimed.
            if (System.Convert.ToDateTime(dt.Rows[0]["CreateDate"]).AddDays(System.Convert.ToInt32(dt.Rows[0]["PeriodDate"])) < DateTime.Now)
            {
                MessageBox.Show("该编号为【" + dt.Rows[0]["NoteNumber"].ToString() + "】的票据已经超出了有效期！请谨慎使用！",
                    "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        //开票金额输入限制
        private void tbRMB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) is always let through, so the user can delete in any state of the
            // text.
            if (Convert.ToInt32(e.KeyChar) == 8)
            {
                e.Handled = false;
                return;
            }
            Regex onlynum = new Regex(@"^[0-9.]*$");              /*只输入数字*/
            // With the checks below, this keeps the amount to at most nine digits before the point
            // and two after it. For example, with "12.56" and the caret at the end, another digit
            // fails both patterns and the caret test, so it is rejected.
            Regex amountRegex = new Regex("^[0-9]+(.[0-9]{0,1})?$");
            //正则表达式限制输入框内输入的内容
            if (amountRegex.IsMatch(tbRMB.Text.Trim()) || amountRegex.IsMatch(tbRMB.Text.Trim() + e.KeyChar.ToString()) || tbRMB.SelectionStart <= tbRMB.Text.IndexOf('.'))
            {
                // Rejects a second decimal point. For example, "3.5" followed by '.' gives two
                // matches.
                if ((Regex.Matches(tbRMB.Text.Trim() + e.KeyChar.ToString(), @"\.").Count) == 2)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    // Only digits, backspace and '.' are allowed past this point.
                    if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        if (tbRMB.Text.Trim().Contains('.'))
                        {
                            // When a point already exists, a digit typed in front of it is refused
                            // once the whole part reaches nine digits. Typing after the point is
                            // still allowed.
                            if (tbRMB.Text.Trim().IndexOf('.') >= 9 && tbRMB.SelectionStart <= tbRMB.Text.IndexOf('.'))
                            {
                                e.Handled = true;
                                return;
                            }
                            e.Handled = false;
                        }
                        else
                        {
                            // With no point yet, a tenth digit is refused. For example,
                            // "123456789" followed by '0' is blocked, but '.' is still accepted.
                            if (tbRMB.Text.Trim().Length >= 9 && e.KeyChar != '.')
                            {
                                e.Handled = true;
                                return;
                            }
                            e.Handled = false;
                        }
                    }
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        //开票金额 TextChanged
        private void tbRMB_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty amount locks the limit box, and clearing the amount unlocks it again.
            if (tbRMB.Text.Trim().Length == 0)
            {
                cmbLimite.Enabled = true;
            }
            else
            {
                cmbLimite.Enabled = false;
            }
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, because the database is only changed by alreayUse.
            this.Close();
        }


        //重置
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reset reloads every list from the database and discards all edits, the same as
            // opening the form again.
            InitData();
        }

        //转义单引号
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value such as A'B inside one quoted SQL string
            // literal in the update below.
            return value.Replace("'", "''");
        }

        //领用已领用
        public bool alreayUse()
        {
            // Every text value is wrapped in quotes in the template, and StateID=2 is written with
            // the other fields in one statement, so the slip is marked used only when all the
            // fields are saved.
            string sql = @"UPDATE NoteManageList SET [RemitDate]='{0}',[Payee]='{1}',[PayeeAcct]='{2}',[Payer]='{3}',"
                     + "[PayerAcct]='{4}',[NCategory]='{5}',[RemindDate]={6},[Money]={7},[Limitation]='{8}',"
                     + "[PayPW]='{9}',[UseUser]='{10}',[UseDepartment]='{15}',[Remark]='{11}',[NoteModel]='{12}',"
                     + "[UseDate]='{13}',[StateID]=2,[NCount]='{16}',[NNumber]='{17}',[PayeeBank]='{18}',[PayerBank]='{19}' where [ID]={14}";
            // The argument order follows the placeholder numbers, not the column order. {14} is
            // the row ID in the where clause and {15} is the department. Both dates are formatted
            // with the current culture. An empty amount, left so when a limit is chosen instead,
            // is written as 0.
            string sqlUpdate = string.Format(sql, dtpNoteDate.Value, EscapeSql(tbPayee.Text.Trim()), EscapeSql(tbPayeeAcct.Text.Trim()),
                        EscapeSql(tbPayer.Text.Trim()), EscapeSql(tbPayerAcct.Text.Trim()), EscapeSql(tbNCategory.Text.Trim()), tbRemind.Value, tbRMB.Text.Trim() == "" ? 0 : Convert.ToDecimal(tbRMB.Text.Trim()), EscapeSql(cmbLimite.Text),
                        EscapeSql(tbPayPw.Text.Trim()), EscapeSql(cmbUseUser.Text), EscapeSql(tbRemark.Text.Trim()), EscapeSql(cmbPrintModel.Text),
                        System.DateTime.Now, Convert.ToInt32(cmbNoteNo.SelectedValue), EscapeSql(cmbUseDepartment.Text), EscapeSql(tbNCount.Text.Trim()), EscapeSql(tbNNumber.Text.Trim()),
                        EscapeSql(tbPayeeBank.Text.Trim()), EscapeSql(tbPayerBank.Text.Trim()));

            // Update errors are shown here and return false, so btnConfirm_Click neither prints
            // nor previews a slip that was not claimed.
            try
            {
                // Only this call is guarded here. A conversion error while building the statement,
                // such as an amount Convert.ToDecimal cannot parse, is raised before the try and
                // reaches the catch in btnConfirm_Click.
                sqlHelper.executeNonQuery(sqlUpdate, "update");
                MessageBox.Show("领用票据成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("领用票据失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// 确认 修改数据库
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // With no listed slip there is nothing to claim, and SelectedValue would be null.
            if (cmbNoteNo.Items.Count == 0)
            {
                MessageBox.Show("请选择票据！");
                return;
            }

            try
            {
                // alreayUse has already shown its own failure message, so this returns without
                // printing or previewing.
                if (!alreayUse())
                {
                    return;
                }
                //先用已领用这个方法进行修改后再进入打印模式
                #region 打印模式
                if (cbxPrint.Checked)
                {
                    // The window is never shown on this path, so its Load handler is called by
                    // hand to run the setup that Show would otherwise trigger.
                    BrivavioProject brivavioProject = new BrivavioProject();
                    brivavioProject.BrivavioProject_Load(brivavioProject, new EventArgs());
                    // cmbPrintModel.Text is appended to the Model folder; the last part of the
                    // path names the saved template.
                    brivavioProject.SelectShowFrm(Application.StartupPath + "\\Model\\" + cmbPrintModel.Text, Convert.ToInt32(cmbNoteNo.SelectedValue));
                    // The template is filled from the row just saved, so the printout shows what
                    // was written to the database.
                    InitNoteData(brivavioProject.fcActive, Convert.ToInt32(cmbNoteNo.SelectedValue));
                    System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
                    printDialog.Document = brivavioProject.printDocument;
                    // Nothing is printed if the dialog is cancelled. The slip stays claimed either
                    // way.
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            brivavioProject.printDocument.Print();
                            MessageBox.Show("打印成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "打印出错 ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            //发送 EndPrint 事件
                            brivavioProject.printDocument.PrintController.OnEndPrint(brivavioProject.printDocument, new PrintEventArgs());
                        }
                    }
                }
                #endregion
                #region 打印预览
                // The preview window is shown first, which raises its own Load, then the template
                // is opened and filled the same way as for printing. The print and preview boxes
                // disable each other, so normally only one of these two branches runs.
                if (cbxPreview.Checked)
                {
                    BrivavioProject brivavioProject = new BrivavioProject();
                    brivavioProject.Show();
                    brivavioProject.SelectShowFrm(Application.StartupPath + "\\Model\\" + cmbPrintModel.Text, Convert.ToInt32(cmbNoteNo.SelectedValue));
                    InitNoteData(brivavioProject.fcActive, Convert.ToInt32(cmbNoteNo.SelectedValue));
                }

                #endregion
                // Reloading drops the slip just claimed, now at StateID 2, from the list and
                // selects the next unused one.
                if (cbxContinueUse.Checked)
                {
                    InitData();
                }
            }
            catch (Exception except)
            {
                // Errors from building the update, from opening a template or from filling it are
                // shown here. The slip may already be claimed by then.
                MessageBox.Show(except.Message);
            }
        }


        /// 初始赋值打印票据的方法
        /// 
        public void InitNoteData(FrmContent fcNote, int noteId)
        {
            // There is no StateID filter here, so this still finds the slip after alreayUse has
            // set it to 2.
            string sqlNote = "select * from NoteManageList where ID=" + noteId;
            // Each block below looks up a child of the form's "Panel" control by its Chinese field
            // name and fills it only if it exists with the expected type, so a template without
            // that field is skipped. For the amount, the limit is set before the text, and then
            // the box's own click and lost-focus handlers are called with both values in place.
            // The date is sent through the calendar's DateSelected handler with RemitDate as the
            // end of the range.
            DataTable dtNote = sqlHelper.executeNonQuery(sqlNote);

            //大写金额
            if (fcNote.Controls["Panel"].Controls["大写金额"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).limitation = dtNote.Rows[0]["Limitation"].ToString();
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).Text = dtNote.Rows[0]["Money"].ToString();
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).MyTextBox_Click(fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox, null);
                (fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox).MyTextBox_LostFocus(fcNote.Controls["Panel"].Controls["大写金额"] as MyTextBox, null);
            }
            //日期
            if (fcNote.Controls["Panel"].Controls["日期"] is MyMonthCalendar)
            {
                (fcNote.Controls["Panel"].Controls["日期"] as MyMonthCalendar).monthCanlendar_DateSelected(fcNote.Controls["Panel"].Controls["日期"],
                       new DateRangeEventArgs(new DateTime(), Convert.ToDateTime(dtNote.Rows[0]["RemitDate"].ToString())));
            }
            //出票人全称
            if (fcNote.Controls["Panel"].Controls["出票人全称"] is  ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["出票人全称"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["Payer"].ToString();
            }
            //出票人账号
            if (fcNote.Controls["Panel"].Controls["出票人账号"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["出票人账号"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["PayerAcct"].ToString();
            }
            // 出票人开户银行
            if (fcNote.Controls["Panel"].Controls["出票人开户银行"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["出票人开户银行"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["PayerBank"].ToString();
            }
            //收款人全称
            if (fcNote.Controls["Panel"].Controls["收款人全称"] is MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["收款人全称"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["Payee"].ToString();
            }
            //收款人账号
            if (fcNote.Controls["Panel"].Controls["收款人账号"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["收款人账号"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["PayeeAcct"].ToString();
            }
            //收款人开户银行
            if (fcNote.Controls["Panel"].Controls["收款人开户银行"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["收款人开户银行"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["PayeeBank"].ToString();
            }
            //票据种类
            if (fcNote.Controls["Panel"].Controls["票据种类"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["票据种类"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["NCategory"].ToString();
            }
            //票据张数
            if (fcNote.Controls["Panel"].Controls["票据张数"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["票据张数"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["NCount"].ToString();
            }
            //票据号码
            if (fcNote.Controls["Panel"].Controls["票据号码"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["票据号码"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["NNumber"].ToString();
            }
            //备注
            if (fcNote.Controls["Panel"].Controls["备注"] is ALNORA.Controls.MyTextBox)
            {
                (fcNote.Controls["Panel"].Controls["备注"] as ALNORA.Controls.MyTextBox).Text = dtNote.Rows[0]["Remark"].ToString();
            }
        }

        //打印 checked
        private void cbxPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Print and preview exclude each other. Checking this box disables preview, and
            // unchecking it enables preview again.
            if (cbxPrint.Checked)
            {
                cbxPreview.Enabled = false;
            }
            else
            {
                cbxPreview.Enabled = true;
            }
        }
        //打印预览 checked
        private void cbxPreview_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors cbxPrint_CheckedChanged, so at most one of the two boxes can be checked at a
            // time.
            if (cbxPreview.Checked)
            {
                cbxPrint.Enabled = false;
            }
            else
            {
                cbxPrint.Enabled = true;
            }
        }




    }
}

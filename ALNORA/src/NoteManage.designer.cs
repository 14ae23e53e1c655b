namespace ALNORA
{
    partial class NoteManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteManage));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddNote = new System.Windows.Forms.ToolStripButton();
            this.dgvNoteManage = new System.Windows.Forms.DataGridView();
            this.NoteNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purseID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoteState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoteModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayPw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HangHao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayeeAcct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayeeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayerAcct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Purpose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WriteOffMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Limitation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsCancel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsPrint = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemitDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WriteOffDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VerifyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemindDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseDepartment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WriteOffUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VerifyUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WriteOffRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VerifyRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PeriodDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Currency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegistrantUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportSheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportShi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExportSheng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExportShi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ordinary = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Urgent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNoteManage)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddNote});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(841, 40);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddNote
            // 
            this.tsbAddNote.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddNote.Image")));
            this.tsbAddNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddNote.Name = "tsbAddNote";
            this.tsbAddNote.Size = new System.Drawing.Size(84, 37);
            this.tsbAddNote.Text = "添加空白票据";
            this.tsbAddNote.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAddNote.Click += new System.EventHandler(this.tsbAddNote_Click);
            // 
            // dgvNoteManage
            // 
            this.dgvNoteManage.AllowUserToAddRows = false;
            this.dgvNoteManage.AllowUserToDeleteRows = false;
            this.dgvNoteManage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNoteManage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NoteNumber,
            this.ID,
            this.purseID,
            this.NoteState,
            this.NoteModel,
            this.PayPw,
            this.HangHao,
            this.Payee,
            this.PayeeAcct,
            this.PayeeID,
            this.Payer,
            this.PayerAcct,
            this.PayerID,
            this.Purpose,
            this.Money,
            this.WriteOffMoney,
            this.Limitation,
            this.IsCancel,
            this.IsPrint,
            this.CreateDate,
            this.RemitDate,
            this.UseDate,
            this.WriteOffDate,
            this.VerifyDate,
            this.RemindDate,
            this.UseDepartment,
            this.UseUser,
            this.WriteOffUser,
            this.VerifyUser,
            this.Remark,
            this.WriteOffRemark,
            this.VerifyRemark,
            this.PeriodDate,
            this.Currency,
            this.RegistrantUser,
            this.ImportSheng,
            this.ImportShi,
            this.ExportSheng,
            this.ExportShi,
            this.Ordinary,
            this.Urgent,
            this.NCategory,
            this.NCount,
            this.NNumber});
            this.dgvNoteManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNoteManage.Location = new System.Drawing.Point(0, 40);
            this.dgvNoteManage.MultiSelect = false;
            this.dgvNoteManage.Name = "dgvNoteManage";
            this.dgvNoteManage.ReadOnly = true;
            this.dgvNoteManage.RowTemplate.Height = 23;
            this.dgvNoteManage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNoteManage.Size = new System.Drawing.Size(841, 377);
            this.dgvNoteManage.TabIndex = 1;
            // 
            // NoteNumber
            // 
            this.NoteNumber.DataPropertyName = "NoteNumber";
            this.NoteNumber.HeaderText = "支票号码";
            this.NoteNumber.Name = "NoteNumber";
            this.NoteNumber.ReadOnly = true;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // purseID
            // 
            this.purseID.DataPropertyName = "purseID";
            this.purseID.HeaderText = "purseID";
            this.purseID.Name = "purseID";
            this.purseID.ReadOnly = true;
            this.purseID.Visible = false;
            // 
            // NoteState
            // 
            this.NoteState.DataPropertyName = "NoteState";
            this.NoteState.HeaderText = "票据状态";
            this.NoteState.Name = "NoteState";
            this.NoteState.ReadOnly = true;
            // 
            // NoteModel
            // 
            this.NoteModel.DataPropertyName = "NoteModel";
            this.NoteModel.HeaderText = "打印模板";
            this.NoteModel.Name = "NoteModel";
            this.NoteModel.ReadOnly = true;
            // 
            // PayPw
            // 
            this.PayPw.DataPropertyName = "PayPw";
            this.PayPw.HeaderText = "支付密码";
            this.PayPw.Name = "PayPw";
            this.PayPw.ReadOnly = true;
            // 
            // HangHao
            // 
            this.HangHao.DataPropertyName = "HangHao";
            this.HangHao.HeaderText = "行号";
            this.HangHao.Name = "HangHao";
            this.HangHao.ReadOnly = true;
            // 
            // Payee
            // 
            this.Payee.DataPropertyName = "Payee";
            this.Payee.HeaderText = "收款人";
            this.Payee.Name = "Payee";
            this.Payee.ReadOnly = true;
            // 
            // PayeeAcct
            // 
            this.PayeeAcct.DataPropertyName = "PayeeAcct";
            this.PayeeAcct.HeaderText = "收款人账号";
            this.PayeeAcct.Name = "PayeeAcct";
            this.PayeeAcct.ReadOnly = true;
            // 
            // PayeeID
            // 
            this.PayeeID.DataPropertyName = "PayeeID";
            this.PayeeID.HeaderText = "收款人ID";
            this.PayeeID.Name = "PayeeID";
            this.PayeeID.ReadOnly = true;
            this.PayeeID.Visible = false;
            // 
            // Payer
            // 
            this.Payer.DataPropertyName = "Payer";
            this.Payer.HeaderText = "付款人";
            this.Payer.Name = "Payer";
            this.Payer.ReadOnly = true;
            // 
            // PayerAcct
            // 
            this.PayerAcct.DataPropertyName = "PayerAcct";
            this.PayerAcct.HeaderText = "付款人账号";
            this.PayerAcct.Name = "PayerAcct";
            this.PayerAcct.ReadOnly = true;
            // 
            // PayerID
            // 
            this.PayerID.DataPropertyName = "PayerID";
            this.PayerID.HeaderText = "付款人ID";
            this.PayerID.Name = "PayerID";
            this.PayerID.ReadOnly = true;
            this.PayerID.Visible = false;
            // 
            // Purpose
            // 
            this.Purpose.DataPropertyName = "Purpose";
            this.Purpose.HeaderText = "用途";
            this.Purpose.Name = "Purpose";
            this.Purpose.ReadOnly = true;
            // 
            // Money
            // 
            this.Money.DataPropertyName = "Money";
            this.Money.HeaderText = "金额";
            this.Money.Name = "Money";
            this.Money.ReadOnly = true;
            // 
            // WriteOffMoney
            // 
            this.WriteOffMoney.DataPropertyName = "WriteOffMoney";
            this.WriteOffMoney.HeaderText = "报销金额";
            this.WriteOffMoney.Name = "WriteOffMoney";
            this.WriteOffMoney.ReadOnly = true;
            // 
            // Limitation
            // 
            this.Limitation.DataPropertyName = "Limitation";
            this.Limitation.HeaderText = "限额";
            this.Limitation.Name = "Limitation";
            this.Limitation.ReadOnly = true;
            // 
            // IsCancel
            // 
            this.IsCancel.DataPropertyName = "IsCancel";
            this.IsCancel.HeaderText = "是否作废";
            this.IsCancel.Name = "IsCancel";
            this.IsCancel.ReadOnly = true;
            // 
            // IsPrint
            // 
            this.IsPrint.DataPropertyName = "IsPrint";
            this.IsPrint.HeaderText = "是否打印";
            this.IsPrint.Name = "IsPrint";
            this.IsPrint.ReadOnly = true;
            // 
            // CreateDate
            // 
            this.CreateDate.DataPropertyName = "CreateDate";
            this.CreateDate.HeaderText = "购买日期";
            this.CreateDate.Name = "CreateDate";
            this.CreateDate.ReadOnly = true;
            // 
            // RemitDate
            // 
            this.RemitDate.DataPropertyName = "RemitDate";
            this.RemitDate.HeaderText = "出票日期";
            this.RemitDate.Name = "RemitDate";
            this.RemitDate.ReadOnly = true;
            // 
            // UseDate
            // 
            this.UseDate.DataPropertyName = "UseDate";
            this.UseDate.HeaderText = "领用日期";
            this.UseDate.Name = "UseDate";
            this.UseDate.ReadOnly = true;
            // 
            // WriteOffDate
            // 
            this.WriteOffDate.DataPropertyName = "WriteOffDate";
            this.WriteOffDate.HeaderText = "报销日期";
            this.WriteOffDate.Name = "WriteOffDate";
            this.WriteOffDate.ReadOnly = true;
            // 
            // VerifyDate
            // 
            this.VerifyDate.DataPropertyName = "VerifyDate";
            this.VerifyDate.HeaderText = "核销日期";
            this.VerifyDate.Name = "VerifyDate";
            this.VerifyDate.ReadOnly = true;
            // 
            // RemindDate
            // 
            this.RemindDate.DataPropertyName = "RemindDate";
            this.RemindDate.HeaderText = "报销提醒日期";
            this.RemindDate.Name = "RemindDate";
            this.RemindDate.ReadOnly = true;
            // 
            // UseDepartment
            // 
            this.UseDepartment.DataPropertyName = "UseDepartment";
            this.UseDepartment.HeaderText = "领用部门";
            this.UseDepartment.Name = "UseDepartment";
            this.UseDepartment.ReadOnly = true;
            // 
            // UseUser
            // 
            this.UseUser.DataPropertyName = "UseUser";
            this.UseUser.HeaderText = "领用人";
            this.UseUser.Name = "UseUser";
            this.UseUser.ReadOnly = true;
            // 
            // WriteOffUser
            // 
            this.WriteOffUser.DataPropertyName = "WriteOffUser";
            this.WriteOffUser.HeaderText = "报销人";
            this.WriteOffUser.Name = "WriteOffUser";
            this.WriteOffUser.ReadOnly = true;
            // 
            // VerifyUser
            // 
            this.VerifyUser.DataPropertyName = "VerifyUser";
            this.VerifyUser.HeaderText = "核销人";
            this.VerifyUser.Name = "VerifyUser";
            this.VerifyUser.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // WriteOffRemark
            // 
            this.WriteOffRemark.DataPropertyName = "WriteOffRemark";
            this.WriteOffRemark.HeaderText = "报销人意见";
            this.WriteOffRemark.Name = "WriteOffRemark";
            this.WriteOffRemark.ReadOnly = true;
            // 
            // VerifyRemark
            // 
            this.VerifyRemark.DataPropertyName = "VerifyRemark";
            this.VerifyRemark.HeaderText = "核销人意见";
            this.VerifyRemark.Name = "VerifyRemark";
            this.VerifyRemark.ReadOnly = true;
            // 
            // PeriodDate
            // 
            this.PeriodDate.DataPropertyName = "PeriodDate";
            this.PeriodDate.HeaderText = "有效期";
            this.PeriodDate.Name = "PeriodDate";
            this.PeriodDate.ReadOnly = true;
            // 
            // Currency
            // 
            this.Currency.DataPropertyName = "Currency";
            this.Currency.HeaderText = "币别";
            this.Currency.Name = "Currency";
            this.Currency.ReadOnly = true;
            // 
            // RegistrantUser
            // 
            this.RegistrantUser.DataPropertyName = "RegistrantUser";
            this.RegistrantUser.HeaderText = "登记人";
            this.RegistrantUser.Name = "RegistrantUser";
            this.RegistrantUser.ReadOnly = true;
            // 
            // ImportSheng
            // 
            this.ImportSheng.DataPropertyName = "ImportSheng";
            this.ImportSheng.HeaderText = "汇入省";
            this.ImportSheng.Name = "ImportSheng";
            this.ImportSheng.ReadOnly = true;
            // 
            // ImportShi
            // 
            this.ImportShi.DataPropertyName = "ImportShi";
            this.ImportShi.HeaderText = "汇入市";
            this.ImportShi.Name = "ImportShi";
            this.ImportShi.ReadOnly = true;
            // 
            // ExportSheng
            // 
            this.ExportSheng.DataPropertyName = "ExportSheng";
            this.ExportSheng.HeaderText = "汇出省";
            this.ExportSheng.Name = "ExportSheng";
            this.ExportSheng.ReadOnly = true;
            // 
            // ExportShi
            // 
            this.ExportShi.DataPropertyName = "ExportShi";
            this.ExportShi.HeaderText = "汇出市";
            this.ExportShi.Name = "ExportShi";
            this.ExportShi.ReadOnly = true;
            // 
            // Ordinary
            // 
            this.Ordinary.DataPropertyName = "Ordinary";
            this.Ordinary.HeaderText = "普通";
            this.Ordinary.Name = "Ordinary";
            this.Ordinary.ReadOnly = true;
            // 
            // Urgent
            // 
            this.Urgent.DataPropertyName = "Urgent";
            this.Urgent.HeaderText = "加急";
            this.Urgent.Name = "Urgent";
            this.Urgent.ReadOnly = true;
            // 
            // NCategory
            // 
            this.NCategory.DataPropertyName = "NCategory";
            this.NCategory.HeaderText = "票据种类";
            this.NCategory.Name = "NCategory";
            this.NCategory.ReadOnly = true;
            // 
            // NCount
            // 
            this.NCount.DataPropertyName = "NCount";
            this.NCount.HeaderText = "票据张数";
            this.NCount.Name = "NCount";
            this.NCount.ReadOnly = true;
            // 
            // NNumber
            // 
            this.NNumber.DataPropertyName = "NNumber";
            this.NNumber.HeaderText = "票据号码";
            this.NNumber.Name = "NNumber";
            this.NNumber.ReadOnly = true;
            // 
            // NoteManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 417);
            this.Controls.Add(this.dgvNoteManage);
            this.Controls.Add(this.toolStrip1);
            this.Name = "NoteManage";
            this.Text = "票据管理";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.NoteManage_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNoteManage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddNote;
        private System.Windows.Forms.DataGridView dgvNoteManage;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoteNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn purseID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoteState;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoteModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayPw;
        private System.Windows.Forms.DataGridViewTextBoxColumn HangHao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Payee;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayeeAcct;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayeeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Payer;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayerAcct;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Purpose;
        private System.Windows.Forms.DataGridViewTextBoxColumn Money;
        private System.Windows.Forms.DataGridViewTextBoxColumn WriteOffMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn Limitation;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsCancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemitDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn WriteOffDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn VerifyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemindDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseDepartment;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn WriteOffUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn VerifyUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn WriteOffRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn VerifyRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn PeriodDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Currency;
        private System.Windows.Forms.DataGridViewTextBoxColumn RegistrantUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportSheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportShi;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExportSheng;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExportShi;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Ordinary;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Urgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn NCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn NCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn NNumber;
    }
}

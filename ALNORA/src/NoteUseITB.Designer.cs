namespace ALNORA
{
    partial class NoteUseITB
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbNNumber = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbNCount = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbNCategory = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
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
            this.progressBar.Location = new System.Drawing.Point(103, 88);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbNNumber);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.tbNCount);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.tbNCategory);
            this.groupBox1.Controls.Add(this.label19);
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
            this.groupBox1.Size = new System.Drawing.Size(577, 373);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "领用--进账单";
            // 
            // tbNNumber
            // 
            this.tbNNumber.Location = new System.Drawing.Point(92, 234);
            this.tbNNumber.Name = "tbNNumber";
            this.tbNNumber.Size = new System.Drawing.Size(190, 21);
            this.tbNNumber.TabIndex = 77;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(31, 237);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 76;
            this.label21.Text = "票据号码：";
            // 
            // tbNCount
            // 
            this.tbNCount.Location = new System.Drawing.Point(354, 206);
            this.tbNCount.Name = "tbNCount";
            this.tbNCount.Size = new System.Drawing.Size(217, 21);
            this.tbNCount.TabIndex = 75;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(288, 211);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 74;
            this.label20.Text = "票据张数：";
            // 
            // tbNCategory
            // 
            this.tbNCategory.Location = new System.Drawing.Point(92, 207);
            this.tbNCategory.Name = "tbNCategory";
            this.tbNCategory.Size = new System.Drawing.Size(190, 21);
            this.tbNCategory.TabIndex = 73;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(31, 210);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 72;
            this.label19.Text = "票据种类：";
            // 
            // cmbUseDepartment
            // 
            this.cmbUseDepartment.FormattingEnabled = true;
            this.cmbUseDepartment.Location = new System.Drawing.Point(354, 288);
            this.cmbUseDepartment.Name = "cmbUseDepartment";
            this.cmbUseDepartment.Size = new System.Drawing.Size(79, 20);
            this.cmbUseDepartment.TabIndex = 71;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(288, 291);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 70;
            this.label18.Text = "领用部门：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(542, 239);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 69;
            this.label17.Text = "天后";
            // 
            // tbPayerAcct
            // 
            this.tbPayerAcct.Location = new System.Drawing.Point(92, 153);
            this.tbPayerAcct.Name = "tbPayerAcct";
            this.tbPayerAcct.Size = new System.Drawing.Size(479, 21);
            this.tbPayerAcct.TabIndex = 68;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 156);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 67;
            this.label16.Text = "出票人账号：";
            // 
            // tbPayeeBank
            // 
            this.tbPayeeBank.Location = new System.Drawing.Point(93, 99);
            this.tbPayeeBank.Name = "tbPayeeBank";
            this.tbPayeeBank.Size = new System.Drawing.Size(478, 21);
            this.tbPayeeBank.TabIndex = 66;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 102);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 65;
            this.label15.Text = "收款人开户行：";
            // 
            // cmbPrintModel
            // 
            this.cmbPrintModel.FormattingEnabled = true;
            this.cmbPrintModel.Location = new System.Drawing.Point(93, 342);
            this.cmbPrintModel.Name = "cmbPrintModel";
            this.cmbPrintModel.Size = new System.Drawing.Size(479, 20);
            this.cmbPrintModel.TabIndex = 64;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(31, 345);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 63;
            this.label14.Text = "打印模板：";
            // 
            // tbRemark
            // 
            this.tbRemark.Location = new System.Drawing.Point(93, 315);
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.Size = new System.Drawing.Size(479, 21);
            this.tbRemark.TabIndex = 62;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(55, 318);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 61;
            this.label13.Text = "备注：";
            // 
            // cmbUseUser
            // 
            this.cmbUseUser.FormattingEnabled = true;
            this.cmbUseUser.Location = new System.Drawing.Point(488, 288);
            this.cmbUseUser.Name = "cmbUseUser";
            this.cmbUseUser.Size = new System.Drawing.Size(84, 20);
            this.cmbUseUser.TabIndex = 60;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(439, 291);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 59;
            this.label12.Text = "领用人：";
            // 
            // tbPayPw
            // 
            this.tbPayPw.Location = new System.Drawing.Point(93, 288);
            this.tbPayPw.Name = "tbPayPw";
            this.tbPayPw.Size = new System.Drawing.Size(189, 21);
            this.tbPayPw.TabIndex = 58;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(31, 291);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 57;
            this.label11.Text = "支付密码：";
            // 
            // cmbLimite
            // 
            this.cmbLimite.FormattingEnabled = true;
            this.cmbLimite.Location = new System.Drawing.Point(354, 261);
            this.cmbLimite.Name = "cmbLimite";
            this.cmbLimite.Size = new System.Drawing.Size(218, 20);
            this.cmbLimite.TabIndex = 56;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(312, 264);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 55;
            this.label10.Text = "限额：";
            // 
            // tbRMB
            // 
            this.tbRMB.Location = new System.Drawing.Point(93, 261);
            this.tbRMB.Name = "tbRMB";
            this.tbRMB.Size = new System.Drawing.Size(189, 21);
            this.tbRMB.TabIndex = 54;
            this.tbRMB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRMB_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 264);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 53;
            this.label9.Text = "开票金额：";
            // 
            // tbRemind
            // 
            this.tbRemind.Location = new System.Drawing.Point(354, 234);
            this.tbRemind.Name = "tbRemind";
            this.tbRemind.Size = new System.Drawing.Size(188, 21);
            this.tbRemind.TabIndex = 52;
            this.tbRemind.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(288, 239);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 51;
            this.label8.Text = "报销提醒：";
            // 
            // tbPayerBank
            // 
            this.tbPayerBank.Location = new System.Drawing.Point(93, 180);
            this.tbPayerBank.Name = "tbPayerBank";
            this.tbPayerBank.Size = new System.Drawing.Size(479, 21);
            this.tbPayerBank.TabIndex = 48;
            // 
            // tbPayer
            // 
            this.tbPayer.Location = new System.Drawing.Point(92, 126);
            this.tbPayer.Name = "tbPayer";
            this.tbPayer.Size = new System.Drawing.Size(479, 21);
            this.tbPayer.TabIndex = 47;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 183);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 46;
            this.label6.Text = "出票人开户行：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 45;
            this.label5.Text = "出票人：";
            // 
            // tbPayeeAcct
            // 
            this.tbPayeeAcct.Location = new System.Drawing.Point(93, 73);
            this.tbPayeeAcct.Name = "tbPayeeAcct";
            this.tbPayeeAcct.Size = new System.Drawing.Size(479, 21);
            this.tbPayeeAcct.TabIndex = 44;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 43;
            this.label4.Text = "收款人账号：";
            // 
            // tbPayee
            // 
            this.tbPayee.Location = new System.Drawing.Point(93, 46);
            this.tbPayee.Name = "tbPayee";
            this.tbPayee.Size = new System.Drawing.Size(479, 21);
            this.tbPayee.TabIndex = 42;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 41;
            this.label3.Text = "收款人：";
            // 
            // dtpNoteDate
            // 
            this.dtpNoteDate.Location = new System.Drawing.Point(372, 18);
            this.dtpNoteDate.Name = "dtpNoteDate";
            this.dtpNoteDate.Size = new System.Drawing.Size(200, 21);
            this.dtpNoteDate.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(312, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "票面日期：";
            // 
            // cbxPeriod
            // 
            this.cbxPeriod.AutoSize = true;
            this.cbxPeriod.Location = new System.Drawing.Point(235, 20);
            this.cbxPeriod.Name = "cbxPeriod";
            this.cbxPeriod.Size = new System.Drawing.Size(72, 16);
            this.cbxPeriod.TabIndex = 38;
            this.cbxPeriod.Text = "有效期内";
            this.cbxPeriod.UseVisualStyleBackColor = true;
            this.cbxPeriod.CheckedChanged += new System.EventHandler(this.cbxPeriod_CheckedChanged);
            // 
            // cmbNoteNo
            // 
            this.cmbNoteNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoteNo.FormattingEnabled = true;
            this.cmbNoteNo.Location = new System.Drawing.Point(93, 18);
            this.cmbNoteNo.Name = "cmbNoteNo";
            this.cmbNoteNo.Size = new System.Drawing.Size(121, 20);
            this.cmbNoteNo.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 36;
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
            this.groupBox2.Location = new System.Drawing.Point(12, 391);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(577, 49);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作";
            // 
            // cbxContinueUse
            // 
            this.cbxContinueUse.AutoSize = true;
            this.cbxContinueUse.Location = new System.Drawing.Point(169, 20);
            this.cbxContinueUse.Name = "cbxContinueUse";
            this.cbxContinueUse.Size = new System.Drawing.Size(72, 16);
            this.cbxContinueUse.TabIndex = 13;
            this.cbxContinueUse.Text = "连续领用";
            this.cbxContinueUse.UseVisualStyleBackColor = true;
            // 
            // cbxPreview
            // 
            this.cbxPreview.AutoSize = true;
            this.cbxPreview.Location = new System.Drawing.Point(91, 20);
            this.cbxPreview.Name = "cbxPreview";
            this.cbxPreview.Size = new System.Drawing.Size(72, 16);
            this.cbxPreview.TabIndex = 12;
            this.cbxPreview.Text = "打印预览";
            this.cbxPreview.UseVisualStyleBackColor = true;
            this.cbxPreview.CheckedChanged += new System.EventHandler(this.cbxPreview_CheckedChanged);
            // 
            // cbxPrint
            // 
            this.cbxPrint.AutoSize = true;
            this.cbxPrint.Location = new System.Drawing.Point(37, 20);
            this.cbxPrint.Name = "cbxPrint";
            this.cbxPrint.Size = new System.Drawing.Size(48, 16);
            this.cbxPrint.TabIndex = 11;
            this.cbxPrint.Text = "打印";
            this.cbxPrint.UseVisualStyleBackColor = true;
            this.cbxPrint.CheckedChanged += new System.EventHandler(this.cbxPrint_CheckedChanged);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(476, 16);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(395, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(314, 16);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 8;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // NoteUseITB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(601, 449);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NoteUseITB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "票据领用";
            this.Load += new System.EventHandler(this.NoteUseITB_Load);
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

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbNNumber;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbNCount;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbNCategory;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbUseDepartment;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox tbPayerAcct;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox tbPayeeBank;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbPrintModel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbRemark;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbUseUser;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbPayPw;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbLimite;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbRMB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown tbRemind;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbPayerBank;
        public System.Windows.Forms.TextBox tbPayer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbPayeeAcct;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbPayee;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpNoteDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbxPeriod;
        private System.Windows.Forms.ComboBox cmbNoteNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbxContinueUse;
        private System.Windows.Forms.CheckBox cbxPreview;
        private System.Windows.Forms.CheckBox cbxPrint;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirm;
    }
}

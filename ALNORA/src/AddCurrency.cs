/*
 * Dialog that adds a currency name and symbol to the Currency table after checking that both are
 * filled in and the name is not already there. When it is built with a combo box, a successful
 * insert also reloads that combo box from the table so the caller shows the new entry. Enter moves
 * focus onward and Escape closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALNORA
{
	public class AddCurrency : Form
	{
		private ComboBox cmbMoney;
		private System.ComponentModel.IContainer components;

		private SqlHelper sqlHelper=new SqlHelper();

		/// <summary>
		/// The combo box belongs to the caller; this form only rebinds its data source after an
		/// insert.
		/// </summary>
		public AddCurrency(ComboBox cmb)
		{
			cmbMoney=cmb;
			InitializeComponent();
		}
		public AddCurrency()
		{
			InitializeComponent();
		}

		private void AddCurrency_Load(object sender, EventArgs e)
		{
		}

		private void btnCurrency_Click(object sender, EventArgs e)
		{
			if (tbName.Text.Trim()=="")
			{
				MessageBox.Show("币别名称不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				tbName.Focus();
				return;
			}
			if(tbSymbol.Text.Trim()=="")
			{
				MessageBox.Show("币别符号不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				tbSymbol.Focus();
				return;
			}
			// The match is exact on the trimmed name, with quotes doubled for the SQL literal.
			string sql="select * from [Currency] where MoneyName='"+tbName.Text.Trim().Replace("'","''")+"'";
			if(sqlHelper.executeNonQuery(sql).Rows.Count>0)
			{
				MessageBox.Show("系统中存在这种币别名称,请重新填写其他名称！");
				tbName.Text="";
				tbName.Focus();
				return;
			}
			// Name and symbol are stored trimmed, each quote doubled.
			string insertSql="insert into [Currency]([MoneyName],[MoneySymbol]) Values('"+tbName.Text.Trim().Replace("'","''")+"','"+tbSymbol.Text.Trim().Replace("'","''")+"')";
			try
			{
				if(cmbMoney!=null)
				{
					// The binding is removed after the insert, so a failed insert leaves it, and
					// before Items.Clear, which a data-bound combo box does not allow. Index 0
					// exists after the reload because the row just inserted is in the table.
					sqlHelper.executeNonQuery(insertSql,"insert");
					cmbMoney.DataSource=null;
					cmbMoney.Items.Clear();
					cmbMoney.DataSource=sqlHelper.executeNonQuery("select * from [Currency]");
                    cmbMoney.DisplayMember="MoneyName";
                    cmbMoney.SelectedIndex = 0; 
				}
				else
				{
					sqlHelper.executeNonQuery(insertSql,"insert");
				}
				// Reached only when the insert, and any combo box reload, did not throw.
				MessageBox.Show("添加币别成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				Close();
			}
			catch(Exception )
			{
				MessageBox.Show("添加币别失败！");
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void AddCurrency_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter is turned into Tab, which moves focus to the next control in tab order.
			if(e.KeyCode==Keys.Enter)
			{
				SendKeys.Send("{Tab}");
			}
			if(e.KeyCode==Keys.Escape)
				Close();
		}
		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCurrency));
			this.groupBox1 = new GroupBox();
			this.button1 = new Button();
			this.btnCurrency = new Button();
			this.tbSymbol = new TextBox();
			this.label2 = new Label();
			this.tbName = new TextBox();
			this.label1 = new Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.btnCurrency);
			this.groupBox1.Controls.Add(this.tbSymbol);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.tbName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(246, 132);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "定义您自己的币别";
			// 
			// button1
			// 
			this.button1.Location = new Point(127, 93);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 33);
			this.button1.TabIndex = 4;
			this.button1.Text = "关闭(&D)";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// btnCurrency
			// 
			this.btnCurrency.Location = new Point(46, 93);
			this.btnCurrency.Name = "btnCurrency";
			this.btnCurrency.Size = new Size(75, 33);
			this.btnCurrency.TabIndex = 3;
			this.btnCurrency.Text = "增加(&C)";
			this.btnCurrency.UseVisualStyleBackColor = true;
			this.btnCurrency.Click += new EventHandler(this.btnCurrency_Click);
			// 
			// tbSymbol
			// 
			this.tbSymbol.Location = new Point(85, 60);
			this.tbSymbol.Name = "tbSymbol";
			this.tbSymbol.Size = new Size(126, 21);
			this.tbSymbol.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(27, 63);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "币别符号：";
			// 
			// tbName
			// 
			this.tbName.Location = new Point(85, 27);
			this.tbName.Name = "tbName";
			this.tbName.Size = new Size(126, 21);
			this.tbName.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(27, 30);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "币别名称：";
			// 
			// AddCurrency
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new Size(270, 157);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddCurrency";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "添加币别";
			this.Load += new EventHandler(this.AddCurrency_Load);
			this.KeyDown += new KeyEventHandler(this.AddCurrency_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        private GroupBox groupBox1;
        private Button btnCurrency;
        private TextBox tbSymbol;
        private Label label2;
        private TextBox tbName;
        private Label label1;
        private Button button1;
	}
}

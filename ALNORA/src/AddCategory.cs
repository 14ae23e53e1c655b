/*
 * Dialog that creates a custom note category. The confirm button checks the trimmed name, rejects
 * names already in NoteType, inserts the row with a bitmap icon, and then adds a matching "YKP-"
 * note purse linked to the new category's ID. InsertCategory must run before AddCategoryTempPurse,
 * because the purse step reads the new row's ID back by name. Both steps use the one SqlHelper
 * instance, and InsertCategory adds its parameters to that helper's cmd. Escape or the close
 * button dismisses the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ALNORA.Properties;

namespace ALNORA
{
	public class AddCategory : Form
	{
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private Button button1;
		private TextBox textBox1;
		private Label label1;
		private Button button2;
		private SqlHelper sqlHelper=new SqlHelper();

		public AddCategory()
		{
			InitializeComponent();
			// Enter in the text box runs button1_Click.
			this.AcceptButton = button1;
		}

		private void AddCategory_Load(object sender, EventArgs e)
		{

		}

		private void button1_Click(object sender, EventArgs e)
		{
			string categoryName = "";
			if (textBox1.Text.Trim()=="")
			{
				MessageBox.Show("自定义类别名称不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				textBox1.Text="";
				textBox1.Focus();
				return;
			}
			categoryName = textBox1.Text.Trim();

			// Any one of these characters, including the full-width colon '：', rejects the name
			// and clears the box.
			if (categoryName.Contains("/") ||
				categoryName.Contains("\\") ||
				categoryName.Contains(":") ||
				categoryName.Contains("*") ||
				categoryName.Contains("\"") ||
				categoryName.Contains("<") ||
				categoryName.Contains(">") ||
				categoryName.Contains("|") ||
				categoryName.Contains("："))
			{
				MessageBox.Show("自定义类别中名称中不能出现以下特殊符号【/】【\\】【*】【:】【<】【>】【|】","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				textBox1.Text="";
				textBox1.Focus();
				return;
			}

			// Quotes are doubled so the name stays inside the SQL string literal; any matching row
			// stops the add before anything is written.
			string sql = "select * from NoteType where NoteTypeName='" + categoryName.Replace("'", "''") + "'";
			if (this.sqlHelper.executeNonQuery(sql).Rows.Count > 0)
			{
				MessageBox.Show("该类别已经存在，请将新建其他的类别","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return; 
			}

			try
			{
				// The success message appears before the purse step; a failed purse insert is
				// reported inside AddCategoryTempPurse, so the form still closes.
				InsertCategory(categoryName);
				MessageBox.Show("类别【" + categoryName + "】添加成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				AddCategoryTempPurse(categoryName);
				this.Close();
			}
			catch(Exception)
			{
				MessageBox.Show("类别【" + categoryName + "】添加失败！","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		public void AddCategoryTempPurse(string categoryName)
		{
		    //添加类别后默认添加名为YKP-categoryName的预开票票夹
		    string safeName = categoryName.Replace("'", "''");
		    // Takes ID from the first row whose name matches; Rows[0] throws if no row matches,
		    // and that exception is not caught in this method.
		    int noteTypeId = Convert.ToInt32(this.sqlHelper.executeNonQuery("select * from NoteType where noteTypeName='" + safeName + "'").Rows[0]["ID"]);  
		    // The purse is top level (parentId 0), not a system purse (0), stamped with the
		    // current local time as a default-format string, and linked by noteTypeId.
		    string sql = "insert into NotePurse(purseName,parentId,createDate,isSystemPurse,purseDesc,noteTypeId) Values('YKP-" + safeName + "',0,'" + DateTime.Now.ToString() + "',0,'此票夹为【" + safeName + "】预开票票夹！'," + noteTypeId+ ")";
			try
			{
				this.sqlHelper.executeNonQuery(sql,"insert");
			}
			catch(Exception)
			{
				MessageBox.Show("添加类别相应票夹失败，请联系管理员添加！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		public void InsertCategory(string categoryName)
		{
			// OLE DB binds parameters by position, so they are added below in the same order as
			// the placeholders here.
			string sql = "insert into NoteType(noteTypeName,isExpenditureType,isIncomeType,noteImg) Values(@noteTypeName,@isExpenditureType,@isIncomeType,@noteImg)";

			System.Data.OleDb.OleDbParameter nameParameter = new System.Data.OleDb.OleDbParameter("@noteTypeName",
				System.Data.OleDb.OleDbType.VarChar, 100);
			nameParameter.Value = categoryName;
			sqlHelper.cmd.Parameters.Add(nameParameter);

			System.Data.OleDb.OleDbParameter expenditureParameter = new System.Data.OleDb.OleDbParameter("@isExpenditureType",
				System.Data.OleDb.OleDbType.Boolean);
			// Each new category is flagged as both an expenditure and an income type.
			expenditureParameter.Value = true;
			sqlHelper.cmd.Parameters.Add(expenditureParameter);

			System.Data.OleDb.OleDbParameter incomeParameter = new System.Data.OleDb.OleDbParameter("@isIncomeType",
				System.Data.OleDb.OleDbType.Boolean);
			incomeParameter.Value = true;
			sqlHelper.cmd.Parameters.Add(incomeParameter);

			System.Data.OleDb.OleDbParameter imageParameter = new System.Data.OleDb.OleDbParameter("@noteImg",
				System.Data.OleDb.OleDbType.Binary);
			byte[] img;
			// The slogo icon is saved as BMP bytes; the stream is rewound to 0 before reading so
			// the whole image is copied into img.
			using (MemoryStream ms = new MemoryStream())
			{
				Image image = Resources.slogo.ToBitmap();
				image.Save(ms, ImageFormat.Bmp);
				image.Dispose();
				ms.Position = 0;
				img = new byte[ms.Length];
				ms.Read(img,0,img.Length);
			}
			imageParameter.Value = img;
			sqlHelper.cmd.Parameters.Add(imageParameter);
			sqlHelper.executeNonQuery(sql,"insert");
		}

		private void AddCategory_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Escape closes the dialog even while the text box has focus.
			if (e.KeyCode.ToString() == "Escape")
				this.Close();
		}

		private void button2_Click(object sender, EventArgs e)
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCategory));
			this.groupBox1 = new GroupBox();
			this.button2 = new Button();
			this.button1 = new Button();
			this.textBox1 = new TextBox();
			this.label1 = new Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(260, 109);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "新建类别";
			// 
			// button2
			// 
			this.button2.Location = new Point(142, 57);
			this.button2.Name = "button2";
			this.button2.Size = new Size(75, 38);
			this.button2.TabIndex = 3;
			this.button2.Text = "关闭(&D)";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new Point(50, 57);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 38);
			this.button1.TabIndex = 2;
			this.button1.Text = "确定(&C)";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new Point(101, 21);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(138, 21);
			this.textBox1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(30, 24);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "类别名称：";
			// 
			// AddCategory
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new Size(284, 133);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddCategory";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "类别管理";
			this.Load += new EventHandler(this.AddCategory_Load);
			this.KeyDown += new KeyEventHandler(this.AddCategory_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

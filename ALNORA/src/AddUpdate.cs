/*
 * Builds its input form at load time from the column list of table brivavio_<tableName>. Each
 * column name carries an order number before '|', the caption after it, and a trailing '*' for
 * fields that must be filled in and unique. Every column other than Id gets a label and a text box
 * named with the full column name, and those same boxes later produce the INSERT or UPDATE
 * statement. Before writing, check rejects empty or duplicate values in starred columns. After an
 * add the owning ContactCompanys list is refreshed and the boxes cleared for the next record;
 * after an edit the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ALNORA
{
	/// <summary>
	/// Add or edit dialog for one record of table brivavio_&lt;tableName&gt;, with one label and
	/// text box per column. hangHao 0 means add; any other value is the Id of the row to edit.
	/// </summary>
	public class AddUpdate : Form
	{
		/// <summary>
		/// 锁定单位信息维护表
		/// </summary>
		private const string dataBaseName = "单位信息维护表";
		/// <summary>
		/// 行号；如果为零表示添加，否则表示修改
		/// </summary>
		private int hangHao;
		/// <summary>
		/// 往来单位信息界面对象
		/// </summary>
		private ContactCompanys ccs;
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private Panel panel1;
		/// <summary>
		/// 表明数据库中对应的表的名字
		/// </summary>
		private string tableName="";
		/// <summary>
		/// Created here, but its caption, position, tab order and click handler are set in
		/// InitializeTextBox.
		/// </summary>
		Button btn=new Button();
		SqlHelper sqlHelp=new SqlHelper();

		public AddUpdate(string name,int rowId,ContactCompanys cc)
		{
			ccs=cc;
			tableName=name;
			hangHao=rowId;
			InitializeComponent();
			if(hangHao==0)
			{
				Text="添加信息";
			}
			else
			{
				Text="修改信息";
			}
			groupBox1.Text="【"+tableName+"】";
		}

        private void AddUpdate_Load(object sender, EventArgs e)
        {
            InitializeTextBox();
        }

        /// <summary>
        /// 该方法主要完成动态创建TextBox和它的相应的Label
        /// </summary>
        public void InitializeTextBox()
        {
            //用于计算宽度
            int max;//最长的数据库中的列的长度
            int firstRowTop = 20;//当前位置
            int k = 0;//用于计数的值
            DataTable dt = sqlHelp.getAllColumns(tableName);
            #region 测得具有最长长度的列名
            // Label width comes from the widest full column name in the form font, number prefix
            // and star included, so it is at least as wide as any shown caption.
            float maxLength = 0;
            Graphics g = Graphics.FromHwnd(Handle);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (g.MeasureString(dt.Rows[i]["COLUMN_NAME"].ToString(), Font).Width > maxLength)
                {
                    maxLength = g.MeasureString(dt.Rows[i]["COLUMN_NAME"].ToString(), Font).Width;
                }
            }
            max = (int)maxLength;
            g.Dispose();
            #endregion
            #region 动态生成的创建
            // Temporary xuhao column holds the number before '|' so rows can be sorted into field
            // order; for example '3|Phone*' gets 3, and Id is left empty.
            dt.Columns.Add("xuhao", typeof(int));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["COLUMN_NAME"].ToString() != "Id")
                {
                    // Each non-Id column name must contain '|', or Substring throws here.
                    dt.Rows[i]["xuhao"] = dt.Rows[i]["COLUMN_NAME"].ToString().Substring(0, dt.Rows[i]["COLUMN_NAME"].ToString().IndexOf('|'));
                }
            }
            DataView dv = dt.DefaultView;
            dv.Sort = "xuhao";
            // ToTable copies the rows in sorted order, so the controls below are created top to
            // bottom by field number.
            dt = dv.ToTable();

            int maxTabIndex = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["COLUMN_NAME"].ToString() != "Id")
                {
                    Label lb = new Label();
                    // Drops a trailing '*' and appends '：'; for example '3|Phone*' becomes
                    // '3|Phone：' and the label shows 'Phone：'.
                    string str = dt.Rows[i]["COLUMN_NAME"].ToString().Contains('*')
                                     ? dt.Rows[i]["COLUMN_NAME"].ToString().Substring(0,
                                                                                      dt.Rows[i]["COLUMN_NAME"].ToString
                                                                                          ().Length - 1) + "："
                                     : dt.Rows[i]["COLUMN_NAME"].ToString() + "：";
                    lb.Text = str.Substring(str.IndexOf('|') + 1, str.Length - str.IndexOf('|') - 1);
                    lb.Width = max + 19;
                    lb.Left = 5;
                    lb.Top = 4 + firstRowTop + k * 25;
                    TextBox tb = new TextBox();
                    tb.Name = dt.Rows[i]["COLUMN_NAME"].ToString();
                    // Tab order is the field number; the rows are sorted ascending, so the last
                    // value kept in maxTabIndex is the largest, and the button takes the next one.
                    tb.TabIndex = Convert.ToInt32(str.Substring(0, str.IndexOf('|')));
                    maxTabIndex = tb.TabIndex;
                    tb.KeyDown += tb_KeyDown;
                    if (hangHao != 0)
                    {
                        // In edit mode each box runs its own query for the row; the box name is
                        // the raw column name, so it indexes the result directly. Rows[0] requires
                        // that the Id exists.
                        tb.Text = sqlHelp.executeNonQuery("select * from brivavio_" + tableName + " where Id=" + hangHao).Rows[0][tb.Name].ToString();
                    }
                    tb.Width = 200;
                    tb.Left = 5 + max + 20;
                    // Rows sit 25 px apart and each label sits 4 px lower than its box.
                    tb.Top = firstRowTop + k * 25;
                    panel1.Controls.Add(lb);
                    panel1.Controls.Add(tb);
                    k++;
                }
            }
            btn.Text = "确定(&C)";
            btn.TabIndex = maxTabIndex + 1;
            btn.Click += btn_Click;
            btn.Left = (groupBox1.Width - btn.Width) / 2;
            btn.Top = firstRowTop + k * 25 + 20;
            panel1.Controls.Add(btn);

            #endregion
            // Height grows 25 px per field plus margins, up to 680: 20 fields give 20+500+130=650
            // and fit, while 22 fields give 700, so the form is capped and the panel gets a scroll
            // minimum size.
            if (firstRowTop + k * 25 + 130 > 680)
            {
                Height = 680;
                groupBox1.Height = 630;
                panel1.AutoScrollMinSize = new Size(panel1.Size.Width - 20, panel1.Size.Height);
            }
            else
            {
                Height = firstRowTop + k * 25 + 130;
                groupBox1.Height = firstRowTop + k * 25 + 80;
            }

        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }

        }
		/// <summary>
		/// 添加或修改信息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Click(object sender, EventArgs e)
		{
			if(hangHao==0)
			{
				try
				{
					AddInfo();
					MessageBox.Show("添加信息成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					// Refreshes the owner's list so the new row appears at once.
					ccs.BindData();
					//添加数据成功后清空添加页面上的文本框
					foreach(Control c in panel1.Controls)
					{
						if(c.GetType()==typeof(TextBox))
						{
							((TextBox)c).Text="";

						}
					}
					SendKeys.Send("{Tab}");
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

			}
			else
			{
				try
				{
					UpdateInfo();
					MessageBox.Show("更新信息成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					Close();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
		}
		/// <summary>
		/// 添加单位信息
		/// </summary>
		public void AddInfo()
		{
			try
			{
				// check throws with a message for the user; it is passed on so btn_Click shows it.
				check("insert");
			}
			catch(Exception e)
			{
				throw e;
			}
			string sql="INSERT INTO [brivavio_"+tableName+"](";
			// Both loops walk panel1.Controls in the same order, so the Nth column name and the
			// Nth value come from the same box; labels and the button are skipped by the type
			// test.
			foreach(Control c in panel1.Controls)
			{
				if(c.GetType()==typeof(TextBox))
				{
					sql+="["+c.Name+"]"+",";
				}
			}
			// Drops the trailing comma after the last column name.
			sql=sql.Remove(sql.LastIndexOf(','));
			sql+=") VALUES (";
			foreach(Control c in panel1.Controls)
			{
				if(c.GetType()==typeof(TextBox))
				{
					// Every value is written as a text literal with its quotes doubled, whatever
					// the column's type.
					sql+="'"+((TextBox)c).Text.Replace("'","''")+"'"+",";
				}

			}
			sql=sql.Remove(sql.LastIndexOf(','));
			sql+=")";
			try
			{
				sqlHelp.executeNonQuery(sql,"Insert");
			}
			catch(Exception)
			{
				// Database errors are replaced by a fixed message that btn_Click shows.
				throw new Exception("添加信息失败！");
			}
		}
		/// <summary>
		/// 更新单位信息
		/// </summary>
		public void UpdateInfo()
		{
			try
			{
				check("update");
			}
			catch(Exception e)
			{
				throw e;
			}
			// Sets every box's column, changed or not, on the single row whose Id is hangHao.
			string sql="UPDATE [brivavio_"+tableName+"] SET ";
			foreach(Control c in panel1.Controls)
			{
				if(c.GetType()==typeof(TextBox))
				{
					sql+="["+c.Name+"]='"+((TextBox)c).Text.Replace("'","''")+"',";
				}
			}
			sql=sql.Remove(sql.LastIndexOf(','));
			sql+=" WHERE Id="+hangHao;
			try
			{
				sqlHelp.executeNonQuery(sql,"update");
			}
			catch(Exception)
			{
				throw new Exception("更新信息失败！");
			}
		}
		/// <summary>
		/// 添加信息时验证带*的列是否已存在，在表中已经存在的对象是不能添加了
		/// </summary>
		/// <returns></returns>
		public void check(string oprator)
		{
			// Only starred columns are checked. An empty trimmed value fails with the caption, and
			// any other row that holds the same value fails as a duplicate.
			DataTable dt=sqlHelp.getAllColumns(tableName);
			for(int i=0;i<dt.Rows.Count;i++)
			{
				if(dt.Rows[i]["COLUMN_NAME"].ToString().Contains('*'))
				{
					string columnName=dt.Rows[i]["COLUMN_NAME"].ToString();
					// The box is found by its Name, which is the full column name, star included.
					string text=((TextBox)panel1.Controls[columnName]).Text.Trim();
					if(text=="")
					{
						// For example '3|Phone*' gives the caption 'Phone'.
						string caption=columnName.Substring(0,columnName.Length-1);
						caption=caption.Substring(caption.IndexOf('|')+1,caption.Length-caption.IndexOf('|')-1);
						((TextBox)panel1.Controls[columnName]).Focus();
						throw new Exception("【"+caption+"】不能为空！");
					}

					DataTable duplicates;
					if(oprator=="insert")
					{
						duplicates=sqlHelp.executeNonQuery("select * from [brivavio_"+tableName+"] where ["+columnName+"]='"+text.Replace("'","''")+"'");
					}
					else
					{
						// On update the edited row's own Id is excluded, so saving a record with
						// its values unchanged passes.
						duplicates=sqlHelp.executeNonQuery("select * from [brivavio_"+tableName+"] where ["+columnName+"]='"+text.Replace("'","''")+"' And [Id]<>"+hangHao);
						
					}
					if(duplicates.Rows.Count>0)
					{
						throw new Exception("【"+text+"】在表中已存在，不允许重复添加或更新！");
					}


				}
			}
		}

		private void AddUpdate_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Escape closes the dialog from any text box.
			if (e.KeyCode.ToString() == "Escape")
				this.Close();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUpdate));
			this.groupBox1 = new GroupBox();
			this.panel1 = new Panel();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(338, 608);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// panel1
			// 
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(3, 17);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(332, 588);
			this.panel1.TabIndex = 0;
			// 
			// AddUpdate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new Size(362, 632);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "AddUpdate";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.AddUpdate_Load);
			this.KeyDown += new KeyEventHandler(this.AddUpdate_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}

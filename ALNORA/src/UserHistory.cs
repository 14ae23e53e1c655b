using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ALNORA.Controls;

namespace ALNORA
{
    /// <summary>
    /// 自定义票据的历史输入：列出该文本框在模板自己的表中填过的值，选中的填回文本框
    /// </summary>
    public class UserHistory : Form
    {
        private MyTextBox myTextBox;
        public ListBox lbHistory;

        public UserHistory(string noteName, MyTextBox myTextBox, FrmContent frmContent)
        {
            this.myTextBox = myTextBox;
            InitializeComponent();
            Text = "历史记录【" + myTextBox.displayName + "】";
            try
            {
                DataTable dt = new SqlHelper().executeNonQuery("select distinct [" + myTextBox.Name + "] from [" + noteName + "] where [" + myTextBox.Name + "]<>''");
                foreach (DataRow row in dt.Rows)
                {
                    lbHistory.Items.Add(row[0].ToString());
                }
            }
            catch (Exception)
            {
                // 模板还没有保存过票据时没有表或列，列表为空
            }
        }

        private void lbHistory_DoubleClick(object sender, EventArgs e)
        {
            if (lbHistory.SelectedItem != null)
            {
                myTextBox.Text = lbHistory.SelectedItem.ToString();
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            lbHistory = new ListBox();
            SuspendLayout();
            lbHistory.Dock = DockStyle.Fill;
            lbHistory.DoubleClick += new EventHandler(lbHistory_DoubleClick);
            ClientSize = new Size(260, 220);
            Controls.Add(lbHistory);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}

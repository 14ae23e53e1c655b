/*
 * Lists notes by joining NoteManageList to NoteManageState on StateID and binding the rows to the
 * grid, then reloads after the add dialog closes; the two constructor IDs are only passed on to
 * AddNote.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ALNORA
{
    public partial class NoteManage : Form
    {
        private SqlHelper sqlHelp = new SqlHelper();

        private Int32 pId , userId ;
        public NoteManage(Int32 Id,Int32 uId)
        {
            pId = Id;
            userId = uId;
            InitializeComponent();
        }

        private void NoteManage_Load(object sender, EventArgs e)
        {
            // Turned off so the grid shows only its designer columns, each filled from the query
            // column matching its DataPropertyName.
            dgvNoteManage.AutoGenerateColumns = false;
            sqlHelp.getConnection("票据管理");
            BindNoteInfo();
        }
        /// <summary>
        /// 绑定票据数据
        /// </summary>
        public void BindNoteInfo()
        {
            string pSql = @"select * from NoteManageList,NoteManageState where NoteManageState.ID=NoteManageList.StateID";
            DataTable pDt = sqlHelp.executeNonQuery(pSql);
            dgvNoteManage.DataSource = pDt;
        }

        private void tsbAddNote_Click(object sender, EventArgs e)
        {
            AddNote pAddNote = new AddNote(pId,userId);
            pAddNote.ShowDialog();
            // ShowDialog blocks until AddNote closes, so this reload picks up any note it saved.
            BindNoteInfo();
        }

       
    }
}

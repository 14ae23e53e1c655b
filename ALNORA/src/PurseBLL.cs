using System;
using System.Data;
using System.Data.OleDb;

namespace ALNORA
{
    /// <summary>
    /// 票夹的业务逻辑
    /// </summary>
    public class PurseBLL
    {
        private SqlHelper sqlHelper = new SqlHelper();

        /// <summary>
        /// 同一父票夹下是否已有别的票夹叫这个名称
        /// </summary>
        public bool isSameName(int purseId, string purseName)
        {
            sqlHelper.cmd.Parameters.Clear();
            // OleDb binds parameters by position, not name: these Adds follow the placeholder
            // order, so purseId is added a second time for the subquery.
            sqlHelper.cmd.Parameters.Add("@purseName", OleDbType.VarChar).Value = purseName;
            sqlHelper.cmd.Parameters.Add("@purseId", OleDbType.Integer).Value = purseId;
            sqlHelper.cmd.Parameters.Add("@purseId2", OleDbType.Integer).Value = purseId;
            // An unknown purseId makes the subquery NULL, which matches no parentId, so the result
            // is false.
            DataTable dt = sqlHelper.executeNonQuery("select * from NotePurse where purseName=@purseName and purseId<>@purseId and parentId=(select parentId from NotePurse where purseId=@purseId2)");
            sqlHelper.cmd.Parameters.Clear();
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// 修改票夹名称
        /// </summary>
        public void updatePurseName(int purseId, string purseName)
        {
            sqlHelper.cmd.Parameters.Clear();
            sqlHelper.cmd.Parameters.Add("@purseName", OleDbType.VarChar).Value = purseName;
            sqlHelper.cmd.Parameters.Add("@purseId", OleDbType.Integer).Value = purseId;
            sqlHelper.executeNonQuery("update NotePurse set purseName=@purseName where purseId=@purseId", "update");
            sqlHelper.cmd.Parameters.Clear();
        }
    }
}

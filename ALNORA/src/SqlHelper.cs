using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace ALNORA
{
    /// <summary>
    /// 数据库帮助类：连接“票据管理”库，查询、增删改和修改表结构
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// 增删改所用的命令，调用者先往它的 Parameters 里加参数
        /// </summary>
        public OleDbCommand cmd = new OleDbCommand();

        private OleDbConnection conn;

        /// <summary>
        /// 往来单位等用户数据表的表名前缀
        /// </summary>
        private const string prefix = "brivavio_";

        public SqlHelper()
        {
            getConnection("票据管理");
        }

        /// <summary>
        /// 取得程序目录下数据库的连接；库文件不存在时用 Data 目录下同名的 SQL 脚本建库
        /// </summary>
        public OleDbConnection getConnection(string dataBaseName)
        {
            string fileName = Application.StartupPath + "/" + dataBaseName + ".db";
            bool isNew = !File.Exists(fileName);
            conn = new OleDbConnection("Data Source=" + fileName);
            cmd.Connection = conn;
            if (isNew)
            {
                string script = File.ReadAllText(Application.StartupPath + "/Data/" + dataBaseName + ".sql");
                Execute(new OleDbCommand(script, conn));
            }
            return conn;
        }

        /// <summary>
        /// 执行查询，用 cmd 中的参数，返回结果表
        /// </summary>
        public DataTable executeNonQuery(string sql)
        {
            DataTable dt = new DataTable();
            cmd.CommandText = sql;
            conn.Open();
            try
            {
                new OleDbDataAdapter(cmd).Fill(dt);
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// 执行增删改（insert/update/delete），用 cmd 中的参数，返回受影响的行数
        /// </summary>
        public int executeNonQuery(string sql, string operation)
        {
            cmd.CommandText = sql;
            return Execute(cmd);
        }

        private int Execute(OleDbCommand command)
        {
            conn.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 所有往来单位表，TABLE_NAME 列是去掉前缀的表名
        /// </summary>
        public DataTable getAllTables()
        {
            DataTable dt = GetSchema(OleDbSchemaGuid.Tables, null);
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                string name = dt.Rows[i]["TABLE_NAME"].ToString();
                if (name.StartsWith(prefix))
                    dt.Rows[i]["TABLE_NAME"] = name.Substring(prefix.Length);
                else
                    dt.Rows.RemoveAt(i);
            }
            return dt;
        }

        /// <summary>
        /// 某个往来单位表的所有列，列名在 COLUMN_NAME 列
        /// </summary>
        public DataTable getAllColumns(string tableName)
        {
            return GetSchema(OleDbSchemaGuid.Columns, prefix + tableName);
        }

        private DataTable GetSchema(Guid schema, string tableName)
        {
            conn.Open();
            try
            {
                return conn.GetOleDbSchemaTable(schema, new object[] { null, null, tableName, null });
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 给表添加文本列
        /// </summary>
        public void AddColumnAsText(string tableName, string fieldName)
        {
            executeNonQuery("alter table [" + tableName + "] add column [" + fieldName + "] text", "alter");
        }

        /// <summary>
        /// 给表添加日期列
        /// </summary>
        public void AddColumnAsDatetime(string tableName, string fieldName)
        {
            executeNonQuery("alter table [" + tableName + "] add column [" + fieldName + "] datetime", "alter");
        }

        /// <summary>
        /// 给表添加是否列
        /// </summary>
        public void AddColumnAsBool(string tableName, string fieldName)
        {
            executeNonQuery("alter table [" + tableName + "] add column [" + fieldName + "] bit", "alter");
        }

        /// <summary>
        /// 删除表的列
        /// </summary>
        public void DeleteColumn(string tableName, string fieldName)
        {
            executeNonQuery("alter table [" + tableName + "] drop column [" + fieldName + "]", "alter");
        }
    }
}

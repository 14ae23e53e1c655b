// Stand-in for the Access engine and its OLE DB provider (System.Data.OleDb) on this Linux build:
// Mono's own System.Data.OleDb throws NotImplementedException from every class. These classes keep
// the OLE DB names the program calls and hand the SQL on to SQLite through Mono.Data.Sqlite. As with
// OLE DB, parameters are bound by position, whatever their names; as with Access, a column that a
// join gives twice is named Table.Column, and true is stored as -1.
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// 数据库连接：连接串的 Data Source 是数据库文件
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public ConnectionState State => sqlite.State;
        public void Open() => sqlite.Open();
        public void Close() => sqlite.Close();
        public void Dispose() => sqlite.Dispose();

        /// <summary>
        /// 库中的表（TABLE_NAME）或某表的列（TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION）；
        /// 限制条件的第三项是表名
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            string table = restrictions != null && restrictions.Length > 2 ? restrictions[2] as string : null;
            var result = new DataTable();
            result.Columns.Add("TABLE_NAME");
            var tables = new List<string>();
            using (var cmd = new SqliteCommand("select name from sqlite_master where type='table' and name not like 'sqlite%' order by name", sqlite))
            using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                    tables.Add(reader.GetString(0));
            if (schema == OleDbSchemaGuid.Tables)
            {
                foreach (string name in tables)
                    if (table == null || name == table)
                        result.Rows.Add(name);
                return result;
            }
            // Any schema other than Tables gets column rows here; OLE DB gives each schema its own
            // rows and many more columns.
            result.Columns.Add("COLUMN_NAME");
            result.Columns.Add("ORDINAL_POSITION", typeof(long));
            foreach (string name in tables)
            {
                if (table != null && name != table)
                    continue;
                using (var cmd = new SqliteCommand("select * from [" + name + "] where 0", sqlite))
                using (var reader = cmd.ExecuteReader())
                    for (int i = 0; i < reader.FieldCount; i++)
                        result.Rows.Add(name, reader.GetName(i), i + 1);
            }
            return result;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType type) { ParameterName = name; OleDbType = type; }
        /// <summary>
        /// The size is dropped here, unlike OleDbParameter, which keeps it in Size.
        /// </summary>
        public OleDbParameter(string name, OleDbType type, int size) : this(name, type) { }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string name, OleDbType type)
        {
            var parameter = new OleDbParameter(name, type);
            Add(parameter);
            return parameter;
        }

        public OleDbParameter this[string name] => Find(p => p.ParameterName == name);
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }
        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (var cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 查询结果装入表；一个列名出现多次时，像 Access 一样写成“表名.列名”
        /// </summary>
        internal void Fill(DataTable table)
        {
            using (var cmd = ToSqlite())
            using (var reader = cmd.ExecuteReader())
            {
                var names = new string[reader.FieldCount];
                for (int i = 0; i < names.Length; i++)
                    names[i] = reader.GetName(i);
                DataTable schema = reader.GetSchemaTable();
                for (int i = 0; i < names.Length; i++)
                {
                    string name = names[i];
                    if (Array.FindAll(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)).Length > 1)
                        name = schema.Rows[i]["BaseTableName"] + "." + name;
                    Type type = reader.GetFieldType(i);
                    // Access 的长整型（自动编号）读出来是 Int32
                    if (type == typeof(long)) type = typeof(int);
                    // Columns are always added, so filling a table that already has them throws
                    // here, unlike OleDbDataAdapter, which reuses matching columns.
                    table.Columns.Add(name, type == typeof(DBNull) || type == null ? typeof(object) : type);
                }
                var values = new object[names.Length];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
        }

        /// <summary>
        /// 按位置绑定参数：SQL 中第几个 @名称 取第几个参数
        /// </summary>
        private SqliteCommand ToSqlite()
        {
            var sql = new StringBuilder();
            var cmd = new SqliteCommand { Connection = Connection.sqlite };
            int next = 0;
            char quote = '\0';
            for (int i = 0; i < CommandText.Length; i++)
            {
                char c = CommandText[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '[') quote = ']';
                else if (c == '@' && next < Parameters.Count)
                {
                    while (i + 1 < CommandText.Length && (char.IsLetterOrDigit(CommandText[i + 1]) || CommandText[i + 1] == '_'))
                        i++;
                    object value = Parameters[next++].Value;
                    cmd.Parameters.Add(new SqliteParameter { Value = value is bool b ? (b ? -1 : 0) : value ?? DBNull.Value });
                    sql.Append('?');
                    continue;
                }
                sql.Append(c);
            }
            cmd.CommandText = sql.ToString();
            return cmd;
        }

        public void Dispose() { }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand) { this.selectCommand = selectCommand; }

        public int Fill(DataTable table)
        {
            selectCommand.Fill(table);
            return table.Rows.Count;
        }
    }
}

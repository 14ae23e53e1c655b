/*
 * Supplies the drop-down lists that the property grid shows for picking a data table and one of
 * its columns. TableNameConverter lists the tables returned by SqlHelper.getAllTables.
 * ColumnNameConverter lists the columns of the table named in the static tableName, which the
 * table property writes, so the table has to be chosen before the column list means anything. Both
 * lists begin with a "空" entry and are exclusive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using ALNORA.Controls;
using System.Windows.Forms;
using System.Data;


namespace ALNORA.ControlPropery
{
    public class TableNameConverter : StringConverter    // 表名的下拉框
    {
        #region 该转换器中所用到的属性和方法
        /// <summary>
        /// 获得所有表名
        /// </summary>
        /// <returns></returns>
        public string[] getAllTableNames()
        {
            // Seeding with "空|" puts the placeholder first. Each name is then followed by "|", so
            // the final separator is trimmed before the split.
            string allString = "空|";

            // The query runs again each time the grid opens the list, because GetStandardValues
            // calls this method directly.
            DataTable dtTables = sqlHelp.getAllTables();
            for (int i = 0; i < dtTables.Rows.Count; i++)
            {
                allString += dtTables.Rows[i]["TABLE_NAME"].ToString() + "|";
            }
            // Example: tables A and B build "空|A|B|", which is trimmed to "空|A|B" and split into
            // {"空", "A", "B"}.
            return allString.Remove(allString.Length - 1).Split('|');
        }
        /// <summary>
        /// Field initializers run before any method, so sqlHelp is ready even though it is declared
        /// below its first use.
        /// </summary>
        private SqlHelper sqlHelp = new SqlHelper(); 
        #endregion

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(getAllTableNames());
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive values make the grid offer a drop-down only and reject typed text that is
            // not in the list.
            return true;
        }
    }
    public class ColumnNameConverter : StringConverter    // 列名的下拉框
    {

        #region 该转换器中所用到的属性和方法
        /// <summary>
        /// 获取所有列名
        /// </summary>
        /// <returns></returns>
        public string[] getAllColumnNames()
        {
            string allString = "空|";
            // While the placeholder table is selected, no query is made and the list holds only
            // "空".
            if (tableName != "空")
            {
                DataTable dtColumns = sqlHelp.getAllColumns(tableName);
                for (int i = 0; i < dtColumns.Rows.Count; i++)
                {
                    string columnName = dtColumns.Rows[i]["COLUMN_NAME"].ToString();
                    // A column named exactly "Id" is left out of the list.
                    if (columnName != "Id")
                    {
                        if (columnName.Contains("*"))
                        {
                            // Any name containing "*" loses its last character, wherever the "*"
                            // stands.
                            columnName = columnName.Remove(columnName.Length - 1);
                        }
                        // Keeps the text after the first "|". When there is none, IndexOf gives -1
                        // and the whole name is kept. Example: "A|Amount*" becomes "A|Amount" and
                        // then "Amount".
                        columnName = columnName.Substring(columnName.IndexOf('|') + 1, columnName.Length - columnName.IndexOf('|') - 1);
                        allString += columnName + "|";
                    }
                }
            }
            return allString.Remove(allString.Length - 1).Split('|');
        }
        private SqlHelper sqlHelp = new SqlHelper();
        /// <summary>
        /// 用以记录从那张表获得的列信息
        /// </summary>
        public static string tableName = "空";
        #endregion

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(getAllColumnNames());
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}

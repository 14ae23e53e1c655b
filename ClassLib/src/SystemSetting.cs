/*
 * A serializable container for application-wide settings with no methods of its own: display
 * formats with their fonts, colors and alignments, backup and naming switches, a currency symbol,
 * column widths, reminder options, printer and page settings, account logins and import/export
 * names. Every collection is created where it is declared, so a freshly built instance holds empty
 * collections rather than null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace ClassLib
{
    /// <summary>
    /// 系统配置，重要配置文件
    /// </summary>
    [System.Serializable]
    public class SystemSetting
    {
        public Dictionary<string, bool> fileManage = new Dictionary<string, bool>();
        #region 界面设置系统
        public List<string> formatName = new List<string>();//查看界面，编辑界面，打印界面

        /// <summary>
        /// Each outer list holds one inner list per entry; nothing here keeps these three lists, or
        /// formatName, the same length, so any matching by index is left to the code that fills
        /// them.
        /// </summary>
        public List<List<Font>> font = new List<List<Font>>();
        public List<List<Color>> color = new List<List<Color>>();
        public List<List<StringAlignment>> alignment = new List<List<StringAlignment>>();
        #endregion
        public bool ExitAutoBackup = false;
        public bool isAutomaticCName = false;
        /// <summary>
        /// The default currency symbol is the full-width yen sign.
        /// </summary>
        public string currentSymbol = "￥";

        //系统默认设置,编写代码时可能需要借助默认设置某个属性来进行操作
        public Dictionary<string, int> setYKPdefaultPurse = new Dictionary<string, int>();
        //对应快捷操作里的按钮。list与note键一致 当点击相应的按钮时 会有对应的操作 存在3可以增加自定义的快捷操作
        public Dictionary<string, string> listAndNotes = new Dictionary<string, string>();

        public string checkCode = "";
        public string sHeight = "";
        /// <summary>
        /// 系统设置记录各个字段列宽
        /// </summary>
        public Dictionary<string, Dictionary<string, int>> saveColumnWidth = new Dictionary<string, Dictionary<string, int>>();

        public int recentDisplayCount = 8;

        #region 特殊配置
        public bool isRemind = true;
        /// <summary>
        /// Defaults to 2 and sits alongside isRemind, which defaults to true.
        /// </summary>
        public int remindMinites = 2;
        public bool ReadBeforePrinting = true;//打印前查阅模式
        public bool DisplayRulerForEdit = true;//编辑模式显示出标尺
        public bool NoteListBgColor = true;
        
        #endregion

        /// <summary>
        /// 报表类型 ，列宽，字体颜色等对齐方式设置
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> userHabitState = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Printer and page settings are keyed by the same integer type but are stored in separate
        /// dictionaries, so each must be added and removed on its own.
        /// </summary>
        public Dictionary<int, PrinterSettings> userPrintSetting = new Dictionary<int, PrinterSettings>();
        public Dictionary<int, PageSettings> userPageSetting = new Dictionary<int, PageSettings>();//纸张设置
        //账套名，账号名和密码
        public Dictionary<string, List<string>> userNameAndPassword = new Dictionary<string, List<string>>();

        #region 往来单位导入导出
        public bool iWB = true;
        //Y：年度，M：月份，S：来往账簿名称
        public string yName = "";
        public string mName = "";
        public string sName = "";
        #endregion
    }
}

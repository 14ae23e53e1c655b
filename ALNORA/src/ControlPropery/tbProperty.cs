/*
 * Wraps one MyTextBox so that a PropertyGrid shows its settings under Chinese names and
 * categories. Each property reads or writes the text box directly. Most properties are plain
 * pass-throughs. 显示名 also writes the new display name to the CNameRelationDName table, and 关联表
 * keeps ColumnNameConverter.tableName in step so the column drop-down lists the chosen table. The
 * display-name getter and setter reach the owning FrmContent through mtb.Parent.Parent, so the
 * text box must sit two levels below that form when the grid uses them.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using ALNORA.Controls;
using System.Windows.Forms.Design;
using System.Windows.Forms;


namespace ALNORA.ControlPropery
{
    class tbProperty
    {
        /// <summary>
        /// The edited text box. It is assigned only in the constructor and is never replaced, so
        /// one wrapper always edits the same control.
        /// </summary>
        MyTextBox mtb;
        public tbProperty(MyTextBox myTextBox)
        {
            mtb = myTextBox;
        }

        #region 名称
        [Category("名称")]
        [Description("该文本框的名称！")]
        public string 名称
        {
            // Read-only: there is no setter, so the grid shows the name but cannot rename the
            // control.
            get { return mtb.Name; }
        }
        [Category("名称")]
        [Description("该文本框的显示名，用来查看列表时列头显示的名称")]
        public string 显示名
        {
            get
            {
                // For the four categories tested below, the grid shows an empty display name,
                // although tbDisplayName keeps whatever it holds.
                string categoryName = (mtb.Parent.Parent as FrmContent).categoryName;
                //4种票据
                if (categoryName == "支票" || categoryName == "电汇凭证" || categoryName == "进账单" || categoryName == "贷记凭证")
                    return "";
                else
                    return mtb.tbDisplayName;
            }
            set
            {
                // The text box is updated before the database. If the update throws, the control
                // already holds the new name.
                mtb.tbDisplayName = value;
                // The form's Text is passed as the note name, while the getter above tests
                // categoryName.
                UpdateControlRelationDisplay((mtb.Parent.Parent as FrmContent).Text, mtb.Name, value);
            }
        }

        /// <summary>
        /// 更新对应关系的显示数据
        /// </summary>
        /// <param name="noteName">票据名</param>
        /// <param name="controlName">控件名</param>
        /// <param name="displayName">显示名</param>
        public void UpdateControlRelationDisplay(string noteName, string controlName, string displayName)
        {
            SqlHelper sqlHelp = new SqlHelper();
            // Each value goes through EscapeSql, so a display name such as A'B is written as A''B
            // and stays inside its quoted literal.
            string sqlString = "update CNameRelationDName set [DisplayName]='" + EscapeSql(displayName) + "' Where [NoteName]='" + EscapeSql(noteName) + "' And [ControlName]='" + EscapeSql(controlName) + "'";

            try
            {
                sqlHelp.executeNonQuery(sqlString, "update");
            }
            catch (Exception)
            {
                // The caught exception is replaced, so callers see only this message and not the
                // database error.
                throw new Exception("更新显示名失败!");
            }

        } 

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原字符串</param>
        /// <returns>转义后的字符串</returns>
        private static string EscapeSql(string value)
        {
            // Null is returned unchanged. String concatenation then treats it as empty, so a null
            // display name is written as DisplayName=''.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion

        #region 按像素的尺寸调整
        [Description("该文本框的宽（以像素为单位）")]
        [Category("按像素调整")]
        public int 宽
        {
            // The pixel group writes Width, Height and Location directly. The millimetre group
            // below reaches the same sizes through tbWidth, tbHeight and tbLocation.
            get { return mtb.Width; }
            set { mtb.Width = value; }
        }
        [Category("按像素调整")]
        [Description("该文本框的高（以像素为单位）")]
        public int 高
        {
            get { return mtb.Height; }
            set { mtb.Height = value; }
        }
        [Category("按像素调整")]
        [Description("该文本框的坐标（以像素为单位）")]
        public Point 坐标
        {
            get { return mtb.Location; }
            set { mtb.Location = value; }
        } 
        #endregion

        #region 按毫米的尺寸调整
        [Category("按毫米调整")]
        [Description("该文本框的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            // Only the value shown is rounded; the setter stores exactly what was entered.
            // Math.Round on a decimal rounds halves to even, so 12.345 shows as 12.34 and 12.355
            // as 12.36.
            get { return Math.Round(mtb.tbWidth, 2); }
            set { mtb.tbWidth = value; }
        }
        [Category("按毫米调整")]
        [Description("该文本框的高度（以毫米为单位）")]
        public decimal 高度
        {
            // Rounded for display in the same way as 宽度.
            get { return Math.Round(mtb.tbHeight, 2); }
            set { mtb.tbHeight = value; }
        }
        [Category("按毫米调整")]
        [Description("该文本框在图中的位置（以毫米为单位）")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF 位置
        {
            get { return mtb.tbLocation; }
            set { mtb.tbLocation = value; }
        } 
        #endregion 

        #region 字体和颜色
        [Category("字体和颜色")]
        [Description("如果为【true】则当字体的长度小于控件长度时自动缩小，反之自动放大。为【False】时常规显示")]
        public bool 是否自由缩放字体
        {
            // Passes straight through to fontZoon on the text box.
            get { return mtb.fontZoon; }
            set { mtb.fontZoon = value; }
        }
        [Category("字体和颜色")]
        [Description("该文本框的字体的设置")]
        public Font 字体
        {
            get { return mtb.Font; }
            set { mtb.Font = value; }
        }
        [Description("该文本框的字体的颜色")]
        [Category("字体和颜色")]
        public Color 颜色
        {
            get { return mtb.ForeColor; }
            set { mtb.ForeColor = value; }
        } 
        #endregion

        #region  Tab顺序
        [Description("当单击Tab键的时候，光标将会按该Tab属性的值顺序移到下一个控件")]
        [Category("控件顺序")]
        public int Tab
        {
            get { return mtb.TabIndex; }
            set { mtb.TabIndex = value; }
        } 
        #endregion

        #region 显示方式
        [Category("文本显示方式")]
        [Description("所写文字在该文本框中的显示方式【left=左对齐】【right=右对齐】【center=居中对齐】")]
        public HorizontalAlignment 显示方式
        {
            get { return mtb.TextAlign; }
            set { mtb.TextAlign = value; }
        } 
        #endregion

        #region 设置关联控件
        [Description("该设置用来设置关联控件的名称，该控件可以自动获得关联控件的值")]
        [Category("设置关联控件")]
        public List<TextBoxRelationProperty> 关联输入框名称
        {
            // Reads and writes the relation list held by the text box. The grid edits the
            // List<TextBoxRelationProperty> through its collection editor.
            get { return mtb.tbRelationNames; }
            set { mtb.tbRelationNames = value; }
        }

        [Category("设置关联控件")]
        [Description("该设置用来激活该文本框，激活后则该控件会产生相应的行为")]
        public bool 是否激活
        {
            get { return mtb.relationControlJiHuo; }
            set { mtb.relationControlJiHuo = value; }
        }

        [Category("设置关联控件")]
        [Description("该设置用来使文本框作为一个金额控件来使用。")]
        public bool 是否作为金额控件
        {
            get { return mtb.relationMoneyControl; }
            set { mtb.relationMoneyControl = value; }
        }

        [Description("该设置用来使该文本框作为下拉框控件来使用")]
        [Category("设置关联控件")]
        public bool 是否作为下拉框控件使用
        {
            get { return mtb.relationComboBoxControl; }
            set { mtb.relationComboBoxControl = value; }
        }

        [Category("设置关联控件")]
        [Description("当设置该值的时候，则以大写金额的形式进行自动转换（注：标准票中此控件的名称需为【大写金额】）")]
        public bool 是否作为大写金额控件
        {
            get { return mtb.isMoneyUpper; }
            set { mtb.isMoneyUpper = value; }
        }

        [TypeConverter(typeof(TextBoxFileNameConverter))]
        [Category("设置关联控件")]
        [Description("关联的小写金额控件名称，此时所关联的控件会被当做一个小写金额来使用")]
        public string 关联小写金额控件
        {
            // The drop-down for this value comes from TextBoxFileNameConverter, named in the
            // attribute above.
            get { return mtb.relationLowerAmount; }
            set { mtb.relationLowerAmount = value; }
        } 
        #endregion

        #region 关联数据源
        [TypeConverter(typeof(TableNameConverter))]  // 设置一个表名的下拉框
        [Category("关联数据源")]
        [Description("为该控件关联数据源中的表")]
        public string 关联表
        {
            // Reading this property also sets the static ColumnNameConverter.tableName. The 关联列
            // drop-down therefore lists the columns of whichever text box the grid read last.
            get { ColumnNameConverter.tableName = mtb.tableName; return mtb.tableName; }
            // Changing the table does not clear 关联列, so a column chosen for the previous table
            // stays until it is changed.
            set { mtb.tableName = value; ColumnNameConverter.tableName = value; }
        }

        [TypeConverter(typeof(ColumnNameConverter))] // 设置一个列名的下拉框
        [Description("为该控件关联控件中的列")]
        [Category("关联数据源")]
        public string 关联列
        {
            // When the column is picked from the drop-down, the stored name is the trimmed form
            // built by ColumnNameConverter, without any prefix up to "|" or the character dropped
            // for "*".
            get { return mtb.columnName; }
            set { mtb.columnName = value; }
        }
        #endregion

        #region 格式
        [Description("此属性是针对作为小写金额的文本框来使用，当大写金额控件或金额控件以小写金额的属性关联上此控件时，此控件的形式有常规和千分位来显示。")]
        [Category("格式")]
        public bool 是否以千分位来显示
        {
            get { return mtb.isMicrometerDisplay; }
            set { mtb.isMicrometerDisplay = value; }
        }
        [Category("格式")]
        [Description("该符号是在常规格式下，金额前加上系统默认的币别符号！")]
        public bool 是否显示默认符号
        {
            get { return mtb.isSelectDefaultSymbol; }
            set { mtb.isSelectDefaultSymbol = value; }
        } 
        #endregion

        #region 设置默认值
        [Category("设置默认值")]
        [Description("为该文本框设置一个默认值（初始值）")]
        public string 默认值
        {
            get { return mtb.defaultValue; }
            set { mtb.defaultValue = value; }
        } 
        #endregion

        #region 显示
        [Description("为【True】则显示该控件，为【False】则不显示该控件")]
        [Category("显示")]
        public bool 是否显示
        {
            // Setting false hides the control at once, and a hidden control no longer receives the
            // clicks that select it.
            get { return mtb.Visible; }
            set { mtb.Visible = value; }
        } 
        #endregion

    }
}

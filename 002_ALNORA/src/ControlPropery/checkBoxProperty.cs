using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using ALNORA.Controls;

namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 复选框的属性模型：每个属性都直接读写该复选框
    /// </summary>
    class checkBoxProperty
    {
        private MyCheckBox mcb;

        public checkBoxProperty(MyCheckBox myCheckBox)
        {
            mcb = myCheckBox;
        }

        #region 名称
        [Category("名称")]
        [Description("该复选框的名称！")]
        public string 名称
        {
            get { return mcb.Name; }
        }

        [Category("名称")]
        [Description("该复选框的显示名，用来查看列表时列头显示的名称")]
        public string 显示名
        {
            get
            {
                //4种票据
                string categoryName = (mcb.Parent.Parent as FrmContent).categoryName;
                if (categoryName == "支票" || categoryName == "电汇凭证" || categoryName == "进账单" || categoryName == "贷记凭证")
                    return "";
                else
                    return mcb.DisplayName;
            }
            set
            {
                mcb.DisplayName = value;
                UpdateControlRelationDisplay((mcb.Parent.Parent as FrmContent).Text, mcb.Name, value);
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
            sqlHelp.cmd.Parameters.Clear();
            sqlHelp.cmd.Parameters.Add("@displayName", OleDbType.VarChar).Value = displayName;
            sqlHelp.cmd.Parameters.Add("@noteName", OleDbType.VarChar).Value = noteName;
            sqlHelp.cmd.Parameters.Add("@controlName", OleDbType.VarChar).Value = controlName;
            try
            {
                sqlHelp.executeNonQuery("update CNameRelationDName set [DisplayName]=@displayName Where [NoteName]=@noteName And [ControlName]=@controlName", "update");
            }
            catch (Exception)
            {
                throw new Exception("更新显示名失败!");
            }
            finally
            {
                sqlHelp.cmd.Parameters.Clear();
            }
        }
        #endregion

        #region 按像素调整
        [Category("按像素调整")]
        [Description("该复选框的宽（以像素为单位）")]
        public int 宽
        {
            get { return mcb.Width; }
            set { mcb.Width = value; }
        }

        [Category("按像素调整")]
        [Description("该复选框的高（以像素为单位）")]
        public int 高
        {
            get { return mcb.Height; }
            set { mcb.Height = value; }
        }

        [Category("按像素调整")]
        [Description("该复选框的坐标（以像素为单位）")]
        public Point 坐标
        {
            get { return mcb.Location; }
            set { mcb.Location = value; }
        }
        #endregion

        #region 按毫米调整
        [Category("按毫米调整")]
        [Description("该复选框的宽度（以毫米为单位）")]
        public decimal 宽度
        {
            get { return Math.Round(mcb.mmcWidth, 2); }
            set { mcb.mmcWidth = value; }
        }

        [Category("按毫米调整")]
        [Description("该复选框的高度（以毫米为单位）")]
        public decimal 高度
        {
            get { return Math.Round(mcb.mmcHeight, 2); }
            set { mcb.mmcHeight = value; }
        }

        [Category("按毫米调整")]
        [Description("该复选框在图中的位置（以毫米为单位）")]
        [TypeConverter(typeof(PointFConverter))]
        public PointF 位置
        {
            get { return mcb.mmcLocation; }
            set { mcb.mmcLocation = value; }
        }
        #endregion

        #region 设置关联控件
        [Category("设置关联控件")]
        [Description("与该复选框关联的复选框，勾选该复选框时，关联的复选框的勾选被取消")]
        public List<CheckBoxRelationProperty> 关联检查框名称
        {
            get { return mcb.tbRelationNames; }
            set { mcb.tbRelationNames = value; }
        }
        #endregion

        #region 显示
        [Category("显示")]
        [Description("为【True】则显示该控件，为【False】则不显示该控件")]
        public bool 是否显示
        {
            get { return mcb.Visible; }
            set { mcb.Visible = value; }
        }
        #endregion
    }
}

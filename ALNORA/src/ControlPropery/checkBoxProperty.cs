using System;
using System.Collections.Generic;
using System.ComponentModel;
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

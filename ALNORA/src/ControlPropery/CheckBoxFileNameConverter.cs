/*
 * Supplies the property grid with a drop-down of check box names taken from the panels on the
 * content form in fc. The list is rebuilt on every request and always starts with the placeholder
 * entry "空", and the property accepts only listed values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ALNORA.Controls;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 复选框关联的类
    /// </summary>
    public class CheckBoxFileNameConverter : StringConverter
    {
        /// <summary>
        /// Must be assigned before any drop-down opens, since the scan reads fc.Controls directly.
        /// </summary>
        public static FrmContent fc;

        public string[] getAllControlsNames()
        {
            #region 整理出所有的控件名称
            // With two matches named a and b, the string becomes "空|a|b|" and then splits into
            // three entries: "空", "a" and "b".
            string allControls = "空|";
            foreach (Control item in fc.Controls)
            {
                if (item.GetType() == typeof(MyPanel))
                {
                    for (int i = 0; i < item.Controls.Count; i++)
                    {
                        // Exact type equality means a subclass of MyCheckBox is not listed; names
                        // made only of whitespace are left out.
                        if (item.Controls[i].Name.Trim() != "" && item.Controls[i].GetType() == typeof(MyCheckBox))
                        {
                            allControls += item.Controls[i].Name + "|";
                        }
                    }
                }
            }
            #endregion

            return allControls.Remove(allControls.Length - 1).Split('|');
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(getAllControlsNames());
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}

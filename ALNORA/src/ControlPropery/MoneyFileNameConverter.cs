/*
 * Feeds the property grid a drop-down of the money control names on the content form in fc, headed
 * by the placeholder "空". The list is rebuilt whenever the grid asks, so it follows controls as
 * they are added or renamed, and only listed values can be chosen.
 */
using System;
using System.Collections.Generic;
using ALNORA.Controls;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 金额关联的类
    /// </summary>
    public class MoneyFileNameConverter : StringConverter
    {
        /// <summary>
        /// Has to be set before the grid requests values; the scan uses it without a null check.
        /// </summary>
        public static FrmContent fc;

        public string[] getAllControlsNames()
        {
            #region 整理出所有的控件名称
            // Seeding with "空|" means the later Remove always has a character to drop; with no
            // money controls the result is just ["空"].
            string allControls = "空|";
            foreach (Control item in fc.Controls)
            {
                if (item.GetType() == typeof(MyPanel))
                {
                    for (int i = 0; i < item.Controls.Count; i++)
                    {
                        // Only direct children of a MyPanel whose type is exactly MyMoney and
                        // whose name is not blank are collected.
                        if (item.Controls[i].Name.Trim() != "" && item.Controls[i].GetType() == typeof(MyMoney))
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

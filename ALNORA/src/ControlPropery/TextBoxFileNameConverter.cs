/*
 * Builds the drop-down of text box names for the property grid from the MyPanel children of the
 * content form in fc. The first entry is always "空", the list is gathered again on every request,
 * and the grid allows only listed values.
 */
using System;
using System.Collections.Generic;
using ALNORA.Controls;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 文本关联的类
    /// </summary>
    public class TextBoxFileNameConverter : StringConverter
    {
        /// <summary>
        /// Needs to point at the current content form before the grid asks for values.
        /// </summary>
        public static FrmContent fc;

        public string[] getAllControlsNames()
        {
            #region 整理出所有的控件名称
            // Starting from "空|" guarantees at least one entry: no text boxes gives ["空"], one
            // named t gives ["空", "t"].
            string allControls = "空|";
            foreach (Control item in fc.Controls)
            {
                if (item.GetType() == typeof(MyPanel))
                {
                    for (int i = 0; i < item.Controls.Count; i++)
                    {
                        // Exact type matching skips subclasses of MyTextBox, and unnamed controls
                        // cannot be chosen.
                        if (item.Controls[i].Name.Trim() != "" && item.Controls[i].GetType() == typeof(MyTextBox))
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

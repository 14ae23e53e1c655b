/*
 * Supplies the property grid with a drop-down of the calendar controls on the content form held in
 * fc. GetStandardValues rebuilds the list on every call, so newly added or renamed calendars
 * appear at once, and the exclusive flag limits the property to the listed names.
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
    /// 日期关联的类
    /// </summary>
    public class CalendarFileNameConverter : StringConverter
    {
        /// <summary>
        /// Must be set before the grid asks for values, because getAllControlsNames reads its
        /// Controls without a check.
        /// </summary>
        public static FrmContent fc;

        public string[] getAllControlsNames()
        {
            // The placeholder and its separator keep the result non-empty: with no calendars, "空|"
            // loses its last character and splits into the single entry "空".
            string allControls = "空|";
            foreach (Control item in fc.Controls)
            {
                // Only MyPanel children of the form are searched, and only one level inside them;
                // the exact type comparison leaves out subclasses of MyMonthCalendar, and controls
                // with blank names are skipped.
                if (item.GetType() == typeof(MyPanel))
                {
                    for (int i = 0; i < item.Controls.Count; i++)
                    {
                        if (item.Controls[i].Name.Trim() != "" && item.Controls[i].GetType() == typeof(MyMonthCalendar))
                        {
                            allControls += item.Controls[i].Name + "|";
                        }
                    }
                }
            }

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

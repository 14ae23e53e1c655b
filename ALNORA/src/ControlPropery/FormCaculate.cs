/*
 * Opens a modal dialog in the property grid for editing an expression string, filled with the
 * names of the money and calendar controls found on the content form in fc. Each time the editor
 * runs, both name lists are collected fresh by scanning the form's MyPanel children. The edited
 * text is read back from the dialog after it closes and becomes the property's new value.
 */
using System;
using System.Collections.Generic;
using ALNORA.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;


namespace ALNORA.ControlPropery 
{
    /// <summary>
    /// 表达式编辑的类
    /// </summary>
    public class FormCaculate : UITypeEditor
    {
        /// <summary>
        /// Must be assigned before EditValue runs; both scans read its Controls.
        /// </summary>
        public static FrmContent fc;

        public string[] getAllMoneyControlsNames()
        {
            #region 整理出所有的控件名称
            // Unlike the drop-down converters there is no placeholder here, so the dialog receives
            // only real control names.
            string allControls = "";
            foreach (Control item in fc.Controls)
            {
                if (item.GetType() == typeof(MyPanel))
                {
                    for (int i = 0; i < item.Controls.Count; i++)
                    {
                        if (item.Controls[i].Name.Trim() != "" && item.Controls[i].GetType() == typeof(MyMoney))
                        {
                            allControls += item.Controls[i].Name + "|";
                        }
                    }
                }
            }
            #endregion

            // With no matches the string is empty, and Remove(-1) would throw, so an empty array
            // is returned instead.
            if (allControls == "")
            {
                return new string[0];
            }
            else
            {
                return allControls.Remove(allControls.Length - 1).Split('|');
            }
        }

        /// <summary>
        /// Same scan as getAllMoneyControlsNames but for MyMonthCalendar, again matching the exact
        /// type inside MyPanel children only.
        /// </summary>
        public string[] getAllDateControlsNames()
        {
            #region 整理出所有的控件名称
            string allControls = "";
            foreach (Control item in fc.Controls)
            {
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
            #endregion

            if (allControls == "")
            {
                return new string[0];
            }
            else
            {
                return allControls.Remove(allControls.Length - 1).Split('|');
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show a "..." button that calls EditValue, not a drop-down.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The dialog is disposed once its expression has been read back.
            using (Caculate f = new Caculate(getAllMoneyControlsNames(), getAllDateControlsNames()))
            {
                // ToString is called on value directly, so the edited property must not be null
                // when the editor opens.
                f.CaculateString = value.ToString();
                IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // Without an editor service the dialog is never shown, and the method returns
                // whatever CaculateString holds after it was set above.
                if (service != null)
                {
                    service.ShowDialog(f);
                }

                return  f.CaculateString;
            }
        }
    }
}

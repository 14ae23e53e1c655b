/*
 * Defines three serializable holders, each naming one related control for a text box, money box or
 * check box. Each holder's name is edited in the property grid through its matching converter,
 * which limits the choice to controls of that kind on the form, or to "空".
 */
using System;
using System.ComponentModel;
using ALNORA.Controls;
using System.Windows.Forms;


namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 控件关联名称
    /// </summary>
    [Serializable]
    [Description("控件关联")]
    public class TextBoxRelationProperty
    {
        /// <summary>
        /// Hidden from the property grid by Browsable(false); it is kept apart from the name, which
        /// is the only property users can edit.
        /// </summary>
        [Browsable(false)]
        public bool Modified 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Backing field for 名称; stored exactly as chosen, including the placeholder "空".
        /// </summary>
        private string rp;

        /// <summary>
        /// TextBoxFileNameConverter decides which names the drop-down offers, so only text box
        /// names or "空" can be picked here.
        /// </summary>
        [Description("控件关联的名称，用来使关联的控件进行值的初始化")]
        [Category("控件关联的名称")]
        [TypeConverter(typeof(TextBoxFileNameConverter))]
        public string 名称
        {
            get
            {
                return rp;
            }
            set
            {
                rp = value;
            }
        }        
    }

    [Serializable]
    [Description("控件关联")]
    public class MoneyRelationProperty
    {
        [Browsable(false)]
        public bool Modified
        {
            get;
            set;
        }

        private string rp;

        [Description("控件关联的名称，用来使关联的控件进行值的初始化")]
        [Category("控件关联的名称")]
        [TypeConverter(typeof(MoneyFileNameConverter))]
        public string 名称
        {
            get
            {
                return rp;
            }
            set
            {
                rp = value;
            }
        }
    }

    [Serializable]
    [Description("控件关联")]
    public class CheckBoxRelationProperty
    {
        [Browsable(false)]
        public bool Modified
        {
            get;
            set;
        }

        private string rp;

        [Description("控件关联的名称，用来使关联的控件进行值的初始化")]
        [Category("控件关联的名称")]
        [TypeConverter(typeof(CheckBoxFileNameConverter))]
        public string 名称
        {
            get
            {
                return rp;
            }
            set
            {
                rp = value;
            }
        }
    }
}

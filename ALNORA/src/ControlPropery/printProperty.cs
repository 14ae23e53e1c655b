/*
 * Shows print offsets in a property grid. Both offsets live in static fields, so every instance
 * and any other code reading XOffset or YOffset share the same values, and editing them in the
 * grid changes them for the whole process.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALNORA.ControlPropery
{
    [Serializable]
    class printProperty
    {
        private PropertyGrid pg;

        /// <summary>
        /// Static, so not part of an instance's serialized state; a new instance starts from the
        /// current shared values.
        /// </summary>
        public static decimal XOffset = 0.0M;
        public static decimal YOffset = 0.0M;

        public printProperty(PropertyGrid propertyGrid)
        {
            this.pg = propertyGrid;
        }

        [Category("偏移设置")]
        [Description("正值则为向右偏移，负值则为向左偏移。")]
        public decimal 左右偏移
        {
            get
            {
                return XOffset;
            }
            set
            {
                XOffset = value;
            }
        }

        [Category("偏移设置")]
        [Description("正值则为向下偏移，负值则为向上偏移。")]
        public decimal 上下偏移
        {
            get
            {
                return YOffset;
            }
            set
            {
                YOffset = value;
            }
        }
    }
}

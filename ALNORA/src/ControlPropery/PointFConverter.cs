using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace ALNORA.ControlPropery
{
    /// <summary>
    /// 浮点坐标的转换类：属性框中以“X, Y”的文本显示和输入，也可展开分别修改X和Y
    /// </summary>
    public class PointFConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// 把“X, Y”形式的文本转成坐标
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string[] xy = ((string)value).Split(',');
                return new PointF(float.Parse(xy[0].Trim(), CultureInfo.InvariantCulture), float.Parse(xy[1].Trim(), CultureInfo.InvariantCulture));
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// 把坐标转成“X, Y”形式的文本
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is PointF)
            {
                PointF p = (PointF)value;
                return p.X.ToString(CultureInfo.InvariantCulture) + ", " + p.Y.ToString(CultureInfo.InvariantCulture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// 展开后修改X或Y时，由这两个值重新生成坐标
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            return new PointF((float)propertyValues["X"], (float)propertyValues["Y"]);
        }
    }
}

/*
 * A string converter that offers no standard values, so the property grid shows a plain text field
 * for properties using it, not a list.
 */
using System.ComponentModel;
using ALNORA.Controls;
using System.Windows.Forms;


namespace ALNORA.ControlPropery 
{
    public class SelectFileConverter:StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }
        
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        } 
    }
}

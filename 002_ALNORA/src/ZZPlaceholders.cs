namespace ALNORA {
 public class PointFConverter : System.ComponentModel.TypeConverter {}
 public class FrmPrintProperty : FrmModel { public System.Windows.Forms.PropertyGrid propertyGrid1; }
 public class FrmPanelProperty : FrmModel { public System.Windows.Forms.PropertyGrid propertyGrid1; }
}
namespace ALNORA.ControlPropery {
 public class checkBoxProperty { public checkBoxProperty(object o){} }
 public class calendarProperty { public calendarProperty(object o){} }
 public class barcodeProperty { public barcodeProperty(object o){} }
}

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
namespace ALNORA {
 public class ControlName : System.Windows.Forms.Form { public string controlName = ""; public ControlName(FrmContent f){} }
 public class UserHistory : System.Windows.Forms.Form { public UserHistory(string s, ALNORA.Controls.MyTextBox t, FrmContent f){} }
 public class SaveNoteSelectType : System.Windows.Forms.Form { public SaveNoteSelectType(FrmContent f){} }
 public class ContactCompanys : System.Windows.Forms.Form { public ContactCompanys(FrmContent f, string t){} public void BindData(){} }
 public class Caculate : System.Windows.Forms.Form { public string CaculateString; public Caculate(string[] a, string[] b){} }
}

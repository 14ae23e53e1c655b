namespace ALNORA {
 public class ControlName : System.Windows.Forms.Form { public string controlName = ""; public ControlName(FrmContent f){} }
 public class UserHistory : System.Windows.Forms.Form { public UserHistory(string s, ALNORA.Controls.MyTextBox t, FrmContent f){} }
 public class SaveNoteSelectType : System.Windows.Forms.Form { public SaveNoteSelectType(FrmContent f){} }
 public class ContactCompanys : System.Windows.Forms.Form { public ContactCompanys(FrmContent f, string t){} public void BindData(){} }
 public class Caculate : System.Windows.Forms.Form { public string CaculateString; public Caculate(string[] a, string[] b){} }
}

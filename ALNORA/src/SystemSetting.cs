using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Drawing;

namespace ALNORA
{
    [Serializable]
    class SystemSetting
    {
        public void SaveDate()
        {
            try
            {
                // FileMode.Create replaces the whole file; if the Model/System folder is missing,
                // the save only shows a warning.
                // The file is closed even when Serialize throws, so it is not left locked.
                using (FileStream fs = new FileStream(Application.StartupPath + "/Model/System/SystemSetting.brivavio", FileMode.Create))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, this);
                    fs.Close();
                }
            }
            catch (Exception exc)
            { MessageBox.Show("保存数据时出错了，错误：" + exc.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
        public static SystemSetting ReadData(string fileName)
        {
            try
            {
                // A corrupt or refused file is closed before the defaults are returned, so a
                // later SaveDate can replace it.
                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // Only types passing SystemSettingBinder may be built from the file; any other
                    // makes Deserialize throw.
                    formatter.Binder = new SystemSettingBinder();
                    SystemSetting setting = (SystemSetting)formatter.Deserialize(fs);
                    fs.Close();
                    return setting;
                }
            }
            catch (Exception) { return new SystemSetting(); }
        }
        public bool ReadBeforePrinting = true;
        public bool ExitAutoBackup = false;
        public bool DisplayRulerForEdit = true;
        public bool NoteListBgColor = true;
        public string currentSymbol = "￥";
        public Dictionary<string, bool> fileManage = new Dictionary<string, bool>();
        public List<List<Font>> font = new List<List<Font>>();
        public List<List<Color>> color = new List<List<Color>>();
        public List<List<StringAlignment>> alignment = new List<List<StringAlignment>>();
        public Dictionary<string, int> setYKPdefaultPurse = new Dictionary<string, int>();
        public string checkCode = "";
        public bool iWB = true;

        public Dictionary<string, List<string>> userNameAndPassword = new Dictionary<string, List<string>>();
        public List<string> formatName = new List<string>();
    }

    class SystemSettingBinder : SerializationBinder
    {
        readonly string[] allowedNamespaces = { "System", "System.Collections.Generic", "System.Drawing", "ALNORA" };

        /// <summary>
        /// A saved template also names the namespaces of its own record, of its fields' links and
        /// of its drawings; they are passed here.
        /// </summary>
        public SystemSettingBinder(params string[] moreNamespaces)
        {
            allowedNamespaces = allowedNamespaces.Concat(moreNamespaces).ToArray();
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsAllowed(type))
                throw new SerializationException("不允许的数据类型：" + typeName);
            return type;
        }

        bool IsAllowed(Type type)
        {
            if (type.IsArray) return IsAllowed(type.GetElementType());
            // Delegates are refused even though their namespace, System, is on the list.
            if (typeof(Delegate).IsAssignableFrom(type) || type.FullName == "System.DelegateSerializationHolder") return false;
            // An enum holds only its number, so the settings of any library's enum (a field's
            // alignment, a barcode's type) may be read whatever its namespace.
            if (type.IsEnum) return true;
            // Namespaces must match exactly, so a child such as System.IO is not allowed.
            if (Array.IndexOf(allowedNamespaces, type.Namespace) < 0) return false;
            // Type arguments are checked too, so a generic list of a disallowed type is refused.
            if (type.IsGenericType)
            {
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument)) return false;
                }
            }
            return true;
        }
    }
}

/*
 * Lists user rights as single-bit values in a long, so one number can hold any mix of rights by
 * OR-ing them together, and one right can be checked by AND-ing it out.
 */
namespace ALNORA.Rights
{
    /// <summary>
    /// 权限枚举
    /// </summary>
    public enum ERights : long
    {
        /// <summary>
        /// Each value doubles the one before it, so every right has its own bit.
        /// </summary>
        AddPurse = 1, // 第1位
        UpdatePurse = 2,
        DeletePurse = 4,
        AddNote = 8,
        UseNote = 16,
        WriteOffNote = 32,
        VerifyNote = 64,
        DeleteNote = 128,
        CancelNote = 256,
        Print = 512,
        LookAtNote = 1024,
        Crystal = 2048,
        ExportExcel = 4096,
        AddModel = 8192,
        EditModel = 16384,
        DeleteModel = 32768,
        ImportModel = 65536,
        ExportModel = 131072,
        SaveAsModel = 262144,
        NoteTypeManage = 524288, // 单据类型管理
        DesignInfoTable = 1048576,
        InitBasicInfo = 2097152, // 初始化基本信息
        DepartmentManage = 4194304, // 部门管理
        UserManage = 8388608, // 用户管理
        PreBillNote = 16777216, // 预打单（未审批的单据）
        /// <summary>
        /// 33554432 is 1 &lt;&lt; 25, the 26th bit.
        /// </summary>
        ImportExcel = 33554432, // 导入Excel文件
    }
}

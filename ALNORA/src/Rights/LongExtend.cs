namespace ALNORA.Rights
{
    /// <summary>
    /// 权限值（长整型，各权限按位相或）的扩展方法
    /// </summary>
    public static class LongExtend
    {
        /// <summary>
        /// 权限值中是否含有该权限
        /// </summary>
        public static bool HasRights(this long rights, ERights right)
        {
            return (rights & (long)right) == (long)right;
        }
    }
}

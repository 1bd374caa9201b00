namespace Strartup_Add
{
    /// <summary>
    /// 启动项：注册表 Run 键中的一个值，属性名与 dgvStartup 列的 DataPropertyName 对应。
    /// </summary>
    public class StartupClass
    {
        public string StartupName { get; set; }
        public string StartupPath { get; set; }
        public string FileName { get; set; }
        public string FileSize { get; set; }
    }
}

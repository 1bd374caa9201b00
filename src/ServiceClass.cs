namespace Strartup_Add
{
    /// <summary>
    /// 服务项：属性名与 dgvService 列的 DataPropertyName 对应。
    /// </summary>
    public class ServiceClass
    {
        public string DisplayName { get; set; }
        public string ServiceName { get; set; }
        public string CurrentState { get; set; }
    }
}

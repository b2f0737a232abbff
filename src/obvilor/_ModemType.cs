#nullable enable
namespace obvilor
{
    /// <summary>
    /// Модем устройства
    /// </summary>
    public enum _ModemType
    {
        /// <summary>
        /// Любой: выбирается по коду устройства
        /// </summary>
        Any,
        /// <summary>
        /// Любой и выбирается вручную
        /// </summary>
        AutoModem
    };
}
#nullable restore

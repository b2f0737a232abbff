#nullable enable
namespace obvilor
{
    /// <summary>
    /// Класс устройства: первая цифра ID модема
    /// </summary>
    public enum _DeviceClass
    {
        /// <summary>
        /// Простой модем
        /// </summary>
        SimpleModem = 0x1,
        /// <summary>
        /// Логгер
        /// </summary>
        _Logger = 0x2
    };
}
#nullable restore

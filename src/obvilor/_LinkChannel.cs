#nullable enable
namespace obvilor
{
    /// <summary>
    /// Канал связи: вторая цифра ID модема
    /// </summary>
    public enum _LinkChannel
    {
        /// <summary>
        /// SMS
        /// </summary>
        _SMS = 0x1,
        /// <summary>
        /// GPRS
        /// </summary>
        _GPRS = 0x2,
        /// <summary>
        /// Управление
        /// </summary>
        _Mgr = 0x3,
        /// <summary>
        /// Управление через сервис данных
        /// </summary>
        _MgrDs = 0x4,
        /// <summary>
        /// GPRS и две рации
        /// </summary>
        _GprsRadioRadio = 0x5
    };
}
#nullable restore

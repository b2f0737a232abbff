#nullable enable
namespace obvilor
{
    /// <summary>
    /// Модель: пятая цифра ID модема, от 0 до _300
    /// </summary>
    public enum _ModemModel
    {
        /// <summary>
        /// Модель 300, последняя допустимая
        /// </summary>
        _300 = 0x3
    };
}
#nullable restore

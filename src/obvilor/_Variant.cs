#nullable enable
namespace obvilor
{
    /// <summary>
    /// Исполнение: третья цифра ID модема, от _Test до _3
    /// </summary>
    public enum _Variant
    {
        /// <summary>
        /// Тестовое
        /// </summary>
        _Test = 0x0,
        /// <summary>
        /// Третье, последнее допустимое
        /// </summary>
        _3 = 0x3
    };
}
#nullable restore

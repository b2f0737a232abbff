#nullable enable
namespace obvilor
{
    /// <summary>
    /// Вкладки главного окна (индекс страницы)
    /// </summary>
    public enum ESheetName
    {
        /// <summary>
        /// Настройки Канала Связи
        /// </summary>
        SystemSettings = 0,
        /// <summary>
        /// Таблица Соответствия
        /// </summary>
        Conformity = 2
    };
}
#nullable restore

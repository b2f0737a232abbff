namespace obvilor
{
    /// <summary>
    /// Состояние соединения
    /// </summary>
    public enum ConnStatus
    {
        /// <summary>
        /// Состояние неопределенно
        /// </summary>
        NotDefined,
        /// <summary>
        /// Прослушивание не выполняется
        /// </summary>
        NotListen,
        /// <summary>
        /// Соединение установлено
        /// </summary>
        Established,
        /// <summary>
        /// Соединение закрыто
        /// </summary>
        Closed
    }
}

#nullable enable
namespace obvilor
{
    /// <summary>
    /// Статус параметов
    /// </summary>
    public enum StatisticStatus
    {
        /// <summary>
        /// Parameter within its normal range.
        /// </summary>
        Ok,
        /// <summary>
        /// Parameter needs attention.
        /// </summary>
        Warn,
        /// <summary>
        /// Parameter is in a critical state.
        /// </summary>
        Critical
    }
}
#nullable restore

using System;
using System.Management;

#nullable enable
namespace obvilor.Utils
{
    /// <summary>
    /// Value(s) that function invocater will not obtain. Use this with `out` attribute.
    /// </summary>
    /// <typeparam name="T">Value type</typeparam>
    /// <example>
    /// <code>
    /// View(out var _);
    /// View(out OutHelper&lt;Element&gt;.Ignored);
    /// </code>
    /// </example>
    public static class OutHelper<T>
    {
        /// <summary>
        /// One slot per thread, so parallel callers never overwrite each other's discarded values.
        /// </summary>
        [ThreadStatic]
        public static T? Ignored = default;
    }
}
#nullable restore

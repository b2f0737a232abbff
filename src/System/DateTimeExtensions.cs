/*
 * Adds ToDate to DateTime, passing the value to the Date constructor.
 */
namespace System
{
    public static class DateTimeExtensions
    {
        public static Date ToDate(this DateTime dt)
        {
            return new Date(dt);
        }
    }

}

namespace System
{
    /// <summary>
    /// The date part of a DateTime.
    /// </summary>
    public class Date
    {
        readonly DateTime mDate;

        public Date(DateTime dt)
        {
            mDate = dt.Date;
        }
    }
}

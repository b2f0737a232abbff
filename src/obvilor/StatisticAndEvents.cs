/*
 * Connection statistics and event records kept per modem port. Statistic groups a running total,
 * the current period and a list of per-day entries, and each part resets through its Clear method.
 */
using System;
using System.Collections.Generic;


namespace obvilor
{
    [Serializable]
    public class StatisticElement : StatisticElementBase
    {
        public DayOfWeek? DayOfWeek { get; set; } = null;
        public DateTime? DateTimeLastConnectionLost { get; set; }


        /// <summary>
        /// флаг состояния модема (true-соединение присутствует, false-соединение потеряно/отсутствовало)
        /// </summary>
        public Boolean LastConnectedState;

        /// <summary>
        /// This Clear hides the base method rather than overriding it, so it runs only through a
        /// StatisticElement reference. Through a StatisticElementBase reference, only the three
        /// counters are reset. Statistic.Clear uses the typed Current property, so it resets every
        /// field.
        /// </summary>
        public void Clear()
        {
            DayOfWeek = null;
            DateTimeLastConnectionLost = null;
            LastConnectedState = false;
            base.Clear();
        }
    }

    [Serializable]
    public class StatisticElementBase
    {
        public int countConnectionLost { get; set; }
        public TimeSpan TimeIntervalConnectionLost { get; set; }
        public StatisticStatus status { get; set; }

        public StatisticElementBase()
        {

        }
        /// <summary>
        /// Copies the three counters from other; a null argument throws NullReferenceException.
        /// </summary>
        public StatisticElementBase(StatisticElementBase other)
        {
            countConnectionLost = other.countConnectionLost;
            TimeIntervalConnectionLost = other.TimeIntervalConnectionLost;
            status = other.status;
        }
        public void Clear()
        {
            countConnectionLost = 0;
            TimeIntervalConnectionLost = TimeSpan.Zero;
            status = StatisticStatus.Ok;
        }
    }

    [Serializable]
    public class Statistic
    {
        public int port { get; set; }

        public StatisticElementBase Sum { get; set; }

        public StatisticElement Current { get; set; }

        public List<StatisticElementBase> Days { get; set; }


        public Statistic()
        {
            Sum = new StatisticElementBase();
            Current = new StatisticElement();
            Days = new List<StatisticElementBase>();
        }

        public void Clear()
        {
            Sum.Clear();
            Current.Clear();
            Days.Clear();
        }
    
    }

    [Serializable]
    public class Events
    {
        public DateTime Tm { get; set; }
        public Int32 Port { get; set; }
        public ConnStatus Status { get; set; }
        public override string ToString()
        {
            // Produces a semicolon-separated line: zero-padded year.month.day and
            // hour:minute:second, then the port, then the status's ToString text.
            return string.Format("{0:0000}.{1:00}.{2:00} {3:00}:{4:00}:{5:00}; {6};{7}", Tm.Year, Tm.Month, Tm.Day, Tm.Hour, Tm.Minute, Tm.Second, Port, Status);
        }
    }        
}

/*
 * Event argument wrapper plus a helper that raises an event to each subscriber separately.
 * ReadOnlyEventArgs fixes Parameter at construction. RaiseEvent calls subscribers whose target is
 * an ISynchronizeInvoke that needs it, such as a control, through Invoke, and swallows each
 * subscriber's exception so that the rest still run.
 */
using System;

namespace Util
{
    public class ReadOnlyEventArgs<T> : EventArgs
    {
        public T Parameter { get; private set; }

        public ReadOnlyEventArgs(T input)
        {
            Parameter = input;
        }
    }    

    public class RaiseEventArgs
    {        
        public static void RaiseEvent<TEventArgs>(EventHandler<TEventArgs> e, Object sender, TEventArgs a) where TEventArgs : EventArgs
        {
            var nextEvent = e;
            if (nextEvent != null)
            {
                foreach (var listener in nextEvent.GetInvocationList())
                {
                    var synch = listener.Target as System.ComponentModel.ISynchronizeInvoke;
                    try
                    {
                        if (synch != null && synch.InvokeRequired)
                            synch.Invoke(listener, new object[] { sender, a });
                        else
                            listener.DynamicInvoke(sender, a);
                    }
                    catch {}
                }
            }
        }
    }
}

/*
 * Holds a shared lock object that ConnectorToDs.Connect locks to serialize connections.
 */
namespace obvilor
{
    public class ConnectToDs
    {
        public static object locker = new object();
    }
}

/*
 * Runs one serial port as a connector driven by a command loop on a thread-pool thread. Start
 * stores the settings, sets the Connect command and queues PortManager; Reconnect, Disconnect and
 * a one-second check timer later set other commands, which the same loop runs under mSynchObj. A
 * successful open starts a reader loop that polls the port every 100 ms and raises the three
 * receive events with a copy of each read. The timer checks that the port name is still listed,
 * closing the port when it is gone and reopening it when it returns while still connected.
 * Connected ports are kept by name in the static pool until disconnected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Util;
using obvilor.Tabs.TabModemListControls;

namespace obvilor.Connector
{

#nullable enable
    public class SerialConnector : IConnector
    {
        /// <summary>
        /// Null until ConnectPort runs and again after a failed connect; each Connect replaces it
        /// with a new port.
        /// </summary>
        private SerialPort? mSerial;

        /// <summary>
        /// Created only on a successful connect; stopped while a Check runs and restarted at its
        /// end, so checks do not pile up.
        /// </summary>
        private System.Timers.Timer? mSerialTimer;

        /// <summary>
        /// Static; connectors add and remove themselves under a lock on it. Each name may be added
        /// only once, because Dictionary.Add throws on a duplicate.
        /// </summary>
        public static Dictionary<string, SerialConnector> poolSerialConnector = new Dictionary<string, SerialConnector>();
        private string mSerialName;
        /// <summary>
        /// Set by the port's PinChanged handler; SerialOpen waits on it when DSR is low.
        /// </summary>
        private AutoResetEvent waitPinEvent;
        /// <summary>
        /// Reset by Reconnect and by CheckPort when the port is gone, and set at the end of each
        /// successful SerialOpen, so outside code can wait on it for the port to be open again.
        /// </summary>
        public AutoResetEvent? waitReconnectEvent;

        /// <summary>
        /// Invoked once per connect attempt with the single bool argument mConnected, so it must
        /// take one bool parameter or DynamicInvoke throws.
        /// </summary>
        private Delegate? mDelegate;
        private bool isStartTimer = false;
        // Set while a reader loop runs, so a reopened port gets no second reader.
        private bool mReading = false;
        #region External

        [DllImport("kernel32.dll")]
        public static extern bool EscapeCommFunction(SafeHandle hFile, uint dwFunc);

        #endregion

        public bool isMonitoring { get; set; }

        #region IConnector members

        /// <summary>
        /// Raised at the start of every SerialOpen, before the port is opened, including the first
        /// connect.
        /// </summary>
        public event EventHandler<EventArgs>? Disconnected;
        public event EventHandler<EventArgs>? Reconnected;
        public event EventHandler<ReadOnlyEventArgs<byte[]>>? ProtocolDataReceived;
        public event EventHandler<ReadOnlyEventArgs<byte[]>>? RegexDataReceived;
        /// <summary>
        /// DataReceived, ProtocolDataReceived and RegexDataReceived are raised in that order on the
        /// reader thread, all with the same array.
        /// </summary>
        public event EventHandler<ReadOnlyEventArgs<byte[]>>? DataReceived;
        public event EventHandler<ReadOnlyEventArgs<byte[]>>? DataSent;
        /// <summary>
        /// Status text for display, paired with infoClr for progress or errClr for failures.
        /// </summary>
        public event EventHandler<ReadOnlyEventArgs<Tuple<string, Color>>>? DataInfo;

        #endregion

        private Color infoClr = Color.DarkBlue;
        private Color errClr = Color.DarkRed;

        /// <summary>
        /// Shared read buffer, filled only in ReadData under mSynchObj; handlers get a copy of the
        /// bytes read.
        /// </summary>
        private byte[] buf = new byte[1024];

        private enum Command
        {
            None, Connect, Reconnect, Disconnect, Check
        }
        /// <summary>
        /// Auto-reset signal that wakes PortManager; Start creates it signalled so the Connect
        /// command runs at once, and Reconnect and Disconnect need Start to have run first.
        /// </summary>
        public AutoResetEvent? waitCommandEvent;

        /// <summary>
        /// Pending command; read and written only under mSynchObj.
        /// </summary>
        private Command cmd = Command.None;
        /// <summary>
        /// True from a successful ConnectPort until DisconnectPort; it stays true while the port is
        /// closed because its name is gone, which is what lets CheckPort reopen it.
        /// </summary>
        private bool mConnected = false;
        /// <summary>
        /// Whether the port is currently open by this connector; it lets CheckPort report a lost
        /// port once rather than on every tick.
        /// </summary>
        private bool mPortOpened = false;
        private readonly object mSynchObj = new object();

        /// <summary>
        /// Throws NullReferenceException while mSerial is null, that is before a successful connect
        /// or after a failed one.
        /// </summary>
        public Stream Stream { get => mSerial!.BaseStream; }

        public bool Connected
        {
            get => mConnected;
        }

        /// <summary>
        /// Does nothing when already connected; otherwise stores the settings, sets Connect under
        /// the lock and queues the command loop, whose connect result later reaches the delegate.
        /// </summary>
        public void Start(
            string SerialName,
            bool monitoring,
            bool startTimer,
            Delegate _delegate)
        {
            if (mConnected)
                return;

            mSerialName = SerialName;
            isMonitoring = monitoring;
            mDelegate = _delegate;
            isStartTimer = startTimer;
            lock (mSynchObj)
            {
                cmd = Command.Connect;
                waitCommandEvent = new AutoResetEvent(true);
            }
            System.Threading.ThreadPool.QueueUserWorkItem(
                o =>
                {
                    PortManager();

                }
            );
        }
        /// <summary>
        /// The lock is held while a command runs, so ReadData, the timer handler, Reconnect and
        /// Disconnect block until it ends, for example through SerialOpen's DSR wait of up to 3 s
        /// and its 1 s settle. Disconnect is the only command that ends the loop.
        /// </summary>
        private void PortManager()
        {
            while (true)
            {
                // Commands are not queued: a cmd set before this wait wakes is overwritten by the
                // next Connect, Reconnect or Disconnect, and only the last is run. A handled cmd is
                // cleared to None.
                waitCommandEvent!.WaitOne(-1);
                lock (mSynchObj)
                {
                    waitCommandEvent.Reset();
                    switch (cmd)
                    {
                        case Command.Connect:
                            ConnectPort();
                            break;
                        case Command.Reconnect:
                            ReconnectPort();
                            break;
                        case Command.Disconnect:
                            DisconnectPort();
                            return;
                        case Command.Check:
                            CheckPort();
                            break;
                    }
                    cmd = Command.None;
                }
            }
        }

        /// <summary>
        /// mReading keeps to one reader loop; the loop clears it on exit, so the next successful
        /// open starts a new one.
        /// </summary>
        private void StartReadData()
        {
            if (mReading)
                return;
            mReading = true;
            ThreadPool.QueueUserWorkItem(o =>
            {
                PortReadData();
            });
        }
        /// <summary>
        /// Polls every 100 ms and releases the lock between reads so commands can run.
        /// </summary>
        private void PortReadData()
        {
            while (true)
            {
                lock (mSynchObj)
                {
                    // Stops when the port is closed or dropped after a failed connect.
                    if (mSerial?.IsOpen != true)
                    {
                        mReading = false;
                        return;
                    }
                }
                ReadData();
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Builds the port at 9600 baud, 8 data bits, no parity, one stop bit and no handshake,
        /// with reads timing out after 100 ms and writes after 3 s. Any failure, including the DSR
        /// timeout thrown by SerialOpen, lands in the catch, so mConnected is false and the
        /// delegate gets false.
        /// </summary>
        private void ConnectPort()
        {
            if (mConnected)
                return;

            try
            {
                mSerial = new SerialPort(
                    mSerialName,
                    9600,
                    Parity.None,
                    8,
                    StopBits.One
                );
                mSerial.Handshake = Handshake.None;
                waitPinEvent = new AutoResetEvent(false);
                // Any pin change sets the event, not only a DSR change.
                mSerial.PinChanged += (object sender, SerialPinChangedEventArgs e) => waitPinEvent.Set();
                mSerial.WriteTimeout = 3000;
                mSerial.ReadTimeout = 100;
                waitReconnectEvent = new AutoResetEvent(false);
                SerialOpen();
                mConnected = true;
                mSerialTimer = new System.Timers.Timer();
                mSerialTimer.Interval = 1000;
                mSerialTimer.Elapsed += SerialTimerElapsed;
                if (isStartTimer)
                {
                    mSerialTimer.Start();
                }
                // Added last, so only a fully opened port is listed.
                lock (poolSerialConnector)
                    poolSerialConnector.Add(mSerialName, this);
            }
            catch (Exception)
            {
                // A failure after the open, e.g. a duplicate name, closes the port and stops the
                // timer, so nothing is left connected.
                mSerialTimer?.Dispose();
                mSerialTimer = null;
                mConnected = false;
                mSerial?.Close();
                mSerial = null;
            }

            // Runs on the command-loop thread after both success and failure.
            mDelegate?.DynamicInvoke(new object?[] { mConnected });
        }

        /// <summary>
        /// Order matters: Reconnected is raised first, bytes received before this open are
        /// discarded, then come the DSR wait, a 1 s settle, the handle call, the reader start and
        /// finally the waitReconnectEvent signal. On a DSR timeout it closes the port, reports it
        /// and throws to its caller.
        /// </summary>
        private void SerialOpen()
        {
            Reconnected?.Invoke(this, new EventArgs());

            mSerial!.Open();
            mPortOpened = true;

            mSerial.DiscardInBuffer();

            // With DSR already high no wait is made; otherwise it waits up to 3000 ms for a pin
            // change, and DSR is not checked again after that.
            if (!mSerial.DsrHolding)
            {
                waitPinEvent.Reset();
                if (!waitPinEvent.WaitOne(3000))
                {
                    mSerial.Close();
                    mPortOpened = false;
                    DataInfo?.Invoke(this, new ReadOnlyEventArgs<Tuple<string, Color>>(
                        new Tuple<string, Color>(string.Format("{0} DSR not ready", mSerialName), errClr)));

                    throw new Exception("DSR not ready");
                }
            }
            Thread.Sleep(1000);
            // Reads the stream's non-public _handle field by reflection to get the native handle
            // for EscapeCommFunction; this needs the runtime's stream type to have that field, and
            // if it does not, the call throws and each caller's catch handles it.
            var _serialStream = mSerial.BaseStream;
            var _type = _serialStream.GetType();
            var _safeFileHandle = (Microsoft.Win32.SafeHandles.SafeFileHandle)_type
                .GetField("_handle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(_serialStream);
            EscapeCommFunction(_safeFileHandle, 5);

            DataInfo?.Invoke(this, new ReadOnlyEventArgs<Tuple<string, Color>>(
                new Tuple<string, Color>(string.Format("{0} connected", mSerialName), infoClr)));
            StartReadData();
            waitReconnectEvent!.Set();
        }
        /// <summary>
        /// Runs on a timer thread and hands the check to the command loop rather than touching the
        /// port here.
        /// </summary>
        private void SerialTimerElapsed(object sender, EventArgs e)
        {
            lock (mSynchObj)
            {
                // A pending command is not overwritten; the timer keeps running and checks later.
                if (cmd != Command.None)
                    return;
                mSerialTimer?.Stop();
                cmd = Command.Check;
                waitCommandEvent!.Set();
            }
        }
        /// <summary>
        /// Uses MdmDirectUpdater.GetStPortList to see whether the port name is still present. When
        /// it is gone, the port is closed and waitReconnectEvent reset, with one disconnected
        /// message; when it is back and the connector is still connected, the port is reopened, and
        /// a failed reopen is reported and retried on the next tick. The timer is restarted in
        /// every case.
        /// </summary>
        private void CheckPort()
        {
            var plist = MdmDirectUpdater.GetStPortList();
            if (!plist.Contains(mSerialName))
            {
                if (mSerial!.IsOpen)
                {
                    try
                    {
                        waitReconnectEvent!.Reset();
                        mSerial.Close();
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex.Message + " " + ex.StackTrace);
                    }
                }
                if (mPortOpened)
                {
                    mPortOpened = false;
                    DataInfo?.Invoke(this, new ReadOnlyEventArgs<Tuple<string, Color>>(
                        new Tuple<string, Color>(string.Format("{0} disconnected", mSerialName), errClr)));
                }
            }
            else
            {
                if (!mSerial!.IsOpen && mConnected)
                {
                    try
                    {
                        SerialOpen();
                    }
                    catch (Exception e)
                    {
                        DataInfo?.Invoke(this, new ReadOnlyEventArgs<Tuple<string, Color>>(
                            new Tuple<string, Color>(string.Format("{0} {1}", mSerialName, e.Message), errClr)));
                    }
                }
            }
            mSerialTimer?.Start();
        }
        /// <summary>
        /// Resets waitReconnectEvent before queuing, so a waiter blocks until the reopen succeeds;
        /// the request replaces any pending command.
        /// </summary>
        public void Reconnect()
        {
            lock (mSynchObj)
            {
                waitReconnectEvent!.Reset();
                cmd = Command.Reconnect;
                waitCommandEvent!.Set();
            }
        }
        /// <summary>
        /// Reports the disconnect and closes the port if it is open, then reopens through
        /// SerialOpen. A failed reopen is only written to the console and leaves waitReconnectEvent
        /// unset until a later open succeeds; mConnected is not changed.
        /// </summary>
        private void ReconnectPort()
        {
            if (mSerial?.IsOpen == true)
            {
                try
                {
                    mPortOpened = false;
                    DataInfo?.Invoke(this, new ReadOnlyEventArgs<Tuple<string, Color>>(
                        new Tuple<string, Color>(string.Format("{0} disconnected", mSerialName), errClr)));
                    mSerial.Close();
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message + " " + ex.StackTrace);
                }

            }
            try
            {
                SerialOpen();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + " " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Reads at most buf.Length (1024) bytes, and only when bytes are waiting, so Read does not
        /// sit on the 100 ms timeout while holding the lock; events are raised outside the lock.
        /// </summary>
        private void ReadData()
        {
            try
            {
                int len = 0;
                lock (mSynchObj)
                {
                    if (mSerial?.IsOpen == false)
                    {
                        return;
                    }
                    if (mSerial!.BytesToRead > 0)
                    {
                        len = mSerial.BaseStream.Read(buf, 0, buf.Length);
                    }
                }
                if (len > 0)
                {
                    var data = new byte[len];
                    Array.Copy(buf, data, len);
                    DataReceived?.Invoke(this, new ReadOnlyEventArgs<byte[]>(data));
                    ProtocolDataReceived?.Invoke(this, new ReadOnlyEventArgs<byte[]>(data));
                    RegexDataReceived?.Invoke(this, new ReadOnlyEventArgs<byte[]>(data));
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + " " + ex.StackTrace);
            }
        }

        #region IConnector members

        /// <summary>
        /// Writes on the caller's thread without taking mSynchObj, and does nothing when not
        /// connected. DataSent is raised only after the write returns; a failed write, such as one
        /// that times out after 3 s, is only logged.
        /// </summary>
        public void Write(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException();

            if (!mConnected)
                return;

            try
            {
                mSerial!.Write(data, 0, data.Length);

                DataSent?.Invoke(this, new ReadOnlyEventArgs<byte[]>(data));
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + " " + ex.StackTrace);
            }
        }

        #endregion
        /// <summary>
        /// Replaces any pending command; the loop then runs DisconnectPort and exits, so connecting
        /// again needs a new Start.
        /// </summary>
        public void Disconnect()
        {
            lock (mSynchObj)
            {
                cmd = Command.Disconnect;
                waitCommandEvent!.Set();
            }
        }
        /// <summary>
        /// Does nothing when not connected, though the command loop still ends. Otherwise it stops
        /// and disposes the timer, removes the name from the pool, closes the port and raises
        /// DataInfo, then Disconnected.
        /// </summary>
        private void DisconnectPort()
        {
            if (!mConnected)
                return;

            if (mSerialTimer != null)
            {
                mSerialTimer.Stop();
                mSerialTimer.Dispose();
                mSerialTimer = null;
            }

            lock (poolSerialConnector)
                poolSerialConnector.Remove(mSerialName);

            if (mConnected)
            {
                mConnected = false;

                try
                {
                    if (mSerial!.IsOpen)
                    {
                        mSerial.Close();
                        mPortOpened = false;
                    }
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message + " " + ex.StackTrace);
                }
                DataInfo?.Invoke(this, new ReadOnlyEventArgs<Tuple<string, Color>>(
                    new Tuple<string, Color>(string.Format("{0} disconnected", mSerialName), errClr)));
                Disconnected?.Invoke(this, new EventArgs());
            }
        }
    }
#nullable restore
}

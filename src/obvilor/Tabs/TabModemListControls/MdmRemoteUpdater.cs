/*
 * Triggers remote modem updates along two separate paths that share Model.Instance's modem list
 * and report every status change through NotifyUpdateStatusChanged. Update queues a request to
 * ring a modem's SIM numbers, and a single background worker, Call, drains that queue. The worker
 * dials through a serial-port gateway with AT commands and records whether the modem was reached.
 * Independently, StartListener accepts TCP connections, runs MdmUpdater.Update over each stream
 * and writes the result into the modem's UpdateStatus.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.Net.Sockets;

namespace obvilor.Tabs.TabModemListControls
{
    public class MdmRemoteUpdater
    {
        /// <summary>
        /// Set from outside to make the worker close its port and reopen it under the port name
        /// read fresh from config; it is checked once per queued request, before dialing, and the
        /// worker clears it.
        /// </summary>
        public volatile bool ChangeComPort = false;
        /// <summary>
        /// Shared by every port the worker opens and fed only from the DataReceived handler.
        /// </summary>
        readonly AtParser mAtParser;
        /// <summary>
        /// Pending calls; it is also the lock object that keeps the start and the clearing of mTask
        /// paired.
        /// </summary>
        readonly ConcurrentQueue<CallRequest> mUpdateQueue;
        /// <summary>
        /// Null when no worker runs; the DataReceived read loop also stops once it is null.
        /// </summary>
        Task mTask;

        public MdmRemoteUpdater()
        {
            mUpdateQueue = new ConcurrentQueue<CallRequest>();
            mAtParser = new AtParser();
        }

        public void Update(UInt64 uId, bool syncTime)
        {
            Model model = Model.Instance;

            JsonModemCfg jModem = null;
            // Skips modems not in the list, and modems whose last result is Ok with a state
            // ordered after Connect; any other modem is marked Notify/Ok, reported and queued for
            // one call.
            if (!(model.ModemList.TryGetValue(uId, out jModem) &&
                (jModem.UpStatus.result != UpdateStatus.Result.Ok || jModem.UpStatus.state <= UpdateStatus.State.Connect)))
                return;

            CallRequest req;
            req.uId = uId;
            req.tel1 = jModem.Sim[0].Tel;
            // The second number is queued only when the reserve operator is enabled; a null number
            // is skipped by the worker.
            req.tel2 = model.Config.RsvGsmOpreratorEn ? jModem.Sim[1].Tel : null;

            jModem.UpStatus.state = UpdateStatus.State.Notify;
            jModem.UpStatus.result = UpdateStatus.Result.Ok;
            jModem.UpStatus.ts = DateTime.UtcNow;
            jModem.UpStatus.syncTime = syncTime;

            model.NotifyUpdateStatusChanged(uId);

            mUpdateQueue.Enqueue(req);

            // Only one worker runs; it exits when the queue empties and clears mTask so the next
            // Update starts a new one. The lock pairs with the worker's last look at the queue.
            lock (mUpdateQueue)
            {
                if (mTask == null)
                {
                    mTask = new Task(() => { Call(); });
                    mTask.Start();
                }
            }
        }

        bool Is3G_UID(ulong uId)
        {
            // Formats as 13 uppercase hex digits and tests the second one, e.g. 0x0300000000000
            // gives "0300000000000", whose index 1 is '3'.
            return uId != 0 && uId.ToString("X13")[1] == '3';
        }

        void Call()
        {
            // Signalled only by the timer callback; the dial loop blocks on it after each ATD.
            AutoResetEvent callCompleteEvent = new AutoResetEvent(false);
            CallRequest updateReq = new CallRequest();
            SerialPort port = null;
            string portName = Model.Instance.Config.UpdateService.Gateway.PortName;
            string command = null;
            // Reset per request, so either number reaching this point counts as success for the
            // whole request.
            bool notified = false;
            Timer timer = null;

            // One timer drives the whole call: if a command is pending when it fires, or the port
            // has closed, the call is treated as finished and Call is released; otherwise it hangs
            // up with ATH0 and fires again after 1 s.
            timer = new Timer(x => {
                // Stops the timer so it cannot fire again while this callback picks the next step.
                timer.Change(Timeout.Infinite, Timeout.Infinite);

                // A still-pending command means ATD got no reply within its 3 s, or ATH0 was
                // answered with OK, which leaves command set; either way the call is over.
                if (command != null)
                {
                    callCompleteEvent.Set();
                    return;
                }

                if (port != null && port.IsOpen)
                {
                    command = "ATH0\r";
                    port.Write(command);
                    timer.Change(1000, Timeout.Infinite);
                }
                else
                    callCompleteEvent.Set();
            }, null, Timeout.Infinite, Timeout.Infinite);

            AtParser.AtParseEvent atEvent = (dat, len) =>
            {
                // Drops the first two and last two bytes of the parsed frame, so a 6-byte frame
                // yields a 2-character line.
                string line = Encoding.ASCII.GetString(dat, 2, len - 4);

                if (line == "OK")
                {
                    // Clearing command makes the next timer firing hang up instead of ending the
                    // call; 60 s bounds a call that never reports progress.
                    if (command.StartsWith("ATD"))
                    {
                        command = null;
                        timer.Change(60000, Timeout.Infinite);
                        return 2;
                    }
                    else if (command.StartsWith("ATH"))
                    {
                        // command keeps its ATH value, so this 1 s firing ends the call.
                        timer.Change(1000, Timeout.Infinite);
                        return 2;
                    }
                }
                else if (line == "ERROR")
                {
                    // Clearing command means the timer sends ATH0 again 1 s later rather than
                    // ending the call.
                    if (command.StartsWith("ATD") || command.StartsWith("ATH"))
                    {
                        command = null;
                        timer.Change(1000, Timeout.Infinite);
                        return 2;
                    }
                }
                else if (line.StartsWith("+CLCC: "))
                {
                    // For "+CLCC: 1,0,3,0,0" the remainder is "1,0,3,0,0", so p[2] is "3" and the
                    // state is Alerting.
                    string[] p = line.Substring(7).Split(',');

                    CallState state = (CallState)int.Parse(p[2]);

                    if (state == CallState.Alerting)
                    {
                        // Ringing counts as reaching the modem; the call rings for 16 s before the
                        // timer hangs up.
                        timer.Change(16000, Timeout.Infinite);
                        notified = true;
                    }
                    else if (state == CallState.Active)
                    {
                        // Active leaves notified as it is and hangs up after 1 s.
                        timer.Change(1000, Timeout.Infinite);
                    }
                    else if (state == CallState.Disconnect)
                    {
                        notified = true;
                        timer.Change(1000, Timeout.Infinite);
                    }
                }
                else
                {
                    // Any line other than OK, ERROR or +CLCC also marks the modem as notified.
                    notified = true;
                }
                return 2;
            };

            // The port stays open across requests and is closed only on a port change, a failure
            // or loop exit.
            while (mUpdateQueue.IsEmpty == false)
            {
                if (ChangeComPort)
                {
                    if (port != null)
                        port.Close();

                    portName = Model.Instance.Config.UpdateService.Gateway.PortName;
                    port = null;
                    ChangeComPort = false;
                }

                // If the name is not currently present, port stays null, nothing is dialed and the
                // request ends as Bsy.
                if (port == null && SerialPort.GetPortNames().Contains(portName))
                {
                    try
                    {
                        port = new SerialPort(portName, 115200);
                        port.Handshake = Handshake.None;
                        port.Open();
                        port.DiscardInBuffer();
                        byte[] rbuffer = new byte[128];

                        // Drains available bytes into the parser until the port closes or nothing
                        // is left; read errors are ignored.
                        port.DataReceived += (sender, e) =>
                        {
                            if (e.EventType != SerialData.Chars)
                                return;

                            int count = -1;
                            try
                            {
                                while (mTask != null && (count = port.Read(rbuffer, 0, rbuffer.Length)) > 0)
                                {
                                    mAtParser.Parse(rbuffer, (ushort)count, atEvent);

                                    if (port.IsOpen == false || port.BytesToRead == 0)
                                        break;
                                }
                            }
                            catch
                            {

                            }
                        };
                    }
                    catch
                    {
                        // A failed open leaves port null, so the next iteration tries again.
                        if (port != null)
                        {
                            port.Close();
                            port = null;
                        }
                    }
                }

                try
                {
                    if (mUpdateQueue.TryDequeue(out updateReq))
                    {
                        notified = false;

                        // At most two numbers are dialed; numbers that are null or shorter than 3
                        // characters are skipped, and WaitOne blocks until the timer ends each
                        // call.
                        for (int i = 0; i < 2 && port != null; ++i)
                        {
                            string tel = i == 0 ? updateReq.tel1 : updateReq.tel2;
                            if (tel == null || tel.Length < 3)
                                continue;

                            command = "ATD" + tel + ";\r";

                            port.Write(command);
                            timer.Change(3000, Timeout.Infinite);

                            callCompleteEvent.WaitOne();
                        }

                        JsonModemCfg jModem;
                        if (Model.Instance.ModemList.TryGetValue(updateReq.uId, out jModem))
                        {
                            // A reached modem moves to Connect and keeps result Ok; otherwise the
                            // result becomes Bsy when no port was available, else NoAnswer, and
                            // the state is left as is.
                            if (notified)
                                jModem.UpStatus.state = UpdateStatus.State.Connect;
                            else
                                jModem.UpStatus.result = port == null ? UpdateStatus.Result.Bsy : UpdateStatus.Result.NoAnswer;
                            jModem.UpStatus.ts = DateTime.UtcNow;
                            Model.Instance.NotifyUpdateStatusChanged(updateReq.uId);
                        }
                    }
                }
                catch (InvalidOperationException) // port.IsOpen
                {
                    if (port != null)
                    {
                        port.Close();
                        port = null;
                    }
                }
                catch
                {

                }
                finally
                {
                    updateReq.uId = 0;
                }
            }

            // The port and the timer are released before mTask is cleared, so any next worker
            // starts with no port still held.
            if (port != null)
            {
                port.Close();
                port = null;
            }

            timer.Dispose();
            callCompleteEvent.Dispose();

            // A request enqueued after the loop check but before this point gets a new worker.
            lock (mUpdateQueue)
            {
                mTask = null;
                if (mUpdateQueue.IsEmpty == false)
                {
                    mTask = new Task(() => { Call(); });
                    mTask.Start();
                }
            }
        }

        public void StartListener()
        {
            // Listens on all IPv4 interfaces at the configured port; AcceptClient keeps accepting
            // by re-arming itself.
            TcpListener tcpServer = new TcpListener(IPAddress.Parse("0.0.0.0"), Model.Instance.Config.UpdateService.Port);

            tcpServer.Start();
            tcpServer.BeginAcceptTcpClient(AcceptClient, tcpServer);
        }

        void AcceptClient(IAsyncResult ar)
        {
            TcpListener svr = (TcpListener)ar.AsyncState;
            // A stopped listener ends the accept chain here.
            if (svr.Server == null || svr.Server.IsBound == false)
                return;

            TcpClient client = null;

            try
            {
                // A SocketException leaves client null but still re-arms accepting;
                // ObjectDisposedException ends the chain.
                client = svr.EndAcceptTcpClient(ar);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
                return;
            }

            // Re-arming before serving this client lets other connections be accepted during its
            // update and its 30 s wait.
            svr.BeginAcceptTcpClient(AcceptClient, svr);

            if (client == null)
                return;

            UInt64 uId = 0;
            UpdateStatus.Result result = UpdateStatus.Result.Ok;

            try
            {
                // uId is filled by ref; any exception turns the result into Other and keeps
                // whatever uId was set before it.
                result = MdmUpdater.Update(client.GetStream(), ref uId, true);
            }
            catch
            {
                result = UpdateStatus.Result.Other;
            }

            if (uId != 0)
            {
                // The list is looked up by ABCH of the reported ID, and the full jId is stored on
                // the status.
                jId id = new jId(uId);

                JsonModemCfg jModem;
                if (Model.Instance.ModemList.TryGetValue(id.ABCH, out jModem))
                {
                    jModem.UpStatus.id = id;
                    jModem.UpStatus.result = result;
                    jModem.UpStatus.ts = DateTime.UtcNow;
                    Model.Instance.NotifyUpdateStatusChanged(jModem._Id.ABCH);
                }
            }

            if (result == UpdateStatus.Result.Ok)
            {
                // wait for modem to restart
                Thread.Sleep(30000);
            }

            client.Close();
        }

        /// <summary>
        /// One queued call: the modem key and up to two numbers to dial in order.
        /// </summary>
        struct CallRequest
        {
            public ulong uId;
            public string tel1;
            public string tel2;
        }

        /// <summary>
        /// Values of the third field of +CLCC lines; only Alerting, Active and Disconnect change
        /// the call's course.
        /// </summary>
        enum CallState
        {
            Active = 0,
            Held = 1,
            Dialing = 2,
            Alerting = 3,
            Incoming = 4,
            Waiting = 5,
            Disconnect = 6,
        }
    }
}

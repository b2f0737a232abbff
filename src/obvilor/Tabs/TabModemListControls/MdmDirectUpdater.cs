using System;
using System.IO.Ports;

using Protocol.Frame.Mux;

namespace obvilor.Tabs.TabModemListControls
{
    /// <summary>
    /// Writes a modem's configuration over its USB serial port and reads its id there, through the
    /// port's SerialConnector (the one the USB monitor holds, if any).
    /// </summary>
    public static class MdmDirectUpdater
    {
        /// <summary>
        /// Serial ports the modems appear on. Called every second by SerialConnector.CheckPort, so
        /// it never throws; an empty list stands for "no ports".
        /// </summary>
        public static string[] GetStPortList()
        {
            try
            {
                return SerialPort.GetPortNames();
            }
            catch
            {
                return new string[0];
            }
        }

        /// <summary>
        /// One pass of the update exchange over the port. A modem not waiting for confirmation
        /// starts over from Connect; the caller runs a second pass while the state is Confirm.
        /// The result, time and the id the modem reported are kept in cfg.UpStatus.
        /// </summary>
        public static void Update(string portName, JsonModemCfg cfg, bool en)
        {
            SerialProtocolConnector connector = new SerialProtocolConnector();
            connector.protocolConnector = new ProtocolConnector();
            connector.Connect(portName, false);

            // Without remote management UpdaterProcess refuses a modem left in None or after a
            // failure, so a first pass starts the modem at Connect with result Ok.
            if (cfg.UpStatus.state != UpdateStatus.State.Confirm)
            {
                cfg.UpStatus.state = UpdateStatus.State.Connect;
                cfg.UpStatus.result = UpdateStatus.Result.Ok;
            }

            ulong uId = cfg._Id.ABCH;
            UpdateStatus.Result result = UpdateStatus.Result.Connector;
            if (connector.Connected)
            {
                try
                {
                    result = MdmUpdater.UpdaterProcess(connector.protocolConnector, connector.Stream, ref uId, en);
                }
                catch
                {
                    result = UpdateStatus.Result.Other;
                }
            }

            // uId holds the modem's full id only once an identification frame of this modem came.
            jId id = new jId(uId);
            if (id.ABCH == cfg._Id.ABCH)
                cfg.UpStatus.id = id;
            cfg.UpStatus.result = result;
            cfg.UpStatus.ts = DateTime.UtcNow;

            // The port is released before the form is told, which may show a message box.
            connector.Disconnect(false);

            Model.Instance.NotifyDirectUpdateStatusChanged(cfg._Id.ABCH);
            Model.Instance.NotifyUpdateStatusChanged(cfg._Id.ABCH);
        }

        /// <summary>
        /// Reconnects the port so the modem sends its identification again and waits up to 3 s for
        /// it. Returns the modem's full id, or 0 when none came or anything failed.
        /// </summary>
        public static ulong GetId(string portName)
        {
            ulong rtn = 0;
            try
            {
                SerialProtocolConnector connector = new SerialProtocolConnector();
                connector.protocolConnector = new ProtocolConnector();
                try
                {
                    connector.Connect(portName, true);

                    MuxFrame frame;
                    if (connector.Connected && connector.protocolConnector.waitDataEvent.WaitOne(3000) &&
                        (frame = MdmUpdater.FindFrame(connector.protocolConnector.frames, IdentFrame.frameId)) != null)
                    {
                        jId id = new jId();
                        id.Assign(((IdentFrame)frame).Ident);
                        rtn = id.Id;
                    }
                }
                finally
                {
                    connector.Disconnect(false);
                }
            }
            catch
            {
                rtn = 0;
            }
            return rtn;
        }
    }
}

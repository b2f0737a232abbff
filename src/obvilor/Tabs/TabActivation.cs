/*
 * Activates a device on the first serial port. The click handler validates the ID and Func fields.
 * Activate then opens the port, waits for DSR, raises DTR and reads Mux frames, answering a UID
 * frame with an activation frame keyed on the device UID, IMEI and entered ID. The kept UID frame
 * supplies the displayed UID and IMEI, or a dash on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.IO.Ports;
using Protocol;
using Protocol.Frame.Mux;
using System.IO;
using System.Threading;
using ConversionExtensions;
using System.Reflection;

namespace obvilor.Tabs
{
    public partial class TabActivation : UserControl
    {
        [DllImport("kernel32.dll")]
        private static extern bool EscapeCommFunction
        (
            SafeHandle hFile,
            uint dwFunc
        );

        /// <summary>
        /// Reset on each click; serves both as the success flag and as the source of the displayed
        /// values.
        /// </summary>
        UidFrame mUidFrame;
        
        public TabActivation()
        {
            InitializeComponent();
        }

        private void mCtlActivate_Click(object sender, EventArgs e)
        {
            mUidFrame = null;
            string reason = null;
            byte[] uid = null;
            byte func = 0xFF;

            if (mCtlId.TextLength == 13)
            {
                // Example: 1234567890123 is padded with '0' to 1234567890123000 before StrHEX2Bin.
                try { uid = mCtlId.Text.PadRight(16, '0').StrHEX2Bin(); }
                catch (FormatException exc) { reason = exc.Message; }
            }
            else reason = "Illegal format ID";
            
            // An empty Func keeps 0xFF; otherwise the text must parse as a byte, 0 to 255.
            if (reason == null && mCtlSetupFunc.TextLength != 0) 
                if (!byte.TryParse(mCtlSetupFunc.Text, out func)) reason = "Illegal format Func";

            // The first serial port, which the USB write also selects by default.
            if (reason == null && !Activate(TabModemListControls.MdmDirectUpdater.GetStPortList().FirstOrDefault(), uid, func, out reason)) mUidFrame = null;
            
            mCtlDevId.Text = mUidFrame == null ? "-" : mUidFrame.STM32DevUID.Bin2StrHEX();
            mCtlImei.Text = mUidFrame == null ? "-" : Encoding.ASCII.GetString(mUidFrame.SIMComIMEI);
            if (reason != null) MessageBox.Show(reason);
        }
        /// <summary>
        /// Snapshots and clears the list, then returns the first frame with the id or null; all
        /// other frames are dropped.
        /// </summary>
        public static MuxFrame FindFrame(List<MuxFrame> frames, byte frameId)
        {
            MuxFrame[] fs;
            lock (frames) { fs = frames.ToArray(); frames.Clear(); }
            MuxFrame frame = null;
            for (int itr = 0; itr < fs.Length && frame == null; ++itr) if (fs[itr].FrameId == frameId) frame = fs[itr];
            lock (frames) frames.Clear();
            return frame;
        }
        /// <summary>
        /// Reads until a 1-second timeout. Filter 0xFF returns every decoded frame; any other id
        /// returns at the first match.
        /// </summary>
        MuxFrame[] ReadFrame(Stream stream, MuxProtocol protocol, byte frameIdFilter = 0xFF)
        {
            stream.ReadTimeout = 1000;
            List<MuxFrame> frames = new List<MuxFrame>(16);
            byte[] rBuf = new byte[128];
            while (true)
            {
                Int32 readed = -1;
                try { readed = stream.Read(rBuf, 0, rBuf.Length); }
                catch (TimeoutException ) { break; }
                MuxFrame[] fs = protocol.Analyze(rBuf, readed);
                if (fs == null || fs.Length == 0) continue;
                if (frameIdFilter == 0xFF) frames.AddRange(fs);
                else foreach (MuxFrame frame in fs) if (frame.FrameId == frameIdFilter) return new MuxFrame[] { frame };
            }
            return frames.ToArray();
        }
        bool Activate(string portName, byte[] binId, byte func, out string err)
        {
            SerialPort port = null;
            err = null;
            try
            {
                port = new SerialPort(portName);
                port.Handshake = Handshake.None;
                port.Open();
            }
            catch (Exception e) { err = e.Message; return false; }
            
            AutoResetEvent waitPinEvent = new AutoResetEvent(false);

            port.PinChanged += new SerialPinChangedEventHandler((sender, e) => waitPinEvent.Set());
            // Waits up to 3 seconds for any pin change, not only DSR.
            if (!port.DsrHolding){
                waitPinEvent.Reset();
                if (!waitPinEvent.WaitOne(3000)){ err = "DSR timeout expired"; port.Close(); waitPinEvent.Dispose(); return false; }
            }

            Thread.Sleep(1000);
            // Input received during the 1-second pause is dropped, so parsing starts on fresh
            // bytes.
            port.DiscardInBuffer();
            
            Stream stream = port.BaseStream;

            MuxProtocol protocol = new MuxProtocol();

            // Gets the Win32 handle by reading the stream's non-public _handle field through
            // reflection.
            SafeFileHandle fd = (SafeFileHandle)stream.GetType().GetField("_handle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(stream);
            EscapeCommFunction(fd, 5); // SETDTR

            try
            {
                // Frames are handled in arrival order; an identification frame ends the loop.
                MuxFrame[] frames = ReadFrame(stream, protocol);
                foreach (MuxFrame frame in frames)
                {
                    if (UidFrame.frameId == frame.FrameId)
                    {
                        mUidFrame = frame as UidFrame;
                        UInt32 actKey = ActivationFrame.CalcActivationKey(mUidFrame.STM32DevUID, mUidFrame.SIMComIMEI, binId);
                        byte[] rspPkt = MuxProtocol.ToPacket(ActivationFrame.Create(binId, func, actKey));
                        stream.Write(rspPkt, 0, rspPkt.Length);
                    }
                    else if (IdentFrame.frameId == frame.FrameId)
                    {
                        jId ident = new jId();
                        ident.Assign(((IdentFrame)frame).Ident);
                        break;
                    } 
                }
            }
            catch (Exception e) { err = e.Message; return false; }
            finally { port.Close(); waitPinEvent.Dispose(); }

            // Success depends only on whether a UID frame arrived.
            if (mUidFrame == null) err = "UID timeout expired";
            return mUidFrame != null;
        }
    }
}

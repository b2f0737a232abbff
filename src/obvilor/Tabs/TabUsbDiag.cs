/*
 * Monitors a serial port chosen from a list and prints what passes through it into a rich text
 * box, optionally appending each line to a daily log file. StartMonitoring arms a timer that, on
 * its first tick 2 s later, refreshes the port list and starts monitoring the selected port; the
 * Start/Stop button drives the same path afterwards. A connector's events are hooked in
 * DevConnected and unhooked in DevDisconnected, and received chunks are reassembled into CR LF
 * lines, with non-text data shown as byte dumps. Timer and connector callbacks may arrive off the
 * UI thread, so each UI step has a wrapper that marshals it through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using obvilor.Connector;
using Util;
using obvilor.Tabs.TabModemListControls;
using System.Linq;
using System.Timers;
using System.Text;
using ConversionExtensions;

namespace obvilor.Tabs
{
    public partial class TabUsbDiag : UserControl
    {
        /// <summary>
        /// Scroll position captured by BeforeUpdateTextInternal and restored by
        /// AfterUpdateTextInternal; the two must run in that order around each batch of appended
        /// lines.
        /// </summary>
        ScrollInfo mScrollInfo;
        private SerialConnector mConnector = null;
        ConnectingState mState = ConnectingState.Disconnected;
        private bool mStopProcess = false;
        private bool inited = false;
        private string mSelectedPortName = null;
        private string mComPortBeforeChoice = null;
        /// <summary>
        /// Text received after the last CR LF, held until a later chunk completes the line; cleared
        /// when the connector reconnects.
        /// </summary>
        private string mPartStr = "";
        private System.Timers.Timer mTimer;
        private readonly object mSyncObj = new object();
        /// <summary>
        /// Whether the previous chunk was treated as text; a chunk is buffered or split into lines
        /// only when both it and the previous one are text.
        /// </summary>
        bool last_utf8 = true;
        
        /// <summary>
        /// Declaration order matters: PortMonitoringChangeStateInternal tests mState &gt;=
        /// Connected, which holds only for the last member.
        /// </summary>
        private enum ConnectingState
        {
            Disconnected,
            Disconnecting,
            Connecting,
            Connected
        }

        public TabUsbDiag()
        {
            InitializeComponent();
            mCtlMonitor.AddContextMenu();

            Settings.Load();

            cbDateTime.Checked = Settings.DevMonitorDateTimeView;
            cbLog.Checked = Settings.DevMonitorLog;
            // Set only after the checkboxes are loaded from Settings, because setting Checked
            // raises CheckedChanged and those handlers would flip and save the stored flags.
            inited = true;
            mTimer = new System.Timers.Timer();
            mTimer.Interval = 2000;
            // Elapsed runs on a thread-pool thread, which is why every UI step reached from
            // TimerElapsed goes through Invoke.
            mTimer.Elapsed += TimerElapsed;
        }

        public void StartMonitoring()
        {
            mTimer.Start();
        }

        void TimerElapsed(object sender, EventArgs e)
        {
            // Stopped on its first tick, so each StartMonitoring call yields one list refresh and
            // one connect attempt.
            mTimer.Stop();
            RefreshUsbList();
            StartStopPortMonitoring();
        }
        #region Controlling State
        void RefreshUsbList()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => RefreshUsbListInternal()));
            else
                RefreshUsbListInternal();
        }

        void RefreshUsbListInternal()
        {
            // Remembers the shown port so it can be reselected after the list is rebuilt; if it is
            // gone the last listed port is chosen, and an empty list leaves nothing selected, so
            // StartStopPortMonitoringInternal returns without connecting.
            mComPortBeforeChoice = mCtlComPortValue.Text;
            mCtlComPortValue.Items.Clear();
            mCtlComPortValue.Items.AddRange(TabModemListControls.MdmDirectUpdater.GetStPortList());
            if (mCtlComPortValue.Items.Count != 0)
            {
                if (mCtlComPortValue.Items.Contains(mComPortBeforeChoice))
                    mCtlComPortValue.Text = mComPortBeforeChoice;
                else
                    mCtlComPortValue.SelectedIndex = mCtlComPortValue.Items.Count - 1;
            }
            // Always resets the state to Disconnected; since the combo box is enabled only in that
            // state, the drop-down refresh can run only while disconnected.
            UpdateStateUC(ConnectingState.Disconnected);
        }

        private void UpdateStateUC(ConnectingState state)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => UpdateStateUserControl(state)));
            else
                UpdateStateUserControl(state);
        }

        private void UpdateStateUserControl(ConnectingState state)
        {
            mState = state;
            mCtlComPortValue.Enabled = (mState == ConnectingState.Disconnected);
            btnStart.Text = mState == ConnectingState.Disconnected ? "Старт" : "Стоп";
        }

        private void BeginConnecting()
        {
            // A port that already has a pooled connector is reused instead of being opened a
            // second time; the handlers are attached to it as to a new one. The wait is up to
            // 10 s for its reconnect signal, and a timeout counts as a failed connection.
            if (SerialConnector.poolSerialConnector.ContainsKey(mSelectedPortName))
            {
                mConnector = SerialConnector.poolSerialConnector[mSelectedPortName];
                DevConnected(mConnector);
                // WaitOne blocks the caller, which here is the UI thread, because BeginConnecting
                // is reached through Invoke.
                bool isConnected = mConnector.waitReconnectEvent.WaitOne(10000);
                onConnectResult(isConnected);
            }
            else
            {
                mConnector = new SerialConnector();
                DevConnected(mConnector);
                // Handlers are attached before Start, so events raised while the port opens
                // already reach this control; the outcome arrives through onConnectResult.
                mConnector.Start(mSelectedPortName, true, true, new OnConnectResult(onConnectResult));
            }
        }

        private delegate void OnConnectResult(bool connected);
        /// <summary>
        /// On failure the handlers are detached and mConnector cleared, so the next start begins
        /// from a fresh or pooled connector.
        /// </summary>
        void onConnectResult(bool connected)
        {
            if (connected)
            {
                UpdateStateUC(ConnectingState.Connected);
            }
            else
            {
                UpdateStateUC(ConnectingState.Disconnected);
                DevDisconnected(mConnector);
                mConnector = null;
            }
        }


        private void btnStart_Click(object sender, EventArgs e)
        {
            StartStopPortMonitoring();
        }
      
        private void StartStopPortMonitoring()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => StartStopPortMonitoringInternal()));
            else
                StartStopPortMonitoringInternal();
        }

        private void StartStopPortMonitoringInternal()
        {
            // Only in Disconnected is the port re-read from the combo box; in other states the
            // stored name stays and the click either stops monitoring or is ignored.
            if (mState == ConnectingState.Disconnected)
            {
                mSelectedPortName = null;
                if (mCtlComPortValue.SelectedIndex == -1)
                    return;

                mSelectedPortName = mCtlComPortValue.Text;
            }
            PortMonitoringChangeState();
        }

        private void PortMonitoringChangeState()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => PortMonitoringChangeStateInternal()));
            else
                PortMonitoringChangeStateInternal();
        }

        private void PortMonitoringChangeStateInternal()
        {
            // While Connecting or Disconnecting neither branch runs, so repeated clicks do nothing
            // until the connector reports back.
            if (mState >= ConnectingState.Connected)
            {
                UpdateStateUC(ConnectingState.Disconnecting);
                // The state stays Disconnecting until Connector_Disconnected resets it and
                // detaches the handlers.
                mConnector.Disconnect();
            }
            else if (mState == ConnectingState.Disconnected)
            {
                UpdateStateUC(ConnectingState.Connecting);
                BeginConnecting();
            }
        }

        void Connector_Disconnected(object sender, EventArgs e)
        {
            DevDisconnected(mConnector);
            mConnector = null;
            UpdateStateUC(ConnectingState.Disconnected);
        }
        #endregion

        #region mCtlComPortValue
        /// <summary>
        /// Процесс обновления списка доступных устройств ARM для проверки
        /// </summary>
        private void mCtlComPortValue_DropDown(object sender, EventArgs e)
        {
            RefreshUsbList();
        }

        private void mCtlComPortValue_DropDownClosed(object sender, EventArgs e)
        {
            // Re-applies the current state only when the selection changed, comparing with the
            // text saved by the last list refresh.
            if (mComPortBeforeChoice != mCtlComPortValue.Text)
            {
                mComPortBeforeChoice = mCtlComPortValue.Text;
                UpdateStateUC(mState);
            }
        }
        #endregion

        

        /// <summary>
        /// Reassembles lines: a text chunk without CR LF is appended to mPartStr and nothing is
        /// shown. Example: "abc" is buffered; then "def\r\ngh" yields the line "abcdef", coloured
        /// by Settings from its upper-case form, and "gh" becomes the new mPartStr.
        /// </summary>
        public void DevMonitorDataReceived(byte[] data)
        {
            Color clr = Color.Black;
            string str = System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
            // Text means the bytes round-trip through UTF-8 and hold no NUL; any CR or LF forces
            // text mode below, even for otherwise invalid bytes.
            bool is_utf8 = (isUTF8(data) && !str.Contains("\0"));
            if (str.Contains("\r") || str.Contains("\n"))
            {
                last_utf8 = true;
                is_utf8 = true;
            }

            // A text chunk that follows text and contains no CR LF is only buffered, and so is one
            // with a lone CR or LF.
            if (!str.Contains("\r\n") && is_utf8 && last_utf8)
            {
                mPartStr += str;
                last_utf8 = is_utf8;
                return;
            }

            if (!string.IsNullOrEmpty(mPartStr))
            {
                str = mPartStr + str;
                mPartStr = "";
            }

            // Empty pieces are dropped, so "\r\n\r\n" gives no lines and blank lines never appear.
            string[] strs = str.Split(new string[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
            int strsCount = strs.Length;
            // When the text does not end in CR LF, its last piece is held back as the start of the
            // next line; binary input, or text right after binary, is shown at once.
            if (str.LastIndexOf("\r\n") != str.Length-2 && is_utf8 && last_utf8)
            {
                mPartStr = strs[strsCount - 1];
                strsCount--;
            }

            BeforeUpdateText();

            string s = "";
            for (int i = 0; i < strsCount; i++)
            {
                // A line is printed as text only when this chunk and the one before it were both
                // text; otherwise it becomes a byte dump.
                if (is_utf8 && last_utf8)
                {
                    s = string.Format("{0}\r\n", strs[i]);
                    clr = Settings.GetColor(s.ToUpper());
                }
                else
                {
                    // Non-text chunks are shown as the bytes received. The decoded chunk ends the
                    // last piece; its re-encoding, with replacement bytes for invalid sequences, is
                    // swapped for the chunk itself. Pending text before it re-encodes unchanged.
                    byte[] shownBytes = Encoding.UTF8.GetBytes(strs[i]);
                    if (!is_utf8 && i == strsCount - 1)
                        shownBytes = shownBytes.Take(shownBytes.Length - Encoding.UTF8.GetByteCount(Encoding.UTF8.GetString(data))).Concat(data).ToArray();
                    s = string.Format("{0} bytes: {1}", shownBytes.Length, shownBytes.LogBytes());
                    clr = Color.Black;
                }
                UpdateText(s, clr);
            }

            AfterUpdateText();
            // Recorded after showing, so the next chunk is buffered as text only if this one was
            // text as well.
            last_utf8 = is_utf8;
        }

        private void BeforeUpdateText()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => BeforeUpdateTextInternal()));
            else
                BeforeUpdateTextInternal();
        }
        private void BeforeUpdateTextInternal()
        {
            // suspends redrawing the control
            mCtlMonitor.SuspendDrawing();
            // Saved before appending so AfterUpdateTextInternal can put the view back where the
            // user left it.
            mScrollInfo = mCtlMonitor.GetScrollInfo();
        }

        private void AfterUpdateText()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => AfterUpdateTextInternal()));
            else
                AfterUpdateTextInternal();
        }

        private void AfterUpdateTextInternal()
        {
            mCtlMonitor.SetScrollInfo(mScrollInfo);
            mCtlMonitor.CheckLimitLines();
            // continue redrawing the control
            mCtlMonitor.ResumeDrawing();
        }

        private void UpdateText(string text, Color color)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => UpdateTextInternal(text, color)));
            else
                UpdateTextInternal(text, color);
        }

        private void UpdateTextInternal(string text, Color color)
        {
            // One timestamp serves both the display and the log line, so the two match.
            DateTime dateTime = DateTime.Now;
            mCtlMonitor.AppendText(text, color, dateTime);
            SaveReportToFile(text, dateTime);
        }

        public void DevMonitorDataSent(byte[] data)
        {
            // Only the text part is used; sent data is always shown in blue.
            Tuple<bool, string> str = GetStringMonitor(data);
            DateTime dateTime = DateTime.Now;
            mCtlMonitor.AppendText(str.Item2, Color.Blue, dateTime);
            SaveReportToFile(str.Item2, dateTime);
        }

        public Tuple<bool, string> GetStringMonitor(byte[] data)
        {
            // Single bytes, data starting with 0x7E, and anything that does not round-trip through
            // UTF-8 are shown as a byte count and dump; text has CR, LF and NUL trimmed from both
            // ends and one CR LF added.
            bool is_utf8 = ((data.Length > 1) && data[0] != 0x7E && isUTF8(data));
            if (is_utf8)
            {
                string str = Encoding.UTF8.GetString(data, 0, data.Length);
                string str2 = str.Trim(new char[] { '\r', '\n', '\0' });
                return new Tuple<bool, string>(true, string.Format("{0}\r\n", str2));
            }
            return new Tuple<bool, string>(false, string.Format("{0} bytes:\r\n{1}", data.Length, data.LogBytes()));
        }

        public static bool isUTF8(byte[] data)
        {
            // Invalid sequences decode to U+FFFD, which re-encodes as EF BF BD, so the comparison
            // fails; a lone 0xFF, for example, comes back as three bytes against one.
            string str = Encoding.UTF8.GetString(data, 0, data.Length);
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            return data.SequenceEqual(bytes);
        }

        private void DevMonitorConnectorDataReceived(object sender, ReadOnlyEventArgs<byte[]> e)
        {
            // Connector events may come from another thread; Invoke runs the handler on the UI
            // thread.
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => DevMonitorDataReceived(e.Parameter)));
            else
                DevMonitorDataReceived(e.Parameter);
        }

        private void DevMonitorConnectorDataSent(object sender, ReadOnlyEventArgs<byte[]> e)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => DevMonitorDataSent(e.Parameter)));
            else
                DevMonitorDataSent(e.Parameter);
        }

        private void DevMonitorInfo(string value, Color clr)
        {
            DateTime dateTime = DateTime.Now;
            string str = string.Format("{0}\r\n", value);
            mCtlMonitor.AppendText(str, clr, dateTime);
            SaveReportToFile(str, dateTime);
        }


        /// <summary>
        /// Must stay paired with DevDisconnected: attaching twice to a pooled connector that is
        /// reused would make each event call these handlers twice.
        /// </summary>
        private void DevConnected(IConnector connector)
        {
            connector.DataReceived += DevMonitorConnectorDataReceived;
            connector.DataSent += DevMonitorConnectorDataSent;
            connector.DataInfo += DevMonitorConnectorDataInfo;
            connector.Disconnected += Connector_Disconnected;
            connector.Reconnected += Connector_Reconnected;
        }

        void Connector_Reconnected(object sender, EventArgs e)
        {
            // A reconnected port starts with no partial line and in text mode.
            mPartStr = "";
            last_utf8 = true;
        }
        
        private void DevMonitorConnectorDataInfo(object sender, ReadOnlyEventArgs<System.Tuple<string, System.Drawing.Color>> e)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => DevMonitorInfo(e.Parameter.Item1, e.Parameter.Item2)));
            else
                DevMonitorInfo(e.Parameter.Item1, e.Parameter.Item2);
        }

        private void DevDisconnected(IConnector connector)
        {
            connector.DataReceived -= DevMonitorConnectorDataReceived;
            connector.DataSent -= DevMonitorConnectorDataSent;
            connector.DataInfo -= DevMonitorConnectorDataInfo;
            connector.Disconnected -= Connector_Disconnected;
            connector.Reconnected -= Connector_Reconnected;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            mCtlMonitor.ClearText();
        }

        private void cbDateTime_CheckedChanged(object sender, EventArgs e)
        {
            // The handler flips the stored flag instead of reading Checked, so checkbox and
            // setting agree only while every change goes through here.
            if (!inited) return;

            Settings.DevMonitorDateTimeView = !Settings.DevMonitorDateTimeView;
            Settings.Save();
        }

        private void cbLog_CheckedChanged(object sender, EventArgs e)
        {
            if (!inited) return;

            Settings.DevMonitorLog = !Settings.DevMonitorLog;
            Settings.Save();
            if (!Settings.DevMonitorLog)
            {
                // Turning logging off closes the day's file; SaveToFile reopens it once logging is
                // turned on again.
                UsbReport.CloseFile();
            }
        }

        /// <summary>
        /// Stops the timer first so it starts no further ticks, then disconnects any connector and
        /// releases the log file.
        /// </summary>
        public void Close()
        {
            mTimer.Stop();
            mTimer.Dispose();
            mTimer = null;

            if (mConnector != null)
                mConnector.Disconnect();

            UsbReport.CloseFile();
        }

        private void SaveReportToFile(string value, DateTime dataTime)
        {
            // Each logged line is prefixed with a dd.MM.yyyy HH:mm:ss timestamp; nothing is
            // written while logging is off.
            if (!Settings.DevMonitorLog)
                return;

            UsbReport.SaveToFile(string.Format("{0:dd.MM.yyyy HH:mm:ss} {1}", dataTime , value));
        }
    }

    /// <summary>
    /// A single static writer shared by every TabUsbDiag, appending UTF-8 text to one file per
    /// date, usb_yyyy_MM_dd.txt, under MdmUpdater.USBLogRootPath.
    /// </summary>
    public class UsbReport
    {
        private static System.IO.StreamWriter sw = null;
        private static DateTime curDate;
        
        private static string GetFileName(DateTime dt)
        {
            return System.IO.Path.Combine(MdmUpdater.USBLogRootPath, string.Format("usb_{0:yyyy_MM_dd}.txt", dt));
        }

        public static void CloseFile()
        {
            // Does nothing when no file is open, so it may be called repeatedly.
            if (sw != null)
            {
                sw.Flush();
                sw.Close();
                sw.Dispose();
                sw = null;
            }
        }

        public static void SaveToFile(string value)
        {
            if (string.IsNullOrEmpty(value)) return;

            {
                try
                {
                    // A change of day of month closes the current file, so the next open names the
                    // new date.
                    if (curDate.Day != DateTime.Now.Day)
                    {
                        CloseFile();
                    }
                    if (sw == null)
                    {
                        curDate = DateTime.Now;
                        string file_name = GetFileName(curDate);
                        sw = new System.IO.StreamWriter(file_name, true, System.Text.Encoding.UTF8);
                    }
                    sw.Write(value);
                    // Flushed after each write so the file stays current while it remains open.
                    sw.Flush();
                }
                catch (Exception ex)
                {
                    // Errors go to the console and the value is dropped; the next call tries
                    // again.
                    Console.Write(ex.Message + " " + ex.StackTrace);
                }
            }
        }
    }
}

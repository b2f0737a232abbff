/*
 * Shows the modem table of Model.Instance in an owner-drawn ListView. The user can filter it by
 * name and ID text and, in diagnostic mode, by connection state, sort it by one header at a time,
 * and open forms to create, clone, edit, delete or bulk-create modems. LoadConfig wires the child
 * controls and starts thread-pool timers: one ages update statuses every minute, and another polls
 * ConnectorToDs for connection states that feed the drawing, the filter, per-modem statistics and
 * events. After a successful poll the callback arms one-shot timers that write the statistics file
 * and per-modem event logs, and a menu item arms a third that exports the list. Timer callbacks
 * reach the UI only through RenewModemItemsView, RenewDayOfWeekView and UpdateTimeDiagnostic,
 * which Invoke onto the UI thread unless _disposed is set.
 */
using static obvilor.JsonCfg;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Util;
using obvilor.Tabs.TabModemListControls;
using Timer = System.Threading.Timer;

namespace obvilor.Tabs
{
    public class TabModemList : UserControl
    {
        /// <summary>
        /// When cfg.DsType equals this value, the two port columns show LinkPorts[0] and
        /// LinkPorts[1], and the first port column gets a connection dot in diagnostic mode.
        /// </summary>
        private const int DataSenderType = 0;
        /// <summary>
        /// When cfg.SystemType equals this value, the first port column shows Sim[0].Ip instead of
        /// a link port, and the second shows Sim[1].Ip with a reserve operator. This holds both on
        /// screen and in exported lines.
        /// </summary>
        private const int SystemTypeGsm = 1;
        /// <summary>
        /// When SvcNumForConnectStatus equals this value, connection states are looked up on
        /// DataService.Port; any other value uses DataServiceAdd.Port.
        /// </summary>
        private const int SvcNumDataService = 0;
        /// <summary>
        /// Values of FilterConnectStatus: 1 keeps only modems with a connected status, 2 hides only
        /// modems whose status says connected, and any other value keeps all.
        /// </summary>
        private const int FilterConnected = 1;
        private const int FilterDisconnected = 2;
        /// <summary>
        /// Values stored per header in sorted. ChangeSortedImage also uses them directly as image
        /// indexes into imageList1, so the three values pick its three images in the order
        /// InitializeComponent registers them.
        /// </summary>
        private const int SortedAsc = 0;
        private const int SortedDesc = 1;
        private const int SortedNot = 2;
        /// <summary>
        /// Number of past days kept in each Statistic.Days list. Together with Current this fills
        /// the four day columns after the sum column, and at rollover the oldest day beyond this
        /// count is dropped.
        /// </summary>
        private const int MaxDays = 3;

        /// <summary>
        /// Non-null only while the diagnostic settings dialog is open. FormClosed resets it, and
        /// OpenModemDiagnosticSetting opens nothing while it is set.
        /// </summary>
        private ModemDiagnosticSettingsForm mModemDiagnosticSettingsForm;
        /// <summary>
        /// Diagnostic thresholds and poll interval in seconds. LoadConfig takes it from the config,
        /// ConfigChanged replaces it with the dialog's result, and ApplyConfig stores it back.
        /// </summary>
        private JsonCfg.ConnectStatusDiagnostic csd;
        /// <summary>
        /// Created in LoadConfig with a first tick after 5 s and then every 60 s. All five timers
        /// run their callbacks on thread-pool threads, and Dispose stops and nulls each of them.
        /// </summary>
        private Timer mStatusTimer;
        /// <summary>
        /// Polls connection states. It is created stopped and armed with a period of
        /// CheckConnectStatusTimeout * 1000 ms, so 10 s gives 10000 ms.
        /// </summary>
        private Timer mConnectStatusTimer;
        /// <summary>
        /// This and the next two timers are one-shot: they are created disarmed, and Change(0, -1)
        /// runs their file work once, right away, on a pool thread instead of the caller's thread.
        /// </summary>
        private Timer mPrintStatisticTimer;
        private Timer mPrintModemEventsTimer;
        private Timer mPrintModemInfoTimer;
        /// <summary>
        /// Start of the current statistics period; DateTime.MinValue means no period, and the
        /// elapsed time then shows as zero. It is set when diagnostics are enabled and again by the
        /// first poll, which resets the statistics.
        /// </summary>
        private DateTime DateTimeModemStatisticStarted;
        /// <summary>
        /// Regex-escaped filter texts, so characters such as '.' or '(' match literally.
        /// Regex.Match then finds them anywhere in the name or the 16-digit uppercase hex ID,
        /// case-sensitively. Whitespace-only or empty text switches that filter off.
        /// </summary>
        private string escFilterName;
        private string escFilterId;
        /// <summary>
        /// ABCH key of the highlighted row; 0 means none. It is set by list selection, by
        /// ModemConfigChanged after a save, or to the first row by RenewModemItemsViewInternal
        /// while it is 0.
        /// </summary>
        private ulong FocusedId;

        public bool ViewConnectStatus { get; set; }
        /// <summary>
        /// Session counters for statistics file names, both -1 at construction.
        /// DiagConnectStatusChanged increments the current one on each toggle, and GetFileName may
        /// overwrite it with a file number. The print methods copy it into
        /// LastPrintedConnectStatusSession so GetFileName can tell a session that already has a
        /// file from a new one.
        /// </summary>
        public int CurrentConnectStatusSession { get; set; }
        public int LastPrintedConnectStatusSession { get; set; }
        /// <summary>
        /// Index of the polled service, 0 or 1. It picks the port used for lookups and drawing, the
        /// value passed to GetLoggerModeParameter, and the service shown in
        /// OpenModemDiagnosticSetting.
        /// </summary>
        public int SvcNumForConnectStatus { get; set; }
        public int FilterConnectStatus { get; set; }

        /// <summary>
        /// Connection states from the last successful poll, or an empty list after a failed poll or
        /// when diagnostics are switched off. This class assigns a new list rather than editing one
        /// in place, so a UI-thread reader works with either the previous list or the new one.
        /// </summary>
        private List<ConnectStatus> arrConnectionState = new List<ConnectStatus>();
        private ConnectStatusComparer connectStatusComparer = new ConnectStatusComparer();
        /// <summary>
        /// When true, the next successful poll resets all statistics and restarts the period
        /// instead of counting. StartConnectStatusTimer sets it and UpdateModemStatistic clears it.
        /// </summary>
        private bool firstModemStatistic = true;
        /// <summary>
        /// Short weekday labels indexed by (int)DayOfWeek, so index 0 is Sunday.
        /// </summary>
        private string[] DaysWeek = new string[] { "Вс", "Пн", "Вт", "Ср", "Чт", "Пт", "Сб" };
        /// <summary>
        /// Sort state per header: 0 name, 1 lost-connection count, 2 time without connection, 3 ID,
        /// 4 first port, 5 second port, 6 SIM1, 7 SIM2. ChangeSorted leaves one active entry at a
        /// time, and the initial value sorts by name ascending.
        /// </summary>
        private int[] sorted = new int[] { 0, 2, 2, 2, 2, 2, 2, 2 };

        /// <summary>
        /// Passed to the settings form and back to ModemConfigChanged, where Create and Clone add a
        /// new entry and Edit may replace one.
        /// </summary>
        public enum TypeModemSettings
        {
            Create,
            Edit,
            Clone,
        }
        /// <summary>
        /// The list has no visible header; the table above acts as one, so each list column takes
        /// the width of the table column it sits under. List column 5 spans table columns 5 and 6
        /// (180 + 180 = 360 px with the designer values), which moves the last three list columns
        /// onto table columns 7 to 9.
        /// </summary>
        public TabModemList()
        {
            InitializeComponent();

            mCtlModemList.HeaderStyle = ColumnHeaderStyle.None;
            // None makes the ListView keep the order in which RenewModemItemsViewInternal inserts
            // items, replacing the designer's Ascending.
            mCtlModemList.Sorting = SortOrder.None;
            mCtlModemList.Columns[0].Width = (int)tableLayoutPanel1.ColumnStyles[0].Width;
            mCtlModemList.Columns[1].Width = (int)tableLayoutPanel1.ColumnStyles[1].Width;
            mCtlModemList.Columns[2].Width = (int)tableLayoutPanel1.ColumnStyles[2].Width;
            mCtlModemList.Columns[3].Width = (int)tableLayoutPanel1.ColumnStyles[3].Width;
            mCtlModemList.Columns[4].Width = (int)tableLayoutPanel1.ColumnStyles[4].Width;
            mCtlModemList.Columns[5].Width = (int)(tableLayoutPanel1.ColumnStyles[5].Width + tableLayoutPanel1.ColumnStyles[6].Width);
            mCtlModemList.Columns[6].Width = (int)tableLayoutPanel1.ColumnStyles[7].Width;
            mCtlModemList.Columns[7].Width = (int)tableLayoutPanel1.ColumnStyles[8].Width;
            mCtlModemList.Columns[8].Width = (int)tableLayoutPanel1.ColumnStyles[9].Width;

            LastPrintedConnectStatusSession = -1;
            CurrentConnectStatusSession = -1;
        }
        /// <summary>
        /// Sets the header titles, whether the two port headers are sortable, and which
        /// context-menu items are visible, all from the config mode. A port header whose ImageList
        /// is null has no arrow, and ChangeSorted ignores clicks on it. LoadConfig also writes
        /// mCtlTitle1RS.Text, so whichever of the two runs later decides that title.
        /// </summary>
        public void PartyLoadConfig()
        {
            JsonCfg cfg = Model.Instance.Config;

            // The font is adjusted first, since its size sets the row height that DrawItem divides
            // between channels.
            DsTypeOrSystemTypeChanged();

            // AutoModem_2IP is tested before AutoModem, so it decides the layout whenever it
            // holds.
            if (cfg.AutoModem_2IP())
            {
                mCtlTitle2RS1.ImageList = imageList1;
                mCtlTitle2RS2.ImageList = imageList1;

                mCtlTitle1RS.Text = DenotationParameters.Title1RSLogger;
                mCtlTitle2RS1.Text = DenotationParameters.Title2RS1Logger;
                mCtlTitle2RS2.Text = DenotationParameters.Title2RS2Logger;

                mCtlMiModemResetStatus.Visible = false;
                mCtlMiModemSaveToFile.Visible = false;
                toolStripMenuItem1.Visible = false;
            }
            else if (cfg.AutoModem())
            {
                mCtlTitle2RS1.ImageList = imageList1;
                mCtlTitle2RS2.ImageList = null;

                mCtlTitle1RS.Text = DenotationParameters.Title1RSPrirotec;
                mCtlTitle2RS1.Text = DenotationParameters.Title2RS1AutoModem;
                mCtlTitle2RS2.Text = DenotationParameters.Title2RS2Empty;

                mCtlMiModemResetStatus.Visible = false;
                mCtlMiModemSaveToFile.Visible = false;
                toolStripMenuItem1.Visible = false;
            }
            else
            {
                mCtlMiModemResetStatus.Visible = true;
                mCtlMiModemSaveToFile.Visible = true;
                toolStripMenuItem1.Visible = true;

                // Outside the auto-modem modes, DsType takes precedence, then a non-GSM system,
                // then GSM. Each branch sets all three titles and both port image lists.
                if (cfg.DsType == DataSenderType)
                {
                    mCtlTitle2RS1.ImageList = imageList1;
                    mCtlTitle2RS2.ImageList = imageList1;

                    mCtlTitle1RS.Text = DenotationParameters.Title1RSPrirotec;
                    mCtlTitle2RS1.Text = DenotationParameters.Title2RS1Prirotec;
                    mCtlTitle2RS2.Text = DenotationParameters.Title2RS2Prirotec;
                }
                else if (cfg.SystemType != SystemTypeGsm)
                {
                    // With an isolated port on either service, the second port header gets a title
                    // and a sort arrow only when DsaEn is set.
                    if (cfg.DataService.IsolatedPortEn || cfg.DataServiceAdd.IsolatedPortEn)
                    {
                        mCtlTitle1RS.Text = DenotationParameters.Title1RSUserClient;
                        mCtlTitle2RS1.Text = cfg.DsaEn ? DenotationParameters.Title2RS1NoPrirotec : DenotationParameters.Title2RS1Empty;
                        mCtlTitle2RS2.Text = cfg.DsaEn ? DenotationParameters.Title2RS2NoPrirotec : DenotationParameters.Title2RS2Empty;

                        mCtlTitle2RS1.ImageList = imageList1;
                        mCtlTitle2RS2.ImageList = cfg.DsaEn ? imageList1 : null;
                    }
                    else
                    {
                        mCtlTitle1RS.Text = DenotationParameters.Title1RSEmpty;
                        mCtlTitle2RS1.Text = DenotationParameters.Title2RS1Empty;
                        mCtlTitle2RS2.Text = DenotationParameters.Title2RS2Empty;

                        mCtlTitle2RS1.ImageList = null;
                        mCtlTitle2RS2.ImageList = null;
                    }
                }
                else
                {
                    mCtlTitle2RS1.ImageList = imageList1;
                    mCtlTitle2RS2.ImageList = null;

                    mCtlTitle1RS.Text = DenotationParameters.Title1RSUserServer;
                    mCtlTitle2RS1.Text = DenotationParameters.Title2RS1Empty;
                    mCtlTitle2RS2.Text = DenotationParameters.Title2RS2Empty;
                }
            }
        }

        /// <summary>
        /// Binds the tab to the config and starts background work, and the order matters. csd is
        /// read before its interval is used, and the handlers and filters are in place before the
        /// first list fill. Both print timers that the poll callback calls Change on exist before
        /// the poll timer is first armed at the end. The first fill and UpdatersStatus run before
        /// the status timer's first tick, 5 s later.
        /// </summary>
        public void LoadConfig()
        {
            Model model = Model.Instance;
            var cfg = Model.Instance.Config;

            csd = cfg.connectStatusDiagnostic;
            // Sets an interval floor of 10 s, written back into csd; 10 becomes a 10000 ms timer
            // period.
            if (csd.CheckConnectStatusTimeout < 10)
            {
                csd.CheckConnectStatusTimeout = 10;
            }

            mCtlModemConnectStatusFilterControl.Visible = ViewConnectStatus;
            FilterConnectStatus = cfg.FilterConnectStatus;
            // The filter control starts from the saved value and reports later changes through
            // FilterConnectStatusChanged.
            mCtlModemConnectStatusFilterControl.LoadConfig(FilterConnectStatus);
            mCtlModemConnectStatusFilterControl.FilterConnectStatusChanged += new Action<int>(FilterConnectStatusChanged);

            mCtlModemIdFilter.Text = cfg.FilterModemId;
            escFilterId = Regex.Escape(mCtlModemIdFilter.Text);
            mCtlModemNameFilter.Text = cfg.FilterModemName;
            escFilterName = Regex.Escape(mCtlModemNameFilter.Text);

            mCtlModemDiagnosticControl.Visible = ViewConnectStatus;
            mCtlModemDiagnosticControl.LoadConfig(csd.CheckConnectStatusTimeout);
            mCtlModemDiagnosticControl.UpdateTimeDiagnostic(DateTimeModemStatisticStarted == DateTime.MinValue ? TimeSpan.Zero : (DateTime.Now - DateTimeModemStatisticStarted));

            // Restores the saved sort header and direction. ChangeSortedImage then clears the list
            // and refills it.
            ChangeSorted(cfg.SortedParam, cfg.SortedType);
            ChangeSortedImage();

            mCtlModemDiagnosticControl.ReloadData += new Action(ReloadDataConnectStatus);
            mCtlModemDiagnosticControl.OpenDiagnosticSettings += new Action(OpenModemDiagnosticSetting);

            if (cfg.DataService.IsolatedPortEn || cfg.DataServiceAdd.IsolatedPortEn)
            {
                mCtlTitle1RS.Text = DenotationParameters.Title1RSUserClient;
            }
            else
            {
                mCtlTitle1RS.Text = DenotationParameters.Title1RSPrirotec;
            }

            // Labels the day columns from today backwards before any statistics arrive.
            UpdateDayOfWeek(DateTime.Now);

            // Any update-status change the model reports refreshes the list without clearing it.
            // RenewModemItemsView marshals onto the UI thread, so this handler works from any
            // thread.
            model.OnUpdateStatusChanged += (e, uid) =>
            {
                RenewModemItemsView(true, false);
            };

            RenewModemItemsView(true, false);
            UpdatersStatus();

            // Every minute, returns update statuses that have been Complete for 1440 minutes or
            // more to None. A modem completed at 09:00 UTC is cleared at the first tick at or
            // after 09:00 UTC the next day.
            mStatusTimer = new Timer(x =>
            {
                int countChanged = 0;
                var now = DateTime.UtcNow;
                foreach (JsonModemCfg mdmCfg in model.ModemList.Values)
                {
                    switch (mdmCfg.UpStatus.state)
                    {
                        case UpdateStatus.State.Complete:
                            if ((now - mdmCfg.UpStatus.ts).TotalMinutes >= 1440)
                            {
                                countChanged++;

                                mdmCfg.UpStatus.ts = DateTime.UtcNow;
                                mdmCfg.UpStatus.state = UpdateStatus.State.None;

                                // Each changed modem raises its own notification, while redrawing
                                // and saving happen once per tick below.
                                model.NotifyUpdateStatusChanged(mdmCfg._Id.ABCH);
                            }
                            break;
                        default:
                            // A modem stuck in any step from Notify to Confirm for 4 minutes or more
                            // is marked Wait. Its timestamp is renewed, so the next mark comes no
                            // sooner than 4 minutes later.
                            if (mdmCfg.UpStatus.state >= UpdateStatus.State.Notify && mdmCfg.UpStatus.state <= UpdateStatus.State.Confirm
                                && (now - mdmCfg.UpStatus.ts).TotalMinutes >= 4)
                            {
                                countChanged++;

                                mdmCfg.UpStatus.ts = DateTime.UtcNow;
                                mdmCfg.UpStatus.result = UpdateStatus.Result.Wait;

                                model.NotifyUpdateStatusChanged(mdmCfg._Id.ABCH);
                            }
                            break;
                    }
                }

                // Only a tick that changed something redraws and saves the update statuses.
                if (countChanged != 0)
                {
                    RenewModemItemsView(true, false);
                    model.SaveUpdateStatus(true);
                }
            }, null, 5000, 60000);

            // Poll callback, run on a pool thread. A successful reply replaces arrConnectionState,
            // updates statistics and events, and arms their one-shot writers. UpdateModemStatistic
            // returns false on the first poll after a start, which only resets statistics, so no
            // statistics file is written for that poll; the events writer is armed after every
            // successful poll.
            mConnectStatusTimer = new Timer(x =>
            {
                // The elapsed-time display advances once per poll, before the network call.
                UpdateTimeDiagnostic();
                bool redraw = false;
                ConnectorToDs.ResultData res = ConnectorToDs.Connect(SvcNumForConnectStatus);

                if (res.connectResult == ConnectorToDs.RemoteConnectResult.Ok && res.data != null)
                {
                    arrConnectionState = res.data;
                    if (UpdateModemStatistic(res.data))
                    {
                        mPrintStatisticTimer.Change(0, -1);
                    }
                    if (UpdateModemEvents(res.data))
                    {
                        mPrintModemEventsTimer.Change(0, -1);
                    }

                    RenewModemItemsView(true, false);
                }
                else
                {
                    // After a failed poll or a reply without data, the old states are dropped so
                    // dots turn grey and the connection filter sees no status for any modem. While
                    // the list is already empty, no redraw is done.
                    if (arrConnectionState.Any())
                    {
                        redraw = true;
                        arrConnectionState = new List<ConnectStatus>();
                        RenewModemItemsView(redraw, false);
                    }
                }

            }, null, Timeout.Infinite, Timeout.Infinite);

            mPrintStatisticTimer = new Timer(x =>
            {
                PrintStatistic();
            }, null, Timeout.Infinite, Timeout.Infinite);

            mPrintModemEventsTimer = new Timer(x =>
            {
                PrintModemEvents();
            }, null, Timeout.Infinite, Timeout.Infinite);

            mPrintModemInfoTimer = new Timer(x =>
            {
                PrintModemInfo();
            }, null, Timeout.Infinite, Timeout.Infinite);

            // With diagnostics already on, a start time set earlier is kept, otherwise one starts
            // now, and Change(0, period) polls at once. The first poll still resets it, because
            // firstModemStatistic starts true.
            if (ViewConnectStatus)
            {
                if (DateTimeModemStatisticStarted == DateTime.MinValue)
                {
                    DateTimeModemStatisticStarted = DateTime.Now;
                }

                mConnectStatusTimer.Change(0, csd.CheckConnectStatusTimeout * 1000);
            }
        }

        /// <summary>
        /// Entry point for list refreshes from any thread. Invoke runs the work on the UI thread
        /// and blocks the caller until it finishes. Exceptions from the refresh are swallowed, so
        /// they never reach a timer thread, and nothing is queued once _disposed is set.
        /// </summary>
        private void RenewModemItemsView(bool needInvalidate, bool needClear)
        {
            if (!this._disposed)
            {
                Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        RenewModemItemsViewInternal(needInvalidate, needClear);
                    }
                    catch
                    {
                    }
                }));
            }
        }
        /// <summary>
        /// Called from the poll thread at day rollover, since the day labels are UI controls.
        /// </summary>
        private void RenewDayOfWeekView(DateTime dateTime)
        {
            if (!this._disposed)
            {
                Invoke(new MethodInvoker(() =>
                {
                    UpdateDayOfWeek(dateTime);
                }));
            }
        }
        /// <summary>
        /// Brings the ListView in line with the filtered and sorted modems, rebuilding it only when
        /// needClear is set. requiredModems is a deferred query, so each Any call in the delete
        /// pass and the later foreach evaluate the filter and sort again over the live ModemList.
        /// needInvalidate turns true when an item is removed, added, renamed or focused, and the
        /// list repaints once at the end.
        /// </summary>
        private void RenewModemItemsViewInternal(bool needInvalidate, bool needClear)
        {
            Model model = Model.Instance;

            // Remembered before items change, so the scroll position can be kept when focus is
            // restored.
            var topItemIndex = mCtlModemList.TopItem?.Index ?? 0;
            var filteredModems = model.ModemList.Values.Where(x => ViewModemFiltered(x));
            var orderedModems = ViewModemOrdered(filteredModems);

            var requiredModems = orderedModems.Select(x => new { uId = x._Id.ABCH, strId = x._Id.Id.ToString("X16"), ModemName = x.ModemName });

            // Without a clear, existing items keep their places and only missing ones are
            // inserted. Callers that change the sort or filter pass needClear so the new order
            // takes effect.
            if (needClear)
            {
                mCtlModemList.Items.Clear();
            }
            else
            {
                // Items are gathered first and removed after the loop, since removing them while
                // enumerating Items would change the collection under the foreach.
                var deleteItems = new List<ModemListViewItem>();
                foreach (ModemListViewItem item in mCtlModemList.Items)
                {
                    if (!requiredModems.Any(x => x.uId == item.Id))
                    {
                        deleteItems.Add(item);
                    }
                }
                if (deleteItems.Any())
                {
                    deleteItems.ForEach(x => x.Remove());
                    needInvalidate = true;
                }
            }
            int index = -1;
            // index is the modem's position in the required order, and a missing item is inserted
            // there. With items A, C and required A, B, C: A is found, B is inserted at 1, and C
            // is found, giving A, B, C.
            foreach (var mdm in requiredModems)
            {
                index++;

                var renewItem = mCtlModemList.Items.Cast<ModemListViewItem>().FirstOrDefault(x => x.Id == mdm.uId);
                if (renewItem != null)
                {
                    // Name holds the 16-digit hex ID and Text the modem name; a change to either
                    // triggers a repaint.
                    if ((renewItem.Id != mdm.uId) || (renewItem.Text != mdm.ModemName) || (renewItem.Name != mdm.strId))
                    {
                        renewItem.Id = mdm.uId;
                        renewItem.Text = mdm.ModemName;
                        renewItem.Name = mdm.strId;
                        needInvalidate = true;
                    }
                }
                else
                {
                    needInvalidate = true;
                    renewItem = new ModemListViewItem();
                    renewItem.Id = mdm.uId;
                    renewItem.Text = mdm.ModemName;
                    renewItem.Name = mdm.strId;

                    mCtlModemList.Items.Insert(index, renewItem);
                }
            }

            // Restores focus to FocusedId's row if it is still listed. When the list was scrolled,
            // it makes visible the row one page below the old top, so the view does not jump. A
            // 375 px list with 50 px rows gives 375/50 - 1 = 6, so top 10 and focused row 12 give
            // 16. A focused row further down, or a target past the end, is made visible itself.
            if (FocusedId != 0)
            {
                var modem = mCtlModemList.Items.Cast<ModemListViewItem>().FirstOrDefault(x => x.Id == FocusedId);
                if (modem != null)
                {
                    mCtlModemList.FocusedItem = modem;
                    needInvalidate = true;
                    if (topItemIndex > 0)
                    {
                        var iHeight = mCtlModemList.GetItemRect(modem.Index).Height;
                        var iViewApprove = mCtlModemList.Height / iHeight - 1;
                        var idx = topItemIndex + iViewApprove > modem.Index ? topItemIndex + iViewApprove : modem.Index;
                        if (mCtlModemList.Items.Count > idx)
                            mCtlModemList.EnsureVisible(idx);
                        else
                            mCtlModemList.EnsureVisible(modem.Index);
                    }
                    else
                    {
                        mCtlModemList.EnsureVisible(modem.Index);
                    }
                }
            }
            else
            {
                // With no focus yet, the first row's key becomes FocusedId so DrawItem highlights
                // it; FocusedItem itself is left unchanged.
                if (mCtlModemList.Items.Count > 0)
                {
                    FocusedId = ((ModemListViewItem)mCtlModemList.Items[0]).Id;
                }
            }

            if (needInvalidate)
            {
                mCtlModemList.Invalidate();
            }
        }
        /// <summary>
        /// Marshals the elapsed-time update from the poll thread to the UI thread.
        /// </summary>
        private void UpdateTimeDiagnostic()
        {
            if (!this._disposed)
            {
                Invoke(new MethodInvoker(() =>
                {
                    mCtlModemDiagnosticControl.UpdateTimeDiagnostic(DateTimeModemStatisticStarted == DateTime.MinValue ? TimeSpan.Zero : (DateTime.Now - DateTimeModemStatisticStarted));
                }));
            }
        }

        /// <summary>
        /// Callback that the settings forms call with the saved configuration. Create and Clone add
        /// newCfg under its ABCH key; a key already present makes TryAdd fail, and the method
        /// returns without refreshing. Edit with lastCfg != newCfg removes the old entry and its
        /// files through ClearModem before adding, so a changed key moves the modem; if that add
        /// fails, the old entry is already gone. Edit with equal configurations only focuses and
        /// refreshes.
        /// </summary>
        private void ModemConfigChanged(JsonModemCfg lastCfg, JsonModemCfg newCfg, TypeModemSettings typeModemSettings)
        {
            switch (typeModemSettings)
            {
                case TypeModemSettings.Create:
                case TypeModemSettings.Clone:
                    if (!Model.Instance.ModemList.TryAdd(newCfg._Id.ABCH, newCfg))
                    {
                        return;
                    }
                    break;

                case TypeModemSettings.Edit:
                    if (lastCfg != newCfg)
                    {
                        ClearModem(lastCfg._Id.ABCH);
                        if (!Model.Instance.ModemList.TryAdd(newCfg._Id.ABCH, newCfg))
                        {
                            return;
                        }
                    }
                    break;
            }
            //начиная отсюда модем уже точно добавлен

            FocusedId = newCfg._Id.ABCH;
            // A cleared rebuild places the saved modem by the current sort and focuses it.
            RenewModemItemsView(false, true);
        }

        /// <summary>
        /// For each modem whose update state is Notify with result Ok, passes its key and syncTime
        /// to RemoteUpdater.Update. LoadConfig calls this once after the first list fill.
        /// </summary>
        public void UpdatersStatus()
        {
            Model model = Model.Instance;

            foreach (JsonModemCfg mdmCfg in model.ModemList.Values)
            {
                if (mdmCfg.UpStatus.state == UpdateStatus.State.Notify && mdmCfg.UpStatus.result == UpdateStatus.Result.Ok)
                    model.RemoteUpdater.Update(mdmCfg._Id.ABCH, mdmCfg.UpStatus.syncTime);
            }
        }

        /// <summary>
        /// Refreshes first so the filter sees the current ViewConnectStatus. It then sets
        /// firstModemStatistic so the first poll resets statistics, and polls at once. Before
        /// LoadConfig the timer is null, and only the refresh happens.
        /// </summary>
        public void StartConnectStatusTimer()
        {
            RenewModemItemsView(false, false);

            if (mConnectStatusTimer != null)
            {
                firstModemStatistic = true;
                mConnectStatusTimer.Change(0, csd.CheckConnectStatusTimeout * 1000);
            }
        }
        /// <summary>
        /// Polls immediately and keeps the period, without resetting statistics; the diagnostic
        /// control's ReloadData event calls it.
        /// </summary>
        public void ReloadDataConnectStatus()
        {
            if (mConnectStatusTimer != null)
            {
                mConnectStatusTimer.Change(0, csd.CheckConnectStatusTimeout * 1000);
            }
        }

        /// <summary>
        /// Change to Infinite stops further ticks, but a callback already running on a pool thread
        /// still completes. The refresh afterwards stops applying the connection filter when
        /// ViewConnectStatus is off.
        /// </summary>
        public void StopConnectStatusTimer()
        {
            if (mConnectStatusTimer != null)
            {
                mConnectStatusTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            RenewModemItemsView(false, false);
        }

        /// <summary>
        /// Stores the filter value and rebuilds the list from scratch, since the set of shown
        /// modems changes.
        /// </summary>
        public void FilterConnectStatusChanged(int filter)
        {
            FilterConnectStatus = filter;
            RenewModemItemsView(false, true);
        }
        /// <summary>
        /// Switches diagnostic mode. Each call bumps CurrentConnectStatusSession so the next
        /// statistics print can choose a new file. Turning off drops poll data, stops polling and
        /// clears the start time. Turning on keeps a start time already set and restarts polling
        /// with a statistics reset.
        /// </summary>
        public void DiagConnectStatusChanged(bool view, int svcN)
        {
            ViewConnectStatus = view;
            CurrentConnectStatusSession++;

            SvcNumForConnectStatus = svcN;

            mCtlModemConnectStatusFilterControl.Visible = view;
            mCtlModemDiagnosticControl.Visible = view;

            if (!view)
            {
                arrConnectionState = new List<ConnectStatus>();
                StopConnectStatusTimer();
                DateTimeModemStatisticStarted = DateTime.MinValue;
            }
            else
            {
                if (DateTimeModemStatisticStarted == DateTime.MinValue)
                {
                    DateTimeModemStatisticStarted = DateTime.Now;
                }

                StartConnectStatusTimer();
            }
        }

        /// <summary>
        /// Decides whether a modem is shown. With diagnostics on, it looks up the modem's link-0
        /// status on the polled port and applies FilterConnectStatus; the name and ID text filters
        /// follow. Any exception inside makes it return true, so the modem is shown.
        /// </summary>
        public bool ViewModemFiltered(JsonModemCfg mdmCfg)
        {
            try
            {
                if (ViewConnectStatus)
                {
                    ConnectStatus cs = null;
                    JsonCfg cfg = Model.Instance.Config;
                    // In 2IP mode both services count, and a connected status from the added
                    // service replaces the first. The modem is therefore connected if either
                    // service is: first disconnected and added connected gives connected, and
                    // first connected with added disconnected stays connected. With DsbEn off,
                    // only the added service is checked.
                    if (cfg.AutoModem_2IP())
                    {
                        if (cfg.DsbEn)
                            cs = GetConnectStatus(mdmCfg, 0, cfg.DataService.Port);

                        if (cfg.DsaEn)
                        {
                            ConnectStatus cs2 = GetConnectStatus(mdmCfg, 0, cfg.DataServiceAdd.Port);
                            if (cs2 != null)
                            {
                                if (cs == null)
                                {
                                    cs = cs2;
                                }
                                else if (cs2.connected)
                                {
                                    cs = cs2;
                                }
                            }
                        }
                    }
                    else
                    {
                        cs = GetConnectStatus(
                            mdmCfg,
                            0,
                            SvcNumForConnectStatus == SvcNumDataService ? cfg.DataService.Port : cfg.DataServiceAdd.Port);
                    }

                    // A modem with no status is hidden only under the connected filter; under the
                    // disconnected filter it is shown like a closed connection.
                    if (cs == null)
                    {
                        if (FilterConnectStatus == FilterConnected)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if ((!cs.connected) && (FilterConnectStatus == FilterConnected))
                        {
                            return false;
                        }
                        if (cs.connected && (FilterConnectStatus == FilterDisconnected))
                        {
                            return false;
                        }
                    }
                }

                // Both text filters must match. The ID filter runs against UpStatus.id as 16
                // uppercase hex digits, so lowercase hex letters typed in the box find no match.
                if (!String.IsNullOrWhiteSpace(escFilterName))
                {
                    Match mfn = Regex.Match(mdmCfg.ModemName, escFilterName);
                    if (!mfn.Success)
                    {
                        return false;
                    }
                }
                if (!String.IsNullOrWhiteSpace(escFilterId))
                {
                    Match mfn = Regex.Match(mdmCfg.UpStatus.id.Id.ToString("X16"), escFilterId);
                    if (!mfn.Success)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return true;
        }

        /// <summary>
        /// Orders the modems by the one active header, checking slots in a fixed order: name, ID,
        /// first port, SIM1, SIM2, second port, then count and time. ChangeSorted leaves one slot
        /// active, so the first active slot found decides. When none applies, such as a second-port
        /// sort in a mode without that key, the result is ascending by name.
        /// </summary>
        public IEnumerable<JsonModemCfg> ViewModemOrdered(IEnumerable<JsonModemCfg> modems)
        {
            if (sorted[0] == SortedAsc)
            {
                return modems.OrderBy(x => x.ModemName);
            }
            else if (sorted[0] == SortedDesc)
            {
                return modems.OrderByDescending(x => x.ModemName);
            }

            if (sorted[3] == SortedAsc)
            {
                return modems.OrderBy(x => x._Id.ABCH);
            }
            else if (sorted[3] == SortedDesc)
            {
                return modems.OrderByDescending(x => x._Id.ABCH);
            }

            if (sorted[4] == SortedAsc)
            {
                return modems.OrderBy(x => x.LinkPorts[0]);
            }
            else if (sorted[4] == SortedDesc)
            {
                return modems.OrderByDescending(x => x.LinkPorts[0]);
            }

            if (sorted[6] == SortedAsc)
            {
                return modems.OrderBy(x => x.Sim[0].Tel);
            }
            else if (sorted[6] == SortedDesc)
            {
                return modems.OrderByDescending(x => x.Sim[0].Tel);
            }

            if (sorted[7] == SortedAsc)
            {
                return modems.OrderBy(x => x.Sim[1].Tel);
            }
            else if (sorted[7] == SortedDesc)
            {
                return modems.OrderByDescending(x => x.Sim[1].Tel);
            }

            // The second-port key depends on the mode: LinkPorts[1] for DataSenderType,
            // LinkPortsAdd[0] with DsaEn and an isolated DataService port, and none otherwise.
            if (Model.Instance.Config.DsType == DataSenderType)
            {
                if (sorted[5] == SortedAsc)
                {
                    return modems.OrderBy(x => x.LinkPorts[1]);
                }
                else if (sorted[5] == SortedDesc)
                {
                    return modems.OrderByDescending(x => x.LinkPorts[1]);
                }
            }
            else
            {
                if (Model.Instance.Config.DsaEn && Model.Instance.Config.DataService.IsolatedPortEn)
                {
                    if (sorted[5] == SortedAsc)
                    {
                        return modems.OrderBy(x => x.LinkPortsAdd[0]);
                    }
                    else if (sorted[5] == SortedDesc)
                    {
                        return modems.OrderByDescending(x => x.LinkPortsAdd[0]);
                    }
                }
            }

            // Count and time sorts need diagnostics on and statistics on every modem. Each modem
            // sorts by the largest Sum across its Statistic entries, so sums 3 and 7 give key 7.
            if (ViewConnectStatus && modems.All(x => x.Statistic != null))
            {
                if (sorted[1] == SortedAsc)
                {
                    return modems.OrderBy(x => x.Statistic.Max(y => y.Sum.countConnectionLost));
                }
                else if (sorted[1] == SortedDesc)
                {
                    return modems.OrderByDescending(x => x.Statistic.Max(y => y.Sum.countConnectionLost));
                }

                if (sorted[2] == SortedAsc)
                {
                    return modems.OrderBy(x => x.Statistic.Max(y => y.Sum.TimeIntervalConnectionLost));
                }
                else if (sorted[2] == SortedDesc)
                {
                    return modems.OrderByDescending(x => x.Statistic.Max(y => y.Sum.TimeIntervalConnectionLost));
                }
            }

            return modems.OrderBy(x => x.ModemName);
        }
        /// <summary>
        /// Removes a modem from the model and deletes its .json and .bin files, named by the key as
        /// 13 hex digits under ConfigRootPath; key 0x1A gives 000000000001A. File.Delete raises no
        /// error for an absent file. The next free ports of both services are recomputed even when
        /// the key was not found.
        /// </summary>
        private void ClearModem(ulong uid)
        {
            Model model = Model.Instance;
            JsonModemCfg mdmCfg = null;
            if (model.ModemList.TryRemove(uid, out mdmCfg))
            {
                string ModemConfigFileName = Path.Combine(MdmUpdater.ConfigRootPath, uid.ToString("X13"));

                File.Delete(ModemConfigFileName + ".json");
                File.Delete(ModemConfigFileName + ".bin");
            }

            model.UpdateDsBscNextPortFree();
            model.UpdateDsAddNextPortFree();
        }
        /// <summary>
        /// Dispatches every context-menu item by sender; the double-click handler reuses it with
        /// the properties item.
        /// </summary>
        private void mCtlModemMenuItem_Click(object sender, EventArgs e)
        {
            if (sender == mCtlMiModemDelete)
            {
                ModemDelete();
            }
            else if (sender == mCtlMiModemCreate)
            {
                ModemCreate(_ModemType.Any);

            }
            else if (sender == mCtlAutoModemCreate)
            {
                ModemCreate(_ModemType.AutoModem);
            }
            else if (sender == mCtlModemPoolCreate)
            {
                ModemPoolCreate();

            }
            else if (sender == mCtlMiModemProperties)
            {
                ModemEdit();
            }
            else if (sender == mCtlMiModemClone)
            {
                ModemClone();
            }
            else if (sender == mCtlMiModemResetStatus)
            {
                ModemResetStatus();
            }
        }

        /// <summary>
        /// Puts the focused modem's update status back to None with result Ok, and notifies only if
        /// either value differed. ts becomes DateTime.MaxValue, and because state None falls
        /// outside both aging cases of the status timer, the timer then leaves the modem alone.
        /// </summary>
        private void ModemResetStatus()
        {
            ModemListViewItem mlvi = (ModemListViewItem)mCtlModemList.FocusedItem;
            if (mlvi != null)
            {
                JsonModemCfg mdmCfg = null;
                Model.Instance.ModemList.TryGetValue(mlvi.Id, out mdmCfg);

                if ((mdmCfg.UpStatus.state != UpdateStatus.State.None) || (mdmCfg.UpStatus.result != UpdateStatus.Result.Ok))
                {
                    mdmCfg.UpStatus.state = UpdateStatus.State.None;
                    mdmCfg.UpStatus.result = UpdateStatus.Result.Ok;
                    mdmCfg.UpStatus.ts = DateTime.MaxValue;

                    Model.Instance.NotifyUpdateStatusChanged(mdmCfg._Id.ABCH);
                }
            }
        }

        /// <summary>
        /// Opens the settings form with no configuration, only the modem type.
        /// </summary>
        private void ModemCreate(_ModemType modemType)
        {
            ModemSettingsFormShow(null, modemType, TypeModemSettings.Create);
        }
        private void ModemEdit()
        {
            ModemListViewItem mlvi = (ModemListViewItem)mCtlModemList.FocusedItem;
            if (mlvi == null)
            {
                return;
            }

            JsonModemCfg mdmCfg = null;
            Model.Instance.ModemList.TryGetValue(mlvi.Id, out mdmCfg);

            ModemSettingsFormShow(mdmCfg, mdmCfg.ModemType, TypeModemSettings.Edit);
        }

        /// <summary>
        /// The focused modem is serialized and deserialized into a new object, so edits in the form
        /// do not touch the stored configuration. ModemConfigChanged adds the copy under its key,
        /// so if the key is left unchanged, TryAdd fails and nothing is added.
        /// </summary>
        private void ModemClone()
        {
            ModemListViewItem mlvi = (ModemListViewItem)mCtlModemList.FocusedItem;
            if (mlvi == null)
            {
                return;
            }

            JsonModemCfg mdmCfg = null;
            Model.Instance.ModemList.TryGetValue(mlvi.Id, out mdmCfg);

            var newMdm = Serializer.JsonDeserialize<JsonModemCfg>(Serializer.JsonSerialize(mdmCfg));
            ModemSettingsFormShow(newMdm, newMdm.ModemType, TypeModemSettings.Clone);
        }
        ModemSettingsForm mMdmSettingsForm;
        /// <summary>
        /// Shows at most one settings form, modally: ShowDialog blocks until the form closes, and
        /// FormClosed then clears the field. The form gets ModemConfigChanged as its save callback,
        /// and mCtlMenuModem_Opening reads the field to enable menu items.
        /// </summary>
        private void ModemSettingsFormShow(JsonModemCfg mdmCfg, _ModemType modemType, TypeModemSettings typeModemSettings)
        {
            if (mMdmSettingsForm == null)
            {
                mMdmSettingsForm = new ModemSettingsForm(mdmCfg, modemType, typeModemSettings, ModemConfigChanged);
                mMdmSettingsForm.FormClosed += (_s, _e) => mMdmSettingsForm = null;
                mMdmSettingsForm.ShowDialog();
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes the row from the view and the entry and files from
        /// the model; the row's Id is still read after Remove.
        /// </summary>
        private void ModemDelete()
        {
            ModemListViewItem mlvi = (ModemListViewItem)mCtlModemList.FocusedItem;
            if (mlvi != null)
            {
                JsonModemCfg mdmCfg = null;
                Model.Instance.ModemList.TryGetValue(mlvi.Id, out mdmCfg);

                DialogResult res = MessageBox.Show(string.Format("Модем c ID = {0:X16} будет удален из Таблицы Соответствия. Удалить?", mdmCfg._Id.Id), "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes)
                {
                    mlvi.Remove();
                    ClearModem(mlvi.Id);
                }
            }
        }

        /// <summary>
        /// Enables items by what is open. Delete is blocked only for the modem the open settings
        /// form holds. Create, auto-modem create and properties are blocked while any settings form
        /// is open. Pool create is blocked while the pool form is open or when no auto-modem mode
        /// is set.
        /// </summary>
        private void mCtlMenuModem_Opening(object sender, CancelEventArgs e)
        {
            ModemListViewItem mlvi = (ModemListViewItem)mCtlModemList.FocusedItem;
            mCtlMiModemDelete.Enabled = mMdmSettingsForm == null || mMdmSettingsForm.GetUid() != mlvi.Id;
            mCtlMiModemCreate.Enabled = mCtlAutoModemCreate.Enabled = mCtlMiModemProperties.Enabled = mMdmSettingsForm == null;
            mCtlModemPoolCreate.Enabled = mMdmPoolSettingsForm == null && Model.Instance.Config.AutoModemAny();
        }

        /// <summary>
        /// Draws value right-aligned in a cell: the rectangle starts the text's width left of the
        /// cell's right edge. With startX 100, width 51 and text 20.4 px wide, x = 100 + 51 - 20 =
        /// 131.
        /// </summary>
        private void ViewStatElement(Graphics gr, Font font, Brush textBrush, string value, int startX, int width, int startY, int height)
        {
            var lenHour = gr.MeasureString(value, font);
            var riDay = new Rectangle(startX + width - (int)lenHour.Width, startY, width, height);
            gr.DrawString(value, font, textBrush, riDay);
        }

        /// <summary>
        /// Fonts and brushes are created once per control and reused on every paint; mDarkGreyBrush
        /// is a system brush.
        /// </summary>
        readonly Font mListFont = new Font("Arial", 9f);
        readonly Font mListFontBold = new Font("Arial", 9f, FontStyle.Bold);

        readonly Font mListFontStat = new Font("Arial", 9f);
        readonly Font mListFontStatBold = new Font("Arial", 9f, FontStyle.Bold);

        readonly Brush mPrirotecBrush = new SolidBrush(Color.FromArgb(255, 45, 164, 74));
        readonly Brush mWarnBrush = new SolidBrush(Color.Yellow);
        readonly Brush mCriticalBrush = new SolidBrush(Color.Red);

        readonly Brush mWhiteBrush = new SolidBrush(Color.White);
        readonly Brush mDarkGreyBrush = System.Drawing.SystemBrushes.ControlDarkDark;

        /// <summary>
        /// Paints one row. Its height h is split into halves of hh1, and each channel from
        /// GetLoggerModeParameter takes one hh1 band, count above time. With h = 60 and two
        /// channels, channel 0 uses 0 to 15 and 15 to 30, and channel 1 uses 30 to 45 and 45 to 60.
        /// Left to right come the sum column, today, three past days, then the name and ID, SIM
        /// numbers, a divider and two port columns.
        /// </summary>
        private void mCtlModemList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            var cfg = Model.Instance.Config;
            JsonModemCfg mdm;
            Model.Instance.ModemList.TryGetValue(((ModemListViewItem)e.Item).Id, out mdm);

            var lwip = Model.Instance.Config.GetLoggerModeParameter(SvcNumForConnectStatus);

            var sbBrush = SystemBrushes.WindowText;
            var ctrBrush = mDarkGreyBrush;

            var ri = e.Bounds;
            int h = ri.Height;
            int hh1 = h / 2;
            int w1 = mCtlModemList.Columns[0].Width;
            int w2 = mCtlModemList.Columns[1].Width;
            int w6 = mCtlModemList.Columns[5].Width;
            int w7 = mCtlModemList.Columns[6].Width;
            int w8 = mCtlModemList.Columns[7].Width;
            int w9 = mCtlModemList.Columns[8].Width;
            // x1s assumes the five statistics columns share width w1; with the designer's 51 px it
            // is 255, where the name headers start.
            int x1s = 5 * w1;

            // The FocusedId row gets the green fill, with white text and statistics.
            if (mdm.UpStatus.id.ABCH == FocusedId)
            {
                sbBrush = mWhiteBrush;
                ctrBrush = mWhiteBrush;
                e.Graphics.FillRectangle(mPrirotecBrush, ri);
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, ri);
            }

            // Per channel: Sum goes in column 0, Current in column 1, and Days in columns 2 to 4,
            // newest first, each with the count on top and the time below. A Warn or Critical
            // status fills the cell yellow or red.
            if (ViewConnectStatus && mdm.Statistic != null)
            {
                for (var il = 0; il < lwip.cntChannel; il++)
                {
                    var i = lwip.iStat + il;

                    ViewStatElement(e.Graphics, mListFontStatBold, ctrBrush, mdm.Statistic[i].Sum.countConnectionLost.ToString(), ri.X, w1, ri.Y + hh1 * il, hh1 / lwip.cntChannel);

                    // Minutes round half up on the seconds: 1 h 29 min 30 s has TotalMinutes 89
                    // plus 1, shown as 01:30. Day cells use whole hours and minutes without
                    // rounding, so 25 h 5 min 40 s shows 25:05.
                    int simm = (int)mdm.Statistic[i].Sum.TimeIntervalConnectionLost.TotalMinutes;
                    if (mdm.Statistic[i].Sum.TimeIntervalConnectionLost.Seconds > 29) simm++;
                    ViewStatElement(e.Graphics, mListFontStatBold, ctrBrush, string.Format("{0:00}:{1:00}", simm / 60, simm - (simm / 60) * 60), ri.X, w1, ri.Y + hh1 * il + hh1 / lwip.cntChannel, hh1 / lwip.cntChannel);
                    if (mdm.Statistic[i].Current.status != StatisticStatus.Ok)
                    {
                        var riDay = new Rectangle(ri.X + w1, ri.Y + hh1 * il, w2, h / lwip.cntChannel);
                        e.Graphics.FillRectangle(mdm.Statistic[i].Current.status == StatisticStatus.Warn ? mWarnBrush : mCriticalBrush, riDay);
                    }
                    ViewStatElement(e.Graphics, mListFontStatBold, mdm.Statistic[i].Current.status == StatisticStatus.Ok ? ctrBrush : mdm.Statistic[i].Current.status == StatisticStatus.Critical ? mWhiteBrush : mDarkGreyBrush, mdm.Statistic[i].Current.countConnectionLost.ToString(), ri.X + w1, w2, ri.Y + hh1 * il, hh1 / lwip.cntChannel);
                    simm = (int)mdm.Statistic[i].Current.TimeIntervalConnectionLost.TotalMinutes;
                    if (mdm.Statistic[i].Current.TimeIntervalConnectionLost.Seconds > 29) simm++;
                    ViewStatElement(e.Graphics, mListFontStatBold, mdm.Statistic[i].Current.status == StatisticStatus.Ok ? ctrBrush : mdm.Statistic[i].Current.status == StatisticStatus.Critical ? mWhiteBrush : mDarkGreyBrush, string.Format("{0:00}:{1:00}", simm / 60, simm - (simm / 60) * 60), w1 + ri.X, w2, ri.Y + hh1 * il + hh1 / lwip.cntChannel, hh1 / lwip.cntChannel);

                    var fColumn = 1;
                    foreach (var dd in mdm.Statistic[i].Days)
                    {
                        if (dd.status != StatisticStatus.Ok)
                        {
                            var riDay = new Rectangle(ri.X + w1 + w2 * fColumn, ri.Y + hh1 * il, w2, h / lwip.cntChannel);
                            e.Graphics.FillRectangle(dd.status == StatisticStatus.Warn ? mWarnBrush : mCriticalBrush, riDay);
                        }
                        ViewStatElement(e.Graphics, mListFontStat, dd.status == StatisticStatus.Ok ? ctrBrush : SystemBrushes.ControlDarkDark, dd.countConnectionLost.ToString(), ri.X + w1 + w2 * fColumn, w2, ri.Y + hh1 * il, hh1 / lwip.cntChannel);
                        ViewStatElement(e.Graphics, mListFontStat, dd.status == StatisticStatus.Ok ? ctrBrush : SystemBrushes.ControlDarkDark, string.Format("{0:00}:{1:00}", (int)dd.TimeIntervalConnectionLost.TotalHours, dd.TimeIntervalConnectionLost.Minutes), ri.X + w1 + w2 * fColumn, w2, ri.Y + hh1 * il + hh1 / lwip.cntChannel, hh1 / lwip.cntChannel);
                        fColumn++;
                    }
                }
            }

            // A square before the name appears while an update state is set. It is red for a
            // non-Ok result, yellow from Notify through Confirm, green when Complete, and black
            // otherwise. inw moves the name right by the square's size.
            bool lockEnabled = mdm.UpStatus.state != UpdateStatus.State.None;
            int inw = 0;

            if (lockEnabled)
            {
                var cr = Color.Black;
                if (mdm.UpStatus.result != UpdateStatus.Result.Ok) cr = Color.Red; else
                {
                    cr = mdm.UpStatus.state >= UpdateStatus.State.Notify && mdm.UpStatus.state <= UpdateStatus.State.Confirm ? Color.Yellow : mdm.UpStatus.state == UpdateStatus.State.Complete ? Color.Green : Color.Black;
                }
                var riStatus = new Rectangle(x1s + ri.X + 2, ri.Y + 2, hh1 / lwip.cntChannel - 4, hh1 / lwip.cntChannel - 4);
                using (var brush = new SolidBrush(cr)) e.Graphics.FillRectangle(brush, riStatus);

                inw = hh1 / lwip.cntChannel;
            }

            int connectStatusWidth = 0;

            // Outside 2IP mode, a single dot before the name shows the link-0 status on the polled
            // service port; in 2IP mode the dots sit in the port columns instead.
            if (ViewConnectStatus && !cfg.AutoModem_2IP())
            {
                ushort port = SvcNumForConnectStatus == SvcNumDataService ? cfg.DataService.Port : cfg.DataServiceAdd.Port;
                connectStatusWidth = hh1 / lwip.cntChannel;

                ConnectStatusDraw(e, mdm, port, x1s + ri.X + inw + 2, ri.Y + 2, hh1 - 4, hh1 - 4);
            }

            // A name wider than its cell is split at the longest prefix that fits. The prefix goes
            // on the top line and the rest on the second line after the ID, which is then drawn
            // grey. CheckTrimIndexStr returns -1 when the name fits, and a 0 result also counts as
            // no split, so the whole name is drawn on one line.
            int widthName = w6 - inw - connectStatusWidth;
            var name = CheckTrimIndexStr(mdm.ModemName, widthName, e.Graphics, mListFontBold);
            string str1 = name > 0 ? mdm.ModemName.Substring(0, name) : mdm.ModemName;
            string str2 = name > 0 ? mdm.ModemName.Substring(name) : "";
            string id = mdm.UpStatus.id.Id.ToString("X16");
            int lenid = (int)(e.Graphics.MeasureString(id, mListFont).Width) + 1;
            int lenstr2 = w6 - lenid;
            {
                var ri2 = new Rectangle(x1s + ri.X + inw + connectStatusWidth, ri.Y, widthName, hh1 / lwip.cntChannel);
                e.Graphics.DrawString(str1, mListFontBold, sbBrush, ri2);
            }
            if (name > 0)
            {
                var ri2 = new Rectangle(x1s + ri.X + lenid, ri.Y + hh1 / lwip.cntChannel, lenstr2, hh1 / lwip.cntChannel);
                e.Graphics.DrawString(str2, mListFontBold, sbBrush, ri2);
            }

            var riId = new Rectangle(x1s + ri.X, ri.Y + hh1 / lwip.cntChannel, lenid, hh1 / lwip.cntChannel);
            e.Graphics.DrawString(id, mListFont, name > 0 ? ctrBrush : sbBrush, riId);

            {
                // With a reserve operator or an auto-modem mode, both SIM numbers show, one per
                // line; otherwise SIM1 alone sits half a band lower.
                var ri2 = (cfg.RsvGsmOpreratorEn || cfg.AutoModemAny()) ? new Rectangle(x1s + ri.X + w6, ri.Y, w7, hh1 / lwip.cntChannel) : new Rectangle(x1s + ri.X + w6, ri.Y + hh1 / 2 / lwip.cntChannel, w7, hh1 / lwip.cntChannel);
                e.Graphics.DrawString(mdm.Sim[0].Tel, mListFont, sbBrush, ri2);

                if (cfg.RsvGsmOpreratorEn || cfg.AutoModemAny())
                {
                    var ri3 = new Rectangle(x1s + ri.X + w6, ri.Y + hh1 / lwip.cntChannel, w7, hh1 / lwip.cntChannel);
                    e.Graphics.DrawString(mdm.Sim[1].Tel, mListFont, sbBrush, ri3);
                }
            }

            // A 4 px divider follows the SIM column, and both port columns start 4 px to its
            // right.
            var rz = new Rectangle(x1s + ri.X + w6 + w7, ri.Y, 4, h);
            e.Graphics.FillRectangle(Brushes.Gainsboro, rz);

            // First port column. In 2IP mode it shows the DataService port, then dots for link 0
            // on that port and link 1 on LinkPorts[0], then that link port, centered as a block.
            // With hh1 30, one channel and lend 44, ww = 60 + 88 = 148, and a 220 px column gives
            // whh = 36.
            if (cfg.AutoModem_2IP())
            {
                if (cfg.DsbEn && mdm.LinkPorts[0] > 0)
                {
                    var drid = cfg.DataService.Port.ToString();
                    var lend = (int)(e.Graphics.MeasureString("00000", mListFont).Width * 1.1);
                    var rcd = mdm.LinkPorts[0].ToString();

                    var ww = (2 * hh1 / lwip.cntChannel + 2 * lend);
                    var whh = w8 - ww > 0 ? (w8 - ww) / 2 : 0;
                    var ri3 = new Rectangle(x1s + ri.X + w6 + w7 + 4 + whh, ri.Y + hh1 / 2 / lwip.cntChannel, lend, hh1 / lwip.cntChannel);
                    e.Graphics.DrawString(drid, mListFont, sbBrush, ri3);

                    if (ViewConnectStatus)
                    {
                        var cs = GetConnectStatus(mdm, 0, cfg.DataService.Port);
                        var csr = new Rectangle(x1s + ri.X + w6 + w7 + 4 + whh + lend, ri.Y + hh1 / 2 / lwip.cntChannel, hh1 / lwip.cntChannel - 4, hh1 / lwip.cntChannel - 4);
                        var csRectColor = GetColorConnectStatus(cs);
                        using (var brush = new SolidBrush(csRectColor)) e.Graphics.FillEllipse(brush, csr);

                        cs = GetConnectStatus(mdm, 1, mdm.LinkPorts[0]);
                        csr = new Rectangle(x1s + ri.X + w6 + w7 + 4 + whh + lend + hh1 / lwip.cntChannel, ri.Y + hh1 / 2 / lwip.cntChannel, hh1 / lwip.cntChannel - 4, hh1 / lwip.cntChannel - 4);
                        csRectColor = GetColorConnectStatus(cs);
                        using (var brush = new SolidBrush(csRectColor)) e.Graphics.FillEllipse(brush, csr);
                    }

                    ri3 = new Rectangle(x1s + ri.X + w6 + w7 + 4 + whh + lend + 2 * hh1 / lwip.cntChannel, ri.Y + hh1 / 2 / lwip.cntChannel, lend, hh1 / lwip.cntChannel);
                    e.Graphics.DrawString(rcd, mListFont, sbBrush, ri3);
                }
            }
            else if (cfg.DsType == DataSenderType || (cfg.SystemType != SystemTypeGsm && cfg.DataService.IsolatedPortEn))
            {
                // For DataSenderType, or an isolated DataService port outside GSM, LinkPorts[0] is
                // centered using the width of five zeros. Only DataSenderType adds a link-1 dot to
                // its left.
                if (mdm.LinkPorts[0] > 0)
                {
                    var str = mdm.LinkPorts[0].ToString();
                    var len = e.Graphics.MeasureString("00000", mListFont);

                    if (cfg.DsType == DataSenderType && ViewConnectStatus)
                    {
                        var cs = GetConnectStatus(mdm, 1, mdm.LinkPorts[0]);
                        var csr = new Rectangle(x1s + ri.X + w6 + w7 + 4 + ((w8 - (int)len.Width) / 2) - hh1 + 2, ri.Y + hh1 / 2, hh1 - 4, hh1 - 4);
                        var csRectColor = GetColorConnectStatus(cs);
                        using (var brush = new SolidBrush(csRectColor)) e.Graphics.FillEllipse(brush, csr);
                    }

                    var ri3 = new Rectangle(x1s + ri.X + w6 + w7 + 4 + ((w8 - (int)len.Width) / 2), ri.Y + hh1 / 2, w8, hh1);
                    e.Graphics.DrawString(str, mListFont, sbBrush, ri3);
                }
            }
            else if (cfg.SystemType == SystemTypeGsm)
            {
                // GSM shows SIM1's IP, with SIM2's below it when there is a reserve operator; a
                // lone IP sits half a band lower.
                var ri3 = new Rectangle(x1s + ri.X + w6 + w7 + 4, cfg.RsvGsmOpreratorEn ? ri.Y : ri.Y + hh1 / 2, w8, hh1);
                e.Graphics.DrawString(mdm.Sim[0].Ip, mListFont, sbBrush, ri3);

                if (cfg.RsvGsmOpreratorEn)
                {
                    ri3 = new Rectangle(x1s + ri.X + w6 + w7 + 4, ri.Y + hh1, w8, hh1);
                    e.Graphics.DrawString(mdm.Sim[1].Ip, mListFont, sbBrush, ri3);
                }
            }

            // Second port column. In 2IP mode it mirrors the first with DataServiceAdd and
            // LinkPorts[1], placed in the last channel's band: with two channels, hh1 * (2 - 1)
            // puts it in the lower half.
            if (cfg.AutoModem_2IP())
            {
                if (cfg.DsaEn && mdm.LinkPorts[1] > 0)
                {
                    var drid = cfg.DataServiceAdd.Port.ToString();
                    var lend = (int)(e.Graphics.MeasureString("00000", mListFont).Width * 1.1);
                    var rcd = mdm.LinkPorts[1].ToString();

                    var ww = (2 * hh1 / lwip.cntChannel + 2 * lend);
                    var whh = w9 - ww > 0 ? (w9 - ww) / 2 : 0;
                    var ri3 = new Rectangle(x1s + ri.X + w6 + w7 + w8 + 4 + whh, ri.Y + hh1 * (lwip.cntChannel - 1) + hh1 / 2 / lwip.cntChannel, lend, hh1 / lwip.cntChannel);
                    e.Graphics.DrawString(drid, mListFont, sbBrush, ri3);

                    if (ViewConnectStatus)
                    {
                        var cs = GetConnectStatus(mdm, 0, cfg.DataServiceAdd.Port);
                        var csr = new Rectangle(x1s + ri.X + w6 + w7 + w8 + 4 + whh + lend, ri.Y + hh1 * (lwip.cntChannel - 1) + hh1 / 2 / lwip.cntChannel, hh1 / lwip.cntChannel - 4, hh1 / lwip.cntChannel - 4);
                        var csRectColor = GetColorConnectStatus(cs);
                        using (var brush = new SolidBrush(csRectColor)) e.Graphics.FillEllipse(brush, csr);

                        cs = GetConnectStatus(mdm, 1, mdm.LinkPorts[1]);
                        csr = new Rectangle(x1s + ri.X + w6 + w7 + w8 + 4 + whh + lend + hh1 / lwip.cntChannel, ri.Y + hh1 * (lwip.cntChannel - 1) + hh1 / 2 / lwip.cntChannel, hh1 / lwip.cntChannel - 4, hh1 / lwip.cntChannel - 4);
                        csRectColor = GetColorConnectStatus(cs);
                        using (var brush = new SolidBrush(csRectColor)) e.Graphics.FillEllipse(brush, csr);
                    }

                    ri3 = new Rectangle(x1s + ri.X + w6 + w7 + w8 + 4 + whh + lend + 2 * hh1 / lwip.cntChannel, ri.Y + hh1 * (lwip.cntChannel - 1) + hh1 / 2 / lwip.cntChannel, lend, hh1 / lwip.cntChannel);
                    e.Graphics.DrawString(rcd, mListFont, sbBrush, ri3);
                }
            }
            else if (!cfg.AutoModem() && cfg.DsType == DataSenderType)
            {
                // For DataSenderType outside the auto-modem modes, shows LinkPorts[1] with a
                // link-2 dot colored by the same rule as GetColorConnectStatus.
                if (mdm.LinkPorts[1] > 0)
                {
                    var str = mdm.LinkPorts[1].ToString();
                    var len = e.Graphics.MeasureString("00000", mListFont);

                    if (ViewConnectStatus)
                    {
                        var cs = GetConnectStatus(mdm, 2, mdm.LinkPorts[1]);
                        var csr = new Rectangle(x1s + ri.X + w6 + w7 + w8 + 4 + ((w9 - (int)len.Width) / 2) - hh1 + 2, ri.Y + hh1 / 2, hh1 - 4, hh1 - 4);
                        var csRectColor = cs == null ? Color.Gray : cs.connected ? Color.Green : Color.Red;
                        using (var brush = new SolidBrush(csRectColor)) e.Graphics.FillEllipse(brush, csr);
                    }

                    var ri3 = new Rectangle(x1s + ri.X + w6 + w7 + w8 + 4 + ((w9 - (int)len.Width) / 2), ri.Y + hh1 / 2, w8, hh1);
                    e.Graphics.DrawString(str, mListFont, sbBrush, ri3);
                }
            }
            else
            {
                // Otherwise the column shows LinkPortsAdd[0], without a dot, only with DsaEn and
                // an isolated DataService port.
                if (Model.Instance.Config.DsaEn && Model.Instance.Config.DataService.IsolatedPortEn)
                {
                    if (mdm.LinkPortsAdd[0] > 0)
                    {
                        var str = mdm.LinkPortsAdd[0].ToString();
                        var len = e.Graphics.MeasureString("00000", mListFont);
                        var ri3 = new Rectangle(x1s + ri.X + w6 + w7 + w8 + 4 + ((w9 - (int)len.Width) / 2), ri.Y + hh1 / 2, w8, hh1);
                        e.Graphics.DrawString(str, mListFont, sbBrush, ri3);
                    }
                }
            }
        }

        /// <summary>
        /// Returns -1 when str fits maxWidth; otherwise returns the length of the longest prefix
        /// that fits, found by bisection in GetFindTrimIndexStr.
        /// </summary>
        private int CheckTrimIndexStr(string str, int maxWidth, Graphics gr, Font font)
        {
            var lenWidthstr = gr.MeasureString(str, font).Width;
            if (lenWidthstr <= maxWidth)
            {
                return -1;
            }

            int iStartTrim = 0, iLastTrim = str.Length;
            return (GetFindTrimIndexStr(str, ref iStartTrim, ref iLastTrim, maxWidth, gr, font));
        }
        /// <summary>
        /// Bisects over prefix lengths, with both bounds shared by ref across calls. A too-wide
        /// midpoint becomes the upper bound, and while the bounds are more than one apart the
        /// midpoint becomes the lower bound. Once they meet, every pending call falls through and
        /// returns the same lower bound. For 10 characters of which 6 fit: 5 fits, 7 does not, 6
        /// fits, result 6.
        /// </summary>
        private int GetFindTrimIndexStr(string str, ref int idxStartTrim, ref int idxLastTrim, int maxWidth, Graphics gr, Font font)
        {
            var tindFind = idxStartTrim + ((idxLastTrim - idxStartTrim) / 2);
            var trimstr = str.Substring(0, tindFind);
            var lenWidthTrimstr = gr.MeasureString(trimstr, font).Width;
            if (lenWidthTrimstr > maxWidth)
            {
                idxLastTrim = tindFind;
                GetFindTrimIndexStr(str, ref idxStartTrim, ref idxLastTrim, maxWidth, gr, font);
            }

            if (idxStartTrim + 1 < idxLastTrim)
            {
                idxStartTrim = tindFind;
                GetFindTrimIndexStr(str, ref idxStartTrim, ref idxLastTrim, maxWidth, gr, font);
            }
            return idxStartTrim;
        }

        /// <summary>
        /// Fills an ellipse in the color of the modem's link-0 status on port.
        /// </summary>
        private void ConnectStatusDraw(DrawListViewItemEventArgs e, JsonModemCfg mdmCfg, int port, int x, int y, int w, int h)
        {
            ConnectStatus cs = GetConnectStatus(mdmCfg, 0, port);

            var csr = new Rectangle(x, y, w, h);
            Color csRectColor = GetColorConnectStatus(cs);
            using (var brush = new SolidBrush(csRectColor)) e.Graphics.FillEllipse(brush, csr);
        }

        /// <summary>
        /// Grey when no status was polled, green when connected, red when not.
        /// </summary>
        private Color GetColorConnectStatus(ConnectStatus connectStatus)
        {
            if (connectStatus == null)
                return Color.Gray;

            return connectStatus.connected ? Color.Green : Color.Red;
        }

        /// <summary>
        /// A double-click on a row opens its properties through the menu dispatcher; clicks on
        /// empty space are ignored.
        /// </summary>
        private void mCtlModemList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (((ListView)sender).HitTest(e.Location).Item != null)
                mCtlModemMenuItem_Click(mCtlMiModemProperties, new EventArgs());
        }
        #region Dispose
        public bool _disposed;
        /// <summary>
        /// Sets _disposed first so timer callbacks that start afterwards skip their Invoke, then
        /// disposes and nulls each timer. Timer.Dispose does not wait for a callback already
        /// running.
        /// </summary>
        public void Dispose()
        {
            _disposed = true;
            if (mConnectStatusTimer != null)
            {
                mConnectStatusTimer.Dispose();
                mConnectStatusTimer = null;
            }
            if (mStatusTimer != null)
            {
                mStatusTimer.Dispose();
                mStatusTimer = null;
            }
            if (mPrintStatisticTimer != null)
            {
                mPrintStatisticTimer.Dispose();
                mPrintStatisticTimer = null;
            }
            if (mPrintModemEventsTimer != null)
            {
                mPrintModemEventsTimer.Dispose();
                mPrintModemEventsTimer = null;
            }
            if (mPrintModemInfoTimer != null)
            {
                mPrintModemInfoTimer.Dispose();
                mPrintModemInfoTimer = null;
            }
        }

        /// <summary>
        /// Writes the tab's state back to the config: the connection filter through its control,
        /// both filter texts as typed rather than escaped, and csd. The active sort is saved as the
        /// first header index whose value is below SortedNot, together with its direction.
        /// </summary>
        public void ApplyConfig()
        {
            var cfg = Model.Instance.Config;
            mCtlModemConnectStatusFilterControl.ApplyConfig(cfg);
            cfg.FilterModemId = mCtlModemIdFilter.Text;
            cfg.FilterModemName = mCtlModemNameFilter.Text;

            cfg.connectStatusDiagnostic = csd;

            cfg.SortedParam = sorted.Select((x, i) => new { index = i, type = x }).FirstOrDefault(x => x.type < SortedNot).index;
            cfg.SortedType = sorted[cfg.SortedParam];
        }

        /// <summary>
        /// Each keystroke re-escapes the text and rebuilds the list from scratch, since the shown
        /// set changes.
        /// </summary>
        private void mCtlModemNameFilter_TextChanged(object sender, EventArgs e)
        {
            escFilterName = Regex.Escape(mCtlModemNameFilter.Text);
            RenewModemItemsView(false, true);
        }

        private void mCtlModemIdFilter_TextChanged(object sender, EventArgs e)
        {
            escFilterId = Regex.Escape(mCtlModemIdFilter.Text);
            RenewModemItemsView(false, true);
        }
        #endregion
        /// <summary>
        /// Always reports a change, so every successful poll arms the event writer.
        /// </summary>
        private bool UpdateModemEvents(List<ConnectStatus> data)
        {
            SetCurrentModemStatus(data);
            return true;
        }

        /// <summary>
        /// Maps each active channel's link-0 status to Established, Closed or NotListen and keeps
        /// it in ConnStatus at the statistic index. For modems with bDiagnostic, a change from a
        /// known state to a different one is logged with the poll time. The lock on Events matches
        /// the one in PrintModemEvents, which empties the list on another pool thread.
        /// </summary>
        private void SetCurrentModemStatus(List<ConnectStatus> data)
        {
            DateTime curTime = DateTime.Now;
            LoggerModeParameter lwip = Model.Instance.Config.GetLoggerModeParameter(SvcNumForConnectStatus);

            foreach (var mdmCfg in Model.Instance.ModemList.Values)
            {
                if (mdmCfg.ConnStatus == null)
                {
                    mdmCfg.ConnStatus = new ConnStatus[2];
                }
                for (int il = 0; il < lwip.cntChannel; il++)
                {
                    int i = lwip.iStat + il;
                    ConnectStatus connStatus = GetConnectStatus(mdmCfg, 0, lwip.ports[i]);
                    ConnStatus newConnStatus = ConnStatus.NotDefined;

                    if (connStatus == null)
                    {
                        newConnStatus = ConnStatus.NotListen;
                    }
                    else
                    {
                        newConnStatus = connStatus.connected ? ConnStatus.Established : ConnStatus.Closed;
                    }

                    if (mdmCfg.bDiagnostic)
                    {
                        if (mdmCfg.ConnStatus[i] != ConnStatus.NotDefined && mdmCfg.ConnStatus[i] != newConnStatus)
                        {
                            if (mdmCfg.Events == null)
                            {
                                mdmCfg.Events = new List<Events>();
                            }
                            lock (mdmCfg.Events)
                            {
                                mdmCfg.Events.Add(new Events() { Tm = curTime, Port = lwip.ports[i], Status = newConnStatus });
                            }
                        }
                    }

                    mdmCfg.ConnStatus[i] = newConnStatus;
                }
            }
        }

        /// <summary>
        /// The first poll after a start only resets statistics and restarts the period. It returns
        /// false, so that poll writes no statistics file.
        /// </summary>
        private bool UpdateModemStatistic(List<ConnectStatus> data)
        {
            if (firstModemStatistic)
            {
                DateTimeModemStatisticStarted = DateTime.Now;
                ClearModemStatistic();
                firstModemStatistic = false;
                return false;
            }
            UpdateModemStatisticInternal(data);
            return true;
        }

        /// <summary>
        /// Adds one poll to today's and the running statistics of each active channel, skipping a
        /// channel with no status in this poll. Both Statistic entries are created if missing,
        /// whatever the channel count.
        /// </summary>
        private void UpdateModemStatisticInternal(List<ConnectStatus> data)
        {
            DateTime curTime = DateTime.Now;
            LoggerModeParameter lwip = Model.Instance.Config.GetLoggerModeParameter(SvcNumForConnectStatus);

            foreach (var mdmCfg in Model.Instance.ModemList.Values)
            {
                if (mdmCfg.Statistic == null)
                {
                    mdmCfg.Statistic = new Statistic[2];
                }
                for (int i = 0; i < 2; i++)
                {
                    if (mdmCfg.Statistic[i] == null)
                    {
                        mdmCfg.Statistic[i] = new Statistic();
                    }
                }
                for (int il = 0; il < lwip.cntChannel; il++)
                {
                    int i = lwip.iStat + il;

                    ConnectStatus connStatus = GetConnectStatus(mdmCfg, 0, lwip.ports[i]);

                    if (connStatus == null)
                    {
                        continue;
                    }

                    // A different DayOfWeek marks a day rollover. Today's time is first rounded to
                    // whole minutes, half up: 10 min 40 s becomes 11 min, while 10 min 20 s keeps
                    // its seconds. A copy then goes to the front of Days, the list is cut to
                    // MaxDays, and Current restarts for the new day.
                    if (mdmCfg.Statistic[i].Current.DayOfWeek != curTime.DayOfWeek)
                    {
                        var simm = mdmCfg.Statistic[i].Current.TimeIntervalConnectionLost.Seconds;
                        if (simm > 29)
                        {
                            mdmCfg.Statistic[i].Current.TimeIntervalConnectionLost = mdmCfg.Statistic[i].Current.TimeIntervalConnectionLost.Add(-TimeSpan.FromSeconds(simm));
                            mdmCfg.Statistic[i].Current.TimeIntervalConnectionLost = mdmCfg.Statistic[i].Current.TimeIntervalConnectionLost.Add(TimeSpan.FromMinutes(1));
                        }

                        var sEl = new StatisticElementBase(mdmCfg.Statistic[i].Current);

                        mdmCfg.Statistic[i].Days.Insert(0, sEl);
                        if (mdmCfg.Statistic[i].Days.Count > MaxDays) mdmCfg.Statistic[i].Days.RemoveAt(MaxDays);

                        mdmCfg.Statistic[i].Current.Clear();
                        mdmCfg.Statistic[i].Current.DayOfWeek = curTime.DayOfWeek;

                        RenewDayOfWeekView(curTime);
                    }
                    // The polled count is added on every poll to both today and the sum, so each
                    // reply's count is taken as new losses.
                    mdmCfg.Statistic[i].Current.countConnectionLost += connStatus.countConnectionLost;
                    mdmCfg.Statistic[i].Sum.countConnectionLost += connStatus.countConnectionLost;

                    // Downtime is measured between polls. A change to disconnected stamps the
                    // time, each further disconnected poll adds the time since the stamp and moves
                    // it, and reconnecting clears it. With 10 s polls: down at 0 s, still down at
                    // 10 s adds 10 s, up at 20 s adds nothing more. A still-disconnected poll with
                    // no stamp starts one.
                    if (mdmCfg.Statistic[i].Current.LastConnectedState != connStatus.connected)
                    {
                        if (connStatus.connected)
                        {
                            mdmCfg.Statistic[i].Current.DateTimeLastConnectionLost = null;
                        }
                        else
                        {
                            mdmCfg.Statistic[i].Current.DateTimeLastConnectionLost = curTime;
                        }
                        mdmCfg.Statistic[i].Current.LastConnectedState = connStatus.connected;
                    }
                    else
                    {
                        if (!connStatus.connected)
                        {
                            if (!mdmCfg.Statistic[i].Current.DateTimeLastConnectionLost.HasValue)
                            {
                                mdmCfg.Statistic[i].Current.DateTimeLastConnectionLost = curTime;
                            }
                            else
                            {
                                TimeSpan currTimeIntervaLostlConnection = curTime - mdmCfg.Statistic[i].Current.DateTimeLastConnectionLost.Value;
                                mdmCfg.Statistic[i].Current.TimeIntervalConnectionLost += currTimeIntervaLostlConnection;
                                mdmCfg.Statistic[i].Sum.TimeIntervalConnectionLost += currTimeIntervaLostlConnection;
                                mdmCfg.Statistic[i].Current.DateTimeLastConnectionLost = curTime;
                            }
                        }
                    }

                    // Only today's entry is re-rated here, after both its count and its time have
                    // grown. Past days are re-rated when the thresholds change.
                    CheckStatElement(mdmCfg.Statistic[i].Current);
                }
            }
        }

        /// <summary>
        /// Re-rates today and every past day of both Statistic entries after the thresholds change.
        /// </summary>
        private void UpdateModemStatisticStatus()
        {
            foreach (var mdmCfg in Model.Instance.ModemList.Values)
            {
                if (mdmCfg.Statistic == null)
                {
                    mdmCfg.Statistic = new Statistic[2];
                }
                for (int i = 0; i < 2; i++)
                {
                    if (mdmCfg.Statistic[i] == null)
                    {
                        mdmCfg.Statistic[i] = new Statistic();
                    }
                    CheckStatElement(mdmCfg.Statistic[i].Current);
                    foreach (var el in mdmCfg.Statistic[i].Days)
                    {
                        CheckStatElement(el);
                    }
                }
            }
        }

        /// <summary>
        /// Clears both Statistic entries of every modem and sets Current to today's weekday, so the
        /// next poll does not count a day change.
        /// </summary>
        private void ClearModemStatistic()
        {
            foreach (var mdmCfg in Model.Instance.ModemList.Values)
            {
                if (mdmCfg.Statistic == null)
                {
                    mdmCfg.Statistic = new Statistic[2];
                }
                for (int i = 0; i < 2; i++)
                {
                    if (mdmCfg.Statistic[i] == null)
                    {
                        mdmCfg.Statistic[i] = new Statistic();
                    }
                    mdmCfg.Statistic[i].Clear();
                    mdmCfg.Statistic[i].Current.DayOfWeek = DateTime.Now.DayOfWeek;
                }
            }
        }

        /// <summary>
        /// Rates an entry from csd using strict greater-than. A count above the critical limit
        /// returns Critical at once, and a count above the warn limit gives Warn, which the time
        /// check can raise to Critical but never lower. Time is first rounded half up to minutes.
        /// With warn 3, critical 10 and count 5 the entry is Warn; 16 min against a critical time
        /// of 15 then makes it Critical.
        /// </summary>
        private void CheckStatElement(StatisticElementBase item)
        {
            item.status = StatisticStatus.Ok;
            if (csd.FlagCountConnectionLost)
            {
                if (item.countConnectionLost > csd.CriticalCountConnectionLost)
                {
                    item.status = StatisticStatus.Critical;
                    return;
                }
                if (item.countConnectionLost > csd.WarnCountConnectionLost)
                    item.status = StatisticStatus.Warn;
            }
            if (csd.FlagTimeConnectionLost)
            {
                int totalMinutes = (int)item.TimeIntervalConnectionLost.TotalMinutes;
                if (item.TimeIntervalConnectionLost.Seconds > 29)
                {
                    totalMinutes++;
                }

                if (totalMinutes > csd.CriticalTimeConnectionLost)
                {
                    item.status = StatisticStatus.Critical;
                }
                else if (totalMinutes > csd.WarnTimeConnectionLost)
                    item.status = StatisticStatus.Warn;
            }
        }

        /// <summary>
        /// Opens the diagnostic settings dialog once, modally, for the service chosen by
        /// SvcNumForConnectStatus: 0 DataService, 1 DataServiceAdd. ConfigChanged receives the
        /// result.
        /// </summary>
        private void OpenModemDiagnosticSetting()
        {
            if (mModemDiagnosticSettingsForm == null)
            {
                var svc = new JsonCfg.Service[] { Model.Instance.Config.DataService, Model.Instance.Config.DataServiceAdd }[SvcNumForConnectStatus];
                mModemDiagnosticSettingsForm = new ModemDiagnosticSettingsForm(csd, svc, ConfigChanged);
                mModemDiagnosticSettingsForm.FormClosed += (_s, _e) => mModemDiagnosticSettingsForm = null;
                mModemDiagnosticSettingsForm.ShowDialog();
            }
        }

        /// <summary>
        /// Applies new thresholds: re-rates stored statistics, updates the control and redraws.
        /// When diagnostics are on it also polls at once with the new period; statistics are not
        /// reset.
        /// </summary>
        private void ConfigChanged(JsonCfg.ConnectStatusDiagnostic newCsd)
        {
            csd = newCsd;
            UpdateModemStatisticStatus();
            mCtlModemDiagnosticControl.LoadConfig(csd.CheckConnectStatusTimeout);

            RenewModemItemsView(true, false);

            if (ViewConnectStatus)
            {
                mConnectStatusTimer.Change(0, csd.CheckConnectStatusTimeout * 1000);
            }
        }

        /// <summary>
        /// Day1 shows today and Day2 to Day4 the three days before, so a Wednesday reads
        /// DaysWeek[3], [2], [1] and [0].
        /// </summary>
        private void UpdateDayOfWeek(DateTime dateTime)
        {
            mCtlDay1.Text = DaysWeek[(int)dateTime.DayOfWeek];
            mCtlDay2.Text = DaysWeek[(int)dateTime.AddDays(-1).DayOfWeek];
            mCtlDay3.Text = DaysWeek[(int)dateTime.AddDays(-2).DayOfWeek];
            mCtlDay4.Text = DaysWeek[(int)dateTime.AddDays(-3).DayOfWeek];
        }

        private void Sorted_Click(object sender, EventArgs e)
        {
            ChangeSorted(sender);
        }

        /// <summary>
        /// Maps a header button to its sort slot and toggles it: ascending becomes descending, and
        /// anything else becomes ascending. Port headers without an ImageList are not sortable, and
        /// an unknown sender falls to slot 0.
        /// </summary>
        private void ChangeSorted(object sender)
        {
            if (sender == mCtlTitle2RS1 && mCtlTitle2RS1.ImageList == null) return;
            if (sender == mCtlTitle2RS2 && mCtlTitle2RS2.ImageList == null) return;

            int senderType = 0;
            if (sender == mCtlTitle2ModemName) senderType = 0;
            if (sender == mCtlTitleCountConnection) senderType = 1;
            if (sender == mCtlTitleTimeConnectStatus) senderType = 2;
            if (sender == mCtlTitle2ModemID) senderType = 3;
            if (sender == mCtlTitle2RS1) senderType = 4;
            if (sender == mCtlTitle2RS2) senderType = 5;
            if (sender == mCtlTitle2SIM1) senderType = 6;
            if (sender == mCtlTitle2SIM2) senderType = 7;

            ChangeSorted(senderType, sorted[senderType] == SortedAsc ? SortedDesc : SortedAsc);
            ChangeSortedImage();
        }

        /// <summary>
        /// Sets one slot and marks all others SortedNot, so a single sort stays active.
        /// </summary>
        private void ChangeSorted(int idx, int sortedType)
        {
            sorted[idx] = sortedType;
            for (int i = 0; i < sorted.Length; i++)
            {
                if (idx != i)
                {
                    sorted[i] = SortedNot;
                }
            }
        }

        /// <summary>
        /// Image indexes equal the sort values. The list is then cleared and refilled directly,
        /// without Invoke, so this has to run on the UI thread.
        /// </summary>
        private void ChangeSortedImage()
        {
            mCtlTitle2ModemName.ImageIndex = sorted[0];
            mCtlTitleCountConnection.ImageIndex = sorted[1];
            mCtlTitleTimeConnectStatus.ImageIndex = sorted[2];
            mCtlTitle2ModemID.ImageIndex = sorted[3];
            mCtlTitle2RS1.ImageIndex = sorted[4];
            mCtlTitle2RS2.ImageIndex = sorted[5];
            mCtlTitle2SIM1.ImageIndex = sorted[6];
            mCtlTitle2SIM2.ImageIndex = sorted[7];

            mCtlModemList.Items.Clear();
            RenewModemItemsViewInternal(true, false);
        }

        int mScrollWidth = 24;

        /// <summary>
        /// Finds the first polled status for a modem key, link number and port. It returns null
        /// when none matches or no poll data is held; callers use links 0, 1 and 2.
        /// </summary>
        private ConnectStatus GetConnectStatus(JsonModemCfg mdmCfg, int link, int port)
        {
            return arrConnectionState.FirstOrDefault(x => x.mdmjid.ABCH == mdmCfg._Id.ABCH && x.link == link && x.port == port);
        }

        /// <summary>
        /// Runs on a one-shot timer thread after a poll. It writes one line per listed modem and
        /// channel, filtered by text and in the current sort, to the day's statistics file, then
        /// marks the session as printed.
        /// </summary>
        private void PrintStatistic()
        {
            if (!ViewConnectStatus)
            {
                return;
            }

            var mdms = GetFilteredSortedModem();

            if (mdms == null || !mdms.Any()) return;

            var lines = GetStatisticToFile(mdms);
            string fileName = GetFileName();

            SaveStatisticToFile(fileName, lines);

            // Once the session is marked, later prints in the same session reuse its file name and
            // overwrite the file with newer statistics.
            LastPrintedConnectStatusSession = CurrentConnectStatusSession;
        }

        /// <summary>
        /// Applies only the text filters, ignoring the connection filter, and uses the screen's
        /// sort.
        /// </summary>
        private IEnumerable<JsonModemCfg> GetFilteredSortedModem()
        {
            Model model = Model.Instance;

            var filteredModems = model.ModemList.Values.Where(x => PrintModemFiltered(x));
            var orderedModems = ViewModemOrdered(filteredModems);

            return orderedModems;
        }

        /// <summary>
        /// Same name and ID checks as ViewModemFiltered, without the connection state; an exception
        /// keeps the modem.
        /// </summary>
        public bool PrintModemFiltered(JsonModemCfg mdmCfg)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(escFilterName))
                {
                    Match mfn = Regex.Match(mdmCfg.ModemName, escFilterName);
                    if (!mfn.Success)
                    {
                        return false;
                    }
                }
                if (!String.IsNullOrWhiteSpace(escFilterId))
                {
                    Match mfn = Regex.Match(mdmCfg.UpStatus.id.Id.ToString("X16"), escFilterId);
                    if (!mfn.Success)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return true;
        }

        /// <summary>
        /// File per date, such as 2024_03_07.txt. A session that creates it remembers 0 as its
        /// number. If it already exists and this session has not printed yet, the first free "(n)"
        /// suffix is taken and remembered as the session number. Later prints in the same session
        /// reuse that name, or the plain name when the number is 0.
        /// </summary>
        private string GetFileName()
        {
            DateTime dt = DateTime.Now;
            var name = String.Format("{0:0000}_{1:00}_{2:00}.txt", dt.Year, dt.Month, dt.Day);
            var fileName = Path.Combine(MdmUpdater.LogRootPath, name);
            // A new file for the day starts session 0.
            if (!File.Exists(fileName))
            {
                CurrentConnectStatusSession = 0;
                return fileName;
            }
            else
            {
                if (LastPrintedConnectStatusSession != CurrentConnectStatusSession)
                {
                    int num = 0;
                    // If the day's file and its (1) copy both exist, the loop tries (1), then (2),
                    // which is free, and the session takes number 2.
                    do
                    {
                        num++;
                        name = String.Format("{0:0000}_{1:00}_{2:00}({3}).txt", dt.Year, dt.Month, dt.Day, num);
                        fileName = Path.Combine(MdmUpdater.LogRootPath, name);
                    }
                    while (File.Exists(fileName));

                    CurrentConnectStatusSession = num;
                    return fileName;
                }
                else
                {
                    if (CurrentConnectStatusSession == 0)
                    {
                        return fileName;
                    }
                    else
                    {
                        name = String.Format("{0:0000}_{1:00}_{2:00}({3}).txt", dt.Year, dt.Month, dt.Day, CurrentConnectStatusSession);
                        fileName = Path.Combine(MdmUpdater.LogRootPath, name);
                        return fileName;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one line per modem and active channel. The fields are ID, SIM1, SIM2, the channel
        /// port (only with two or more channels), first port or IP, second port or IP, lost count,
        /// lost time as hh:mm, and name, each ended by ';'. A SIM number that is just "+" is
        /// written empty, and SIM2 appears only with a reserve operator.
        /// </summary>
        private List<string> GetStatisticToFile(IEnumerable<JsonModemCfg> modems)
        {
            LoggerModeParameter lwip = Model.Instance.Config.GetLoggerModeParameter(SvcNumForConnectStatus);
            List<string> lst = new List<string>();

            foreach (var mdmCfg in modems)
            {
                for (int il = 0; il < lwip.cntChannel; il++)
                {
                    int i = lwip.iStat + il;

                    // The port fields follow the screen's non-2IP rules: link ports for
                    // DataSenderType, LinkPorts[0] for an isolated DataService port outside GSM,
                    // and the SIM IPs for GSM.
                    string dsIp = "";
                    if (Model.Instance.Config.DsType == DataSenderType || (Model.Instance.Config.SystemType != SystemTypeGsm && Model.Instance.Config.DataService.IsolatedPortEn))
                    {
                        if (mdmCfg.LinkPorts[0] > 0)
                        {
                            dsIp = mdmCfg.LinkPorts[0].ToString();
                        }
                    }
                    else
                    {
                        if (Model.Instance.Config.SystemType == SystemTypeGsm)
                        {
                            dsIp = mdmCfg.Sim[0].Ip;
                        }
                    }

                    string dsaIp = "";
                    if (Model.Instance.Config.DsType == DataSenderType)
                    {
                        if (mdmCfg.LinkPorts[1] > 0)
                        {
                            dsaIp = mdmCfg.LinkPorts[1].ToString();
                        }
                    }
                    else
                    {
                        if (Model.Instance.Config.SystemType == SystemTypeGsm && Model.Instance.Config.RsvGsmOpreratorEn)
                        {
                            dsaIp = mdmCfg.Sim[1].Ip;
                        }
                    }

                    string cnt = mdmCfg.Statistic[i] != null ? mdmCfg.Statistic[i].Sum.countConnectionLost.ToString() : "";
                    string ttm = "";
                    if (mdmCfg.Statistic != null)
                    {
                        // Uses the screen's half-up minute rounding: 61 min 30 s gives 62 min,
                        // written as 01:02.
                        var simm = (int)mdmCfg.Statistic[i].Sum.TimeIntervalConnectionLost.TotalMinutes;
                        if (mdmCfg.Statistic[i].Sum.TimeIntervalConnectionLost.Seconds > 29) simm++;
                        ttm = string.Format("{0:00}:{1:00}", simm / 60, simm - (simm / 60) * 60);
                    }

                    string simNumber1 = "";
                    if (!mdmCfg.Sim[0].Tel.Equals("+"))
                    {
                        simNumber1 = mdmCfg.Sim[0].Tel;
                    }
                    string simNumber2 = "";
                    if (Model.Instance.Config.RsvGsmOpreratorEn && !mdmCfg.Sim[1].Tel.Equals("+"))
                    {
                        simNumber2 = mdmCfg.Sim[1].Tel;
                    }
                    string str = string.Format
                        (
                            "{0};{1};{2};{3};{4};{5};{6};{7};{8};",
                            mdmCfg._Id.Id.ToString("X16"),
                            simNumber1,
                            simNumber2,
                            lwip.cntChannel > 1 ? lwip.ports[i].ToString() : "",
                            dsIp,
                            dsaIp,
                            cnt,
                            ttm,
                            mdmCfg.ModemName

                        );
                    lst.Add(str);
                }
            }
            return lst;
        }

        /// <summary>
        /// Overwrites fileName with the lines in UTF-8. On any exception it writes the message and
        /// stack trace to the console and returns false.
        /// </summary>
        private bool SaveStatisticToFile(string fileName, List<string> lst)
        {
            StreamWriter fileStream = null;
            try
            {
                fileStream = new StreamWriter(fileName, false, System.Text.Encoding.UTF8);
                foreach (var item in lst)
                {
                    fileStream.WriteLine(item);
                }
                fileStream.Close();
                return true;

            }
            catch (Exception e)
            {
                Console.Write(e.Message + " " + e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// For each modem with bDiagnostic, moves its pending events out under the lock and writes
        /// them after releasing it, so the poll thread is not held up by file I/O. Modems with no
        /// events list are skipped, and an empty batch writes nothing.
        /// </summary>
        private void PrintModemEvents()
        {
            if (!ViewConnectStatus)
            {
                return;
            }

            var mdms = GetDiagnostedModem();
            if (mdms == null || !mdms.Any()) return;

            List<string> lst = new List<string>();
            foreach (var mdmCfg in mdms)
            {
                if (mdmCfg.Events == null)
                {
                    continue;
                }

                string fileName = GetModemFileName(mdmCfg);

                lst.Clear();
                lock (mdmCfg.Events)
                {
                    lst.AddRange(mdmCfg.Events.Select(x => x.ToString()).ToList());
                    mdmCfg.Events.Clear();
                }
                SaveModemEventsToFile(fileName, lst);
            }
        }
        private IEnumerable<JsonModemCfg> GetDiagnostedModem()
        {
            return Model.Instance.ModemList.Values.Where(x => x.bDiagnostic);
        }

        /// <summary>
        /// One event log per modem, named by its 16-digit hex ID under ModemLogRootPath.
        /// </summary>
        private string GetModemFileName(JsonModemCfg config)
        {
            var name = String.Format("{0}.txt", config._Id.Id.ToString("X16"));
            return Path.Combine(MdmUpdater.ModemLogRootPath, name);
        }

        /// <summary>
        /// Keeps the newest event first: the batch is reversed and placed before the old content.
        /// With old file X and new events A then B, the result is B, A, X, one per line.
        /// </summary>
        private void SaveModemEventsToFile(string fileName, List<string> lst)
        {
            if (lst.Count == 0)
            {
                return;
            }

            string oldevents = null;
            // A file that can't be read fails like one that can't be written, instead of ending
            // the program from the timer thread.
            try
            {
                if (File.Exists(fileName))
                {
                    oldevents = File.ReadAllText(fileName);
                }

                var strOldevents = string.Format("{0}{1}", string.Join("\r\n", lst.ToArray().Reverse()), oldevents != null ? string.Format("\r\n{0}", oldevents) : "");

                using (StreamWriter fileStream = new StreamWriter(fileName, false, System.Text.Encoding.UTF8))
                {
                    fileStream.Write(strOldevents);
                    fileStream.Close();
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Message + " " + e.StackTrace);
            }
        }

        /// <summary>
        /// The list font sets the row height. It is 40.5 pt, twice 20.25, in 2IP mode with both
        /// services on; a new font is assigned only when its size differs.
        /// </summary>
        public void DsTypeOrSystemTypeChanged()
        {
            var cfg = Model.Instance.Config;
            var font = cfg.AutoModem_2IP() && cfg.DsbEn && cfg.DsaEn ? new Font(mCtlModemList.Font.FontFamily, 40.5f) : new Font(mCtlModemList.Font.FontFamily, 20.25f);
            if (font.Size != mCtlModemList.Font.Size)
            {
                mCtlModemList.Font = font;
            }
        }

        /// <summary>
        /// The export runs on a pool thread through the one-shot timer, and its result message box
        /// is shown from that thread.
        /// </summary>
        private void mCtlMiModemSaveToFile_Click(object sender, EventArgs e)
        {
            mPrintModemInfoTimer.Change(0, -1);
        }

        /// <summary>
        /// Exports the text-filtered, sorted list to IMEItable.txt in ExecPath and reports the
        /// result. It also sets LastPrintedConnectStatusSession, which GetFileName reads when
        /// naming statistics files.
        /// </summary>
        private void PrintModemInfo()
        {
            var mdms = GetFilteredSortedModem();

            if (mdms == null || !mdms.Any()) return;

            var lines = GetInfoToFile(mdms);
            var fileName = GetInfoFileName();

            bool saveres = SaveStatisticToFile(fileName, lines);

            LastPrintedConnectStatusSession = CurrentConnectStatusSession;

            if (saveres)
            {
                MessageBox.Show("Список модемов из Таблицы Соответствия успешно экспортирован\r\nв файл IMEItable.txt с учетом фильтров и сортировки", "Экспорт завершен.");
            }
            else
            {
                MessageBox.Show("Ошибка экспорта списка модемов в файл IMEItable.txt", "Ошибка экспорта.");
            }
        }

        private string GetInfoFileName()
        {
            return Path.Combine(MdmUpdater.ExecPath, "IMEItable.txt");
        }

        /// <summary>
        /// Only a new selection moves FocusedId; a deselection keeps it, so the highlight stays on
        /// the last chosen row.
        /// </summary>
        private void mCtlModemList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (mCtlModemList.SelectedItems.Count > 0)
            {
                FocusedId = ((ModemListViewItem)mCtlModemList.SelectedItems[0]).Id;
            }
        }

        /// <summary>
        /// Seven fields per modem: ID, IMEI, SIM1, SIM2, first port or IP, second port or IP, and
        /// name. The "+" and reserve-operator rules are the same as in GetStatisticToFile.
        /// </summary>
        private List<string> GetInfoToFile(IEnumerable<JsonModemCfg> modems)
        {
            List<string> lst = new List<string>();

            foreach (var mdmCfg in modems)
            {
                string dsIp = "";
                if (Model.Instance.Config.DsType == DataSenderType || (Model.Instance.Config.SystemType != SystemTypeGsm && Model.Instance.Config.DataService.IsolatedPortEn))
                {
                    if (mdmCfg.LinkPorts[0] > 0)
                    {
                        dsIp = mdmCfg.LinkPorts[0].ToString();
                    }
                }
                else
                {
                    if (Model.Instance.Config.SystemType == SystemTypeGsm)
                    {
                        dsIp = mdmCfg.Sim[0].Ip;
                    }
                }

                string dsaIp = "";
                if (Model.Instance.Config.DsType == DataSenderType)
                {
                    if (mdmCfg.LinkPorts[1] > 0)
                    {
                        dsaIp = mdmCfg.LinkPorts[1].ToString();
                    }
                }
                else
                {
                    if (Model.Instance.Config.SystemType == SystemTypeGsm && Model.Instance.Config.RsvGsmOpreratorEn)
                    {
                        dsaIp = mdmCfg.Sim[1].Ip;
                    }
                }
                string simNumber1 = "";
                if (!mdmCfg.Sim[0].Tel.Equals("+"))
                {
                    simNumber1 = mdmCfg.Sim[0].Tel;
                }
                string simNumber2 = "";
                if (Model.Instance.Config.RsvGsmOpreratorEn && !mdmCfg.Sim[1].Tel.Equals("+"))
                {
                    simNumber2 = mdmCfg.Sim[1].Tel;
                }
                string str = string.Format
                    (
                        "{0};{1};{2};{3};{4};{5};{6};",
                        mdmCfg._Id.Id.ToString("X16"),
                        mdmCfg.ModemIMEI,
                        simNumber1,
                        simNumber2,
                        dsIp,
                        dsaIp,
                        mdmCfg.ModemName
                    );
                lst.Add(str);

            }
            return lst;
        }

        ModemPoolSettingsForm mMdmPoolSettingsForm;
        private void ModemPoolCreate()
        {
            ModemPoolSettingsFormShow();
        }
        /// <summary>
        /// Opens the bulk-create form once, modally, with ModemConfigChanged as its callback;
        /// FormClosed clears the field that blocks a second instance and the menu item.
        /// </summary>
        private void ModemPoolSettingsFormShow()
        {
            if (mMdmPoolSettingsForm == null)
            {
                mMdmPoolSettingsForm = new ModemPoolSettingsForm(ModemConfigChanged);
                mMdmPoolSettingsForm.FormClosed += (_s, _e) => mMdmPoolSettingsForm = null;
                mMdmPoolSettingsForm.ShowDialog();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's components; the five timers are handled in the parameterless
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The header table has eleven fixed columns (five of 51 px, 180, 180,
        /// 140, 220, 220, 25) and four 27 px rows, and the constructor copies these widths onto the
        /// list columns. The list is OwnerDraw, so DrawItem paints every row, and the header
        /// buttons sort through Sorted_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabModemList));
            this.mCtlModemList = new System.Windows.Forms.ListView();
            this.mCtlStatSum = new System.Windows.Forms.ColumnHeader();
            this.mCtlStatDay1 = new System.Windows.Forms.ColumnHeader();
            this.mCtlStatDay2 = new System.Windows.Forms.ColumnHeader();
            this.mCtlStatDay3 = new System.Windows.Forms.ColumnHeader();
            this.mCtlStatDay4 = new System.Windows.Forms.ColumnHeader();
            this.mCtlListColName = new System.Windows.Forms.ColumnHeader();
            this.mCtlListColTel = new System.Windows.Forms.ColumnHeader();
            this.mCtlListColPortRS1 = new System.Windows.Forms.ColumnHeader();
            this.mCtlListColPortRS2 = new System.Windows.Forms.ColumnHeader();
            this.mCtlMenuModem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mCtlMiModemClone = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiModemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlAutoModemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlModemPoolCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiModemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiModemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.mCtlMiModemResetStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mCtlMiModemSaveToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mCtlTitle2SIM2 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mCtlTitle2SIM1 = new System.Windows.Forms.Button();
            this.mCtlTitle2RS2 = new System.Windows.Forms.Button();
            this.mCtlTitle2ModemID = new System.Windows.Forms.Button();
            this.mCtlTitle2RS1 = new System.Windows.Forms.Button();
            this.mCtlTitle2ModemName = new System.Windows.Forms.Button();
            this.mCtlTitleTimeConnectStatus = new System.Windows.Forms.Button();
            this.mCtlDay4 = new System.Windows.Forms.Label();
            this.mCtlDay3 = new System.Windows.Forms.Label();
            this.mCtlDay2 = new System.Windows.Forms.Label();
            this.mCtlDay1 = new System.Windows.Forms.Label();
            this.mCtlTitle1RS = new System.Windows.Forms.Label();
            this.mCtlTitle1Modem = new System.Windows.Forms.Label();
            this.mCtlModemNameFilter = new System.Windows.Forms.TextBox();
            this.mCtlModemIdFilter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mCtlTitleCountConnection = new System.Windows.Forms.Button();
            this.mCtlModemConnectStatusFilterControl = new obvilor.Tabs.TabModemListControls.ModemConnectStatusFilterControl();
            this.mCtlModemDiagnosticControl = new obvilor.Tabs.TabModemListControls.ModemDiagnosticControl();
            this.mCtlMenuModem.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlModemList
            // 
            this.mCtlModemList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlModemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mCtlStatSum,
            this.mCtlStatDay1,
            this.mCtlStatDay2,
            this.mCtlStatDay3,
            this.mCtlStatDay4,
            this.mCtlListColName,
            this.mCtlListColTel,
            this.mCtlListColPortRS1,
            this.mCtlListColPortRS2});
            this.mCtlModemList.ContextMenuStrip = this.mCtlMenuModem;
            this.mCtlModemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlModemList.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlModemList.FullRowSelect = true;
            this.mCtlModemList.GridLines = true;
            this.mCtlModemList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mCtlModemList.HideSelection = false;
            this.mCtlModemList.Location = new System.Drawing.Point(0, 111);
            this.mCtlModemList.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlModemList.MultiSelect = false;
            this.mCtlModemList.Name = "mCtlModemList";
            this.mCtlModemList.OwnerDraw = true;
            this.mCtlModemList.Size = new System.Drawing.Size(1220, 375);
            this.mCtlModemList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mCtlModemList.TabIndex = 0;
            this.mCtlModemList.UseCompatibleStateImageBehavior = false;
            this.mCtlModemList.View = System.Windows.Forms.View.Details;
            this.mCtlModemList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.mCtlModemList_DrawItem);
            this.mCtlModemList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.mCtlModemList_ItemSelectionChanged);
            this.mCtlModemList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mCtlModemList_MouseDoubleClick);
            // 
            // mCtlStatSum
            // 
            this.mCtlStatSum.Text = "";
            this.mCtlStatSum.Width = 100;
            // 
            // mCtlStatDay1
            // 
            this.mCtlStatDay1.Text = "";
            this.mCtlStatDay1.Width = 100;
            // 
            // mCtlStatDay2
            // 
            this.mCtlStatDay2.Text = "";
            this.mCtlStatDay2.Width = 100;
            // 
            // mCtlStatDay3
            // 
            this.mCtlStatDay3.Text = "";
            this.mCtlStatDay3.Width = 100;
            // 
            // mCtlStatDay4
            // 
            this.mCtlStatDay4.Text = "";
            this.mCtlStatDay4.Width = 100;
            // 
            // mCtlListColName
            // 
            this.mCtlListColName.Text = "";
            this.mCtlListColName.Width = 300;
            // 
            // mCtlListColTel
            // 
            this.mCtlListColTel.Text = "";
            this.mCtlListColTel.Width = 102;
            // 
            // mCtlListColPortRS1
            // 
            this.mCtlListColPortRS1.Text = "";
            this.mCtlListColPortRS1.Width = 170;
            // 
            // mCtlListColPortRS2
            // 
            this.mCtlListColPortRS2.Text = "";
            this.mCtlListColPortRS2.Width = 170;
            // 
            // mCtlMenuModem
            // 
            this.mCtlMenuModem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mCtlMenuModem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCtlMiModemClone,
            this.mCtlMiModemCreate,
            this.mCtlAutoModemCreate,
            this.mCtlModemPoolCreate,
            this.mCtlMiModemDelete,
            this.mCtlMiModemProperties,
            this.mCtlMiModemResetStatus,
            this.toolStripMenuItem1,
            this.mCtlMiModemSaveToFile});
            this.mCtlMenuModem.Name = "mCtlMenuModem";
            this.mCtlMenuModem.Size = new System.Drawing.Size(250, 202);
            this.mCtlMenuModem.Opening += new System.ComponentModel.CancelEventHandler(this.mCtlMenuModem_Opening);
            // 
            // mCtlMiModemClone
            // 
            this.mCtlMiModemClone.Name = "mCtlMiModemClone";
            this.mCtlMiModemClone.Size = new System.Drawing.Size(249, 24);
            this.mCtlMiModemClone.Text = "Клонировать...";
            this.mCtlMiModemClone.Click += new System.EventHandler(this.mCtlModemMenuItem_Click);
            // 
            // mCtlMiModemCreate
            // 
            this.mCtlMiModemCreate.Name = "mCtlMiModemCreate";
            this.mCtlMiModemCreate.ShowShortcutKeys = false;
            this.mCtlMiModemCreate.Size = new System.Drawing.Size(249, 24);
            this.mCtlMiModemCreate.Text = "Создать...";
            this.mCtlMiModemCreate.Click += new System.EventHandler(this.mCtlModemMenuItem_Click);
            // 
            // mCtlAutoModemCreate
            // 
            this.mCtlAutoModemCreate.Name = "mCtlAutoModemCreate";
            this.mCtlAutoModemCreate.Size = new System.Drawing.Size(249, 24);
            this.mCtlAutoModemCreate.Text = "Создать модем M-серии";
            this.mCtlAutoModemCreate.Click += new System.EventHandler(this.mCtlModemMenuItem_Click);
            // 
            // mCtlModemPoolCreate
            // 
            this.mCtlModemPoolCreate.Name = "mCtlModemPoolCreate";
            this.mCtlModemPoolCreate.Size = new System.Drawing.Size(249, 24);
            this.mCtlModemPoolCreate.Text = "Создать множество...";
            this.mCtlModemPoolCreate.Click += new System.EventHandler(this.mCtlModemMenuItem_Click);
            // 
            // mCtlMiModemDelete
            // 
            this.mCtlMiModemDelete.Name = "mCtlMiModemDelete";
            this.mCtlMiModemDelete.Size = new System.Drawing.Size(249, 24);
            this.mCtlMiModemDelete.Text = "Удалить";
            this.mCtlMiModemDelete.Click += new System.EventHandler(this.mCtlModemMenuItem_Click);
            // 
            // mCtlMiModemProperties
            // 
            this.mCtlMiModemProperties.Name = "mCtlMiModemProperties";
            this.mCtlMiModemProperties.Size = new System.Drawing.Size(249, 24);
            this.mCtlMiModemProperties.Text = "Свойства...";
            this.mCtlMiModemProperties.Click += new System.EventHandler(this.mCtlModemMenuItem_Click);
            // 
            // mCtlMiModemResetStatus
            // 
            this.mCtlMiModemResetStatus.Name = "mCtlMiModemResetStatus";
            this.mCtlMiModemResetStatus.Size = new System.Drawing.Size(249, 24);
            this.mCtlMiModemResetStatus.Text = "Сбросить";
            this.mCtlMiModemResetStatus.Click += new System.EventHandler(this.mCtlModemMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(246, 6);
            // 
            // mCtlMiModemSaveToFile
            // 
            this.mCtlMiModemSaveToFile.Name = "mCtlMiModemSaveToFile";
            this.mCtlMiModemSaveToFile.Size = new System.Drawing.Size(249, 24);
            this.mCtlMiModemSaveToFile.Text = "Экспорт IMEI в файл";
            this.mCtlMiModemSaveToFile.Click += new System.EventHandler(this.mCtlMiModemSaveToFile_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tableLayoutPanel1.ColumnCount = 11;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle2SIM2, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle2SIM1, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle2RS2, 9, 3);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle2ModemID, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle2RS1, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle2ModemName, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitleTimeConnectStatus, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.mCtlDay4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.mCtlDay3, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.mCtlDay2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.mCtlDay1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mCtlModemConnectStatusFilterControl, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle1RS, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitle1Modem, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mCtlModemNameFilter, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.mCtlModemIdFilter, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.mCtlModemDiagnosticControl, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mCtlTitleCountConnection, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1220, 111);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // mCtlTitle2SIM2
            // 
            this.mCtlTitle2SIM2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle2SIM2.FlatAppearance.BorderSize = 0;
            this.mCtlTitle2SIM2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitle2SIM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle2SIM2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlTitle2SIM2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mCtlTitle2SIM2.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitle2SIM2.ImageList = this.imageList1;
            this.mCtlTitle2SIM2.Location = new System.Drawing.Point(615, 81);
            this.mCtlTitle2SIM2.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle2SIM2.Name = "mCtlTitle2SIM2";
            this.mCtlTitle2SIM2.Size = new System.Drawing.Size(140, 30);
            this.mCtlTitle2SIM2.TabIndex = 33;
            this.mCtlTitle2SIM2.Text = "SIM2";
            this.mCtlTitle2SIM2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitle2SIM2.UseMnemonic = false;
            this.mCtlTitle2SIM2.UseVisualStyleBackColor = true;
            this.mCtlTitle2SIM2.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ArrowDnGreen.png");
            this.imageList1.Images.SetKeyName(1, "ArrowUpGreen.png");
            this.imageList1.Images.SetKeyName(2, "ArrowDnGrey.png");
            // 
            // mCtlTitle2SIM1
            // 
            this.mCtlTitle2SIM1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle2SIM1.FlatAppearance.BorderSize = 0;
            this.mCtlTitle2SIM1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitle2SIM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle2SIM1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlTitle2SIM1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mCtlTitle2SIM1.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitle2SIM1.ImageList = this.imageList1;
            this.mCtlTitle2SIM1.Location = new System.Drawing.Point(615, 54);
            this.mCtlTitle2SIM1.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle2SIM1.Name = "mCtlTitle2SIM1";
            this.mCtlTitle2SIM1.Size = new System.Drawing.Size(140, 27);
            this.mCtlTitle2SIM1.TabIndex = 32;
            this.mCtlTitle2SIM1.Text = "SIM1";
            this.mCtlTitle2SIM1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitle2SIM1.UseMnemonic = false;
            this.mCtlTitle2SIM1.UseVisualStyleBackColor = true;
            this.mCtlTitle2SIM1.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // mCtlTitle2RS2
            // 
            this.mCtlTitle2RS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle2RS2.FlatAppearance.BorderSize = 0;
            this.mCtlTitle2RS2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitle2RS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle2RS2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlTitle2RS2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mCtlTitle2RS2.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitle2RS2.ImageList = this.imageList1;
            this.mCtlTitle2RS2.Location = new System.Drawing.Point(975, 81);
            this.mCtlTitle2RS2.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle2RS2.Name = "mCtlTitle2RS2";
            this.mCtlTitle2RS2.Size = new System.Drawing.Size(220, 30);
            this.mCtlTitle2RS2.TabIndex = 30;
            this.mCtlTitle2RS2.Text = "RS2";
            this.mCtlTitle2RS2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitle2RS2.UseMnemonic = false;
            this.mCtlTitle2RS2.UseVisualStyleBackColor = true;
            this.mCtlTitle2RS2.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // mCtlTitle2ModemID
            // 
            this.mCtlTitle2ModemID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle2ModemID.FlatAppearance.BorderSize = 0;
            this.mCtlTitle2ModemID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitle2ModemID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle2ModemID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlTitle2ModemID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitle2ModemID.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitle2ModemID.ImageList = this.imageList1;
            this.mCtlTitle2ModemID.Location = new System.Drawing.Point(255, 81);
            this.mCtlTitle2ModemID.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle2ModemID.Name = "mCtlTitle2ModemID";
            this.mCtlTitle2ModemID.Size = new System.Drawing.Size(180, 30);
            this.mCtlTitle2ModemID.TabIndex = 29;
            this.mCtlTitle2ModemID.Text = "ID Модема";
            this.mCtlTitle2ModemID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitle2ModemID.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitle2ModemID.UseMnemonic = false;
            this.mCtlTitle2ModemID.UseVisualStyleBackColor = true;
            this.mCtlTitle2ModemID.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // mCtlTitle2RS1
            // 
            this.mCtlTitle2RS1.CausesValidation = false;
            this.mCtlTitle2RS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle2RS1.FlatAppearance.BorderSize = 0;
            this.mCtlTitle2RS1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitle2RS1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle2RS1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlTitle2RS1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mCtlTitle2RS1.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitle2RS1.ImageList = this.imageList1;
            this.mCtlTitle2RS1.Location = new System.Drawing.Point(755, 81);
            this.mCtlTitle2RS1.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle2RS1.Name = "mCtlTitle2RS1";
            this.mCtlTitle2RS1.Size = new System.Drawing.Size(220, 30);
            this.mCtlTitle2RS1.TabIndex = 27;
            this.mCtlTitle2RS1.Text = "RS1";
            this.mCtlTitle2RS1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitle2RS1.UseMnemonic = false;
            this.mCtlTitle2RS1.UseVisualStyleBackColor = true;
            this.mCtlTitle2RS1.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // mCtlTitle2ModemName
            // 
            this.mCtlTitle2ModemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle2ModemName.FlatAppearance.BorderSize = 0;
            this.mCtlTitle2ModemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitle2ModemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle2ModemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(164)))), ((int)(((byte)(74)))));
            this.mCtlTitle2ModemName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitle2ModemName.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitle2ModemName.ImageList = this.imageList1;
            this.mCtlTitle2ModemName.Location = new System.Drawing.Point(255, 54);
            this.mCtlTitle2ModemName.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle2ModemName.Name = "mCtlTitle2ModemName";
            this.mCtlTitle2ModemName.Size = new System.Drawing.Size(180, 27);
            this.mCtlTitle2ModemName.TabIndex = 26;
            this.mCtlTitle2ModemName.Text = "Имя Модема";
            this.mCtlTitle2ModemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitle2ModemName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitle2ModemName.UseMnemonic = false;
            this.mCtlTitle2ModemName.UseVisualStyleBackColor = true;
            this.mCtlTitle2ModemName.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // mCtlTitleTimeConnectStatus
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.mCtlTitleTimeConnectStatus, 5);
            this.mCtlTitleTimeConnectStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitleTimeConnectStatus.FlatAppearance.BorderSize = 0;
            this.mCtlTitleTimeConnectStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitleTimeConnectStatus.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.mCtlTitleTimeConnectStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitleTimeConnectStatus.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitleTimeConnectStatus.ImageList = this.imageList1;
            this.mCtlTitleTimeConnectStatus.Location = new System.Drawing.Point(0, 81);
            this.mCtlTitleTimeConnectStatus.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitleTimeConnectStatus.Name = "mCtlTitleTimeConnectStatus";
            this.mCtlTitleTimeConnectStatus.Size = new System.Drawing.Size(255, 30);
            this.mCtlTitleTimeConnectStatus.TabIndex = 21;
            this.mCtlTitleTimeConnectStatus.Text = "Время без связи";
            this.mCtlTitleTimeConnectStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitleTimeConnectStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitleTimeConnectStatus.UseMnemonic = false;
            this.mCtlTitleTimeConnectStatus.UseVisualStyleBackColor = true;
            this.mCtlTitleTimeConnectStatus.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // mCtlDay4
            // 
            this.mCtlDay4.AutoSize = true;
            this.mCtlDay4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlDay4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.mCtlDay4.Location = new System.Drawing.Point(207, 27);
            this.mCtlDay4.Name = "mCtlDay4";
            this.mCtlDay4.Size = new System.Drawing.Size(45, 27);
            this.mCtlDay4.TabIndex = 11;
            this.mCtlDay4.Text = "label5";
            this.mCtlDay4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDay3
            // 
            this.mCtlDay3.AutoSize = true;
            this.mCtlDay3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlDay3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.mCtlDay3.Location = new System.Drawing.Point(156, 27);
            this.mCtlDay3.Name = "mCtlDay3";
            this.mCtlDay3.Size = new System.Drawing.Size(45, 27);
            this.mCtlDay3.TabIndex = 10;
            this.mCtlDay3.Text = "label4";
            this.mCtlDay3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDay2
            // 
            this.mCtlDay2.AutoSize = true;
            this.mCtlDay2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlDay2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.mCtlDay2.Location = new System.Drawing.Point(105, 27);
            this.mCtlDay2.Name = "mCtlDay2";
            this.mCtlDay2.Size = new System.Drawing.Size(45, 27);
            this.mCtlDay2.TabIndex = 9;
            this.mCtlDay2.Text = "label3";
            this.mCtlDay2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlDay1
            // 
            this.mCtlDay1.AutoSize = true;
            this.mCtlDay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlDay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlDay1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mCtlDay1.Location = new System.Drawing.Point(54, 27);
            this.mCtlDay1.Name = "mCtlDay1";
            this.mCtlDay1.Size = new System.Drawing.Size(45, 27);
            this.mCtlDay1.TabIndex = 8;
            this.mCtlDay1.Text = "label2";
            this.mCtlDay1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlTitle1RS
            // 
            this.mCtlTitle1RS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tableLayoutPanel1.SetColumnSpan(this.mCtlTitle1RS, 3);
            this.mCtlTitle1RS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle1RS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle1RS.Location = new System.Drawing.Point(755, 0);
            this.mCtlTitle1RS.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle1RS.Name = "mCtlTitle1RS";
            this.tableLayoutPanel1.SetRowSpan(this.mCtlTitle1RS, 3);
            this.mCtlTitle1RS.Size = new System.Drawing.Size(465, 81);
            this.mCtlTitle1RS.TabIndex = 0;
            this.mCtlTitle1RS.Text = "Подключение Диспетчерского ПО через TCP порт к RS порту Модема";
            this.mCtlTitle1RS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlTitle1Modem
            // 
            this.mCtlTitle1Modem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tableLayoutPanel1.SetColumnSpan(this.mCtlTitle1Modem, 6);
            this.mCtlTitle1Modem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitle1Modem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTitle1Modem.Location = new System.Drawing.Point(0, 0);
            this.mCtlTitle1Modem.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitle1Modem.Name = "mCtlTitle1Modem";
            this.mCtlTitle1Modem.Size = new System.Drawing.Size(435, 27);
            this.mCtlTitle1Modem.TabIndex = 0;
            this.mCtlTitle1Modem.Text = "Модемы";
            this.mCtlTitle1Modem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCtlModemNameFilter
            // 
            this.mCtlModemNameFilter.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlModemNameFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlModemNameFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlModemNameFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlModemNameFilter.Location = new System.Drawing.Point(435, 54);
            this.mCtlModemNameFilter.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlModemNameFilter.MaxLength = 40;
            this.mCtlModemNameFilter.Name = "mCtlModemNameFilter";
            this.mCtlModemNameFilter.Size = new System.Drawing.Size(180, 26);
            this.mCtlModemNameFilter.TabIndex = 4;
            this.mCtlModemNameFilter.WordWrap = false;
            this.mCtlModemNameFilter.TextChanged += new System.EventHandler(this.mCtlModemNameFilter_TextChanged);
            // 
            // mCtlModemIdFilter
            // 
            this.mCtlModemIdFilter.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlModemIdFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlModemIdFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlModemIdFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlModemIdFilter.Location = new System.Drawing.Point(435, 81);
            this.mCtlModemIdFilter.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlModemIdFilter.MaxLength = 40;
            this.mCtlModemIdFilter.Name = "mCtlModemIdFilter";
            this.mCtlModemIdFilter.Size = new System.Drawing.Size(180, 26);
            this.mCtlModemIdFilter.TabIndex = 5;
            this.mCtlModemIdFilter.WordWrap = false;
            this.mCtlModemIdFilter.TextChanged += new System.EventHandler(this.mCtlModemIdFilter_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(3, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 27);
            this.label1.TabIndex = 7;
            this.label1.Text = "∑";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mCtlTitleCountConnection
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.mCtlTitleCountConnection, 5);
            this.mCtlTitleCountConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTitleCountConnection.FlatAppearance.BorderSize = 0;
            this.mCtlTitleCountConnection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTitleCountConnection.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.mCtlTitleCountConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitleCountConnection.ImageKey = "ArrowDnGrey.png";
            this.mCtlTitleCountConnection.ImageList = this.imageList1;
            this.mCtlTitleCountConnection.Location = new System.Drawing.Point(0, 54);
            this.mCtlTitleCountConnection.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTitleCountConnection.Name = "mCtlTitleCountConnection";
            this.mCtlTitleCountConnection.Size = new System.Drawing.Size(255, 27);
            this.mCtlTitleCountConnection.TabIndex = 20;
            this.mCtlTitleCountConnection.Text = "Число отключений";
            this.mCtlTitleCountConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mCtlTitleCountConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mCtlTitleCountConnection.UseMnemonic = false;
            this.mCtlTitleCountConnection.UseVisualStyleBackColor = true;
            this.mCtlTitleCountConnection.Click += new System.EventHandler(this.Sorted_Click);
            // 
            // mCtlModemConnectStatusFilterControl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.mCtlModemConnectStatusFilterControl, 3);
            this.mCtlModemConnectStatusFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlModemConnectStatusFilterControl.FilterConnectStatusChanged = null;
            this.mCtlModemConnectStatusFilterControl.Location = new System.Drawing.Point(255, 27);
            this.mCtlModemConnectStatusFilterControl.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlModemConnectStatusFilterControl.Name = "mCtlModemConnectStatusFilterControl";
            this.mCtlModemConnectStatusFilterControl.Size = new System.Drawing.Size(500, 27);
            this.mCtlModemConnectStatusFilterControl.TabIndex = 1;
            // 
            // mCtlModemDiagnosticControl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.mCtlModemDiagnosticControl, 2);
            this.mCtlModemDiagnosticControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlModemDiagnosticControl.Location = new System.Drawing.Point(435, 0);
            this.mCtlModemDiagnosticControl.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlModemDiagnosticControl.Name = "mCtlModemDiagnosticControl";
            this.mCtlModemDiagnosticControl.OpenDiagnosticSettings = null;
            this.mCtlModemDiagnosticControl.ReloadData = null;
            this.mCtlModemDiagnosticControl.Size = new System.Drawing.Size(320, 27);
            this.mCtlModemDiagnosticControl.TabIndex = 6;
            // 
            // TabModemList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.mCtlModemList);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TabModemList";
            this.Size = new System.Drawing.Size(1220, 486);
            this.mCtlMenuModem.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds only ModemListViewItem rows; the casts in this class depend on that.
        /// </summary>
        private System.Windows.Forms.ListView mCtlModemList;
        private System.Windows.Forms.ColumnHeader mCtlListColName;
        private System.Windows.Forms.ColumnHeader mCtlListColTel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ColumnHeader mCtlListColPortRS1;
        private System.Windows.Forms.ColumnHeader mCtlListColPortRS2;
        private System.Windows.Forms.Label mCtlTitle1Modem;
        private System.Windows.Forms.Label mCtlTitle1RS;
        private System.Windows.Forms.ContextMenuStrip mCtlMenuModem;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiModemCreate;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiModemDelete;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiModemProperties;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiModemResetStatus;
        private obvilor.Tabs.TabModemListControls.ModemConnectStatusFilterControl mCtlModemConnectStatusFilterControl;
        private System.Windows.Forms.TextBox mCtlModemNameFilter;
        private System.Windows.Forms.TextBox mCtlModemIdFilter;
        private obvilor.Tabs.TabModemListControls.ModemDiagnosticControl mCtlModemDiagnosticControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label mCtlDay4;
        private System.Windows.Forms.Label mCtlDay3;
        private System.Windows.Forms.Label mCtlDay2;
        private System.Windows.Forms.Label mCtlDay1;
        private System.Windows.Forms.ColumnHeader mCtlStatSum;
        private System.Windows.Forms.ColumnHeader mCtlStatDay1;
        private System.Windows.Forms.ColumnHeader mCtlStatDay2;
        private System.Windows.Forms.ColumnHeader mCtlStatDay3;
        private System.Windows.Forms.ColumnHeader mCtlStatDay4;
        private System.Windows.Forms.Button mCtlTitleTimeConnectStatus;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button mCtlTitleCountConnection;
        /// <summary>
        /// PartyLoadConfig sets the ImageList of this button and mCtlTitle2RS1 to null to make them
        /// unsortable.
        /// </summary>
        private System.Windows.Forms.Button mCtlTitle2RS2;
        private System.Windows.Forms.Button mCtlTitle2ModemID;
        private System.Windows.Forms.Button mCtlTitle2RS1;
        private System.Windows.Forms.Button mCtlTitle2ModemName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiModemSaveToFile;
        private System.Windows.Forms.ToolStripMenuItem mCtlMiModemClone;
        private System.Windows.Forms.Button mCtlTitle2SIM2;
        private System.Windows.Forms.Button mCtlTitle2SIM1;
        private System.Windows.Forms.ToolStripMenuItem mCtlModemPoolCreate;
        private System.Windows.Forms.ToolStripMenuItem mCtlAutoModemCreate;
    }
}

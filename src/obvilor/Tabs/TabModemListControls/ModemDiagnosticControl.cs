/*
 * A small diagnostics toolbar: a reload button and a settings button that invoke the ReloadData
 * and OpenDiagnosticSettings callbacks. The settings button shows the connect-status check
 * timeout, and a label shows a time span as days, hours, minutes and seconds.
 */
using System;
using System.Windows.Forms;

namespace obvilor.Tabs.TabModemListControls
{
    public partial class ModemDiagnosticControl : UserControl
    {
        public Action ReloadData { get; set; }

        public void RiseReloadData()
        {
            Action evt = ReloadData;
            if (evt != null)
            {
                evt();
            }
        }

        public Action OpenDiagnosticSettings { get; set; }

        public void RiseOpenDiagnosticSettings()
        {
            Action evt = OpenDiagnosticSettings;
            if (evt != null)
            {
                evt();
            }
        }

        public ModemDiagnosticControl()
        {
            InitializeComponent();
        }

        public void LoadConfig(int checkConnectStatusTimeout)
        {
            // At least four digits: 10 shows as 0010c, and 12345 shows as 12345c.
            BtnSettings.Text = string.Format("{0:0000}c", checkConnectStatusTimeout);
        }

        public void UpdateTimeDiagnostic(TimeSpan ts)
        {
            // Each part is padded to two digits, so 1 day 2 h 3 min 4 s shows as 01д02ч03м04c; 100
            // days or more widens the day part to three digits.
            LblTimeDiagnostic.Text = string.Format("{0:00}д{1:00}ч{2:00}м{3:00}c", ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
        }

        private void BtnReload_Click(object sender, EventArgs e)
        {
            RiseReloadData();
        }

        private void BtnSettings_Click(object sender, EventArgs e)
        {
            RiseOpenDiagnosticSettings();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace obvilor.Tabs.TabServiceSettingsControls
{
    /// <summary>
    /// Column of basic settings of one service: service ID, Internet provider (IP or DNS name),
    /// reserve provider, own port per modem, port and no-data timeout. The rows line up with the
    /// row captions of TabServiceSettings.
    /// </summary>
    public partial class SoftBasicSettings : UserControl
    {
        /// <summary>
        /// The modem image carries DNS names from this firmware version on (MdmUpdater.BuildBin).
        /// </summary>
        private const byte DnsMinVersion = 73;

        /// <summary>
        /// BuildBin writes each DNS name into 64 bytes, so a name leaves room for the closing zero.
        /// </summary>
        private const int DnsMaxLength = 63;

        private static readonly Regex mDnsName = new Regex(@"^[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?)*$");

        private readonly int mPortPanelTop;
        private bool mLoading = false;
        private bool mNoDataTOLocked = false;

        /// <summary>
        /// Raised when the user toggles the own-port-per-modem box.
        /// </summary>
        public Action<TabServiceSettings.IsolatedPortParam> IsolatedPortChanged { get; set; }

        public SoftBasicSettings()
        {
            InitializeComponent();
            mPortPanelTop = mCtlPortPanel.Top;
        }

        /// <summary>
        /// Fills the rows from the service. The DNS choice is offered only for firmware (ss) from
        /// version 73. Logger setups (IsLogger) hide the rows above the port, and the port and
        /// timeout rows move up to the top, as the row captions of the tab do.
        /// </summary>
        public void LoadConfig(byte ss, ref JsonCfg.Service svc, List<TabServiceSettings.UnvisibleControls> unvisibleControls, List<TabServiceSettings.DisableControls> disableControls)
        {
            mLoading = true;
            bool dnsOffered = ss >= DnsMinVersion;
            mCtlId.Text = svc.Id;
            mCtlDnsSelected.Visible = mCtlDnsRsvSelected.Visible = dnsOffered;
            mCtlDnsSelected.Checked = dnsOffered && svc.DnsSelected;
            mCtlIp.Text = svc.Ip;
            mCtlDns.Text = svc.Dns;
            mCtlDnsRsvSelected.Checked = dnsOffered && svc.DnsRsvSelected;
            mCtlIpRsv.Text = svc.IpRsv;
            mCtlDnsRsv.Text = svc.DnsRsv;
            mCtlIsolatedPortEn.Checked = svc.IsolatedPortEn;
            // A stored port of 0 is shown as an empty field.
            mCtlPort.Text = svc.Port != 0 ? svc.Port.ToString() : "";
            mCtlNoDataTOEn.Checked = svc.NoDataTOEn;
            // The update service keeps -1 while its timeout is off; that shows as an empty field.
            mCtlNoDataTO.Text = svc.NoDataTO >= 0 ? svc.NoDataTO.ToString() : "";

            mCtlId.Visible = !unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.ServiceId);
            mCtlIpPanel.Visible = !unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.IP);
            mCtlIpRsvPanel.Visible = !unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.IPReserve);
            mCtlIsolatedPortEn.Visible = !unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.IsolatedPortEn);
            mCtlInfo.Visible = !unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.Info);
            mCtlPort.Visible = !unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.Port);
            mCtlPortPanel.Top = unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.IsLogger) ? 0 : mPortPanelTop;

            mCtlId.Enabled = !disableControls.Contains(TabServiceSettings.DisableControls.DsId);
            mCtlIsolatedPortEn.Enabled = !disableControls.Contains(TabServiceSettings.DisableControls.IsolatedPortEn)
                                      && !disableControls.Contains(TabServiceSettings.DisableControls.IsolatedPort);
            mNoDataTOLocked = disableControls.Contains(TabServiceSettings.DisableControls.NoDataTO);
            mCtlNoDataTOEn.Enabled = !mNoDataTOLocked;
            mCtlNoDataTO.Enabled = !mNoDataTOLocked && mCtlNoDataTOEn.Checked;
            mLoading = false;
        }

        /// <summary>
        /// Checks the rows and, only if all are right, writes them into the service; a wrong row is
        /// shown in red and false is returned, leaving the service as it was. The ID must be 16 hex
        /// digits, an address all blank or all filled, a DNS name a host name of up to 63
        /// characters (or empty), the timeout 1-255 when it is on. With need_port_manage (the
        /// update service, whose port the program listens on) the port must be 1-65535; the port of
        /// a data service may be left empty, which keeps the stored one.
        /// </summary>
        public bool ApplyConfig(ref JsonCfg.Service svc, bool need_port_manage)
        {
            string id = mCtlId.Text;
            bool valid = Check(mCtlId, id.Length == 16 && UInt64.TryParse(id, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out _));
            valid &= mCtlDnsSelected.Checked ? Check(mCtlDns, IsDnsName(mCtlDns.Text)) : Check(mCtlIp, IsAddress(mCtlIp));
            valid &= mCtlDnsRsvSelected.Checked ? Check(mCtlDnsRsv, IsDnsName(mCtlDnsRsv.Text)) : Check(mCtlIpRsv, IsAddress(mCtlIpRsv));
            ushort port;
            bool portSet = UInt16.TryParse(mCtlPort.Text, NumberStyles.None, CultureInfo.InvariantCulture, out port) && port != 0;
            valid &= Check(mCtlPort, portSet || (!need_port_manage && mCtlPort.Text.Length == 0));
            byte noDataTO;
            bool noDataTOSet = Byte.TryParse(mCtlNoDataTO.Text, NumberStyles.None, CultureInfo.InvariantCulture, out noDataTO) && noDataTO != 0;
            valid &= Check(mCtlNoDataTO, noDataTOSet || !mCtlNoDataTOEn.Checked);
            if (!valid) return false;

            svc.Id = id;
            svc.DnsSelected = mCtlDnsSelected.Checked;
            svc.Ip = mCtlIp.Text;
            svc.Dns = mCtlDns.Text;
            svc.DnsRsvSelected = mCtlDnsRsvSelected.Checked;
            svc.IpRsv = mCtlIpRsv.Text;
            svc.DnsRsv = mCtlDnsRsv.Text;
            svc.IsolatedPortEn = mCtlIsolatedPortEn.Checked;
            if (portSet) svc.Port = port;
            svc.NoDataTOEn = mCtlNoDataTOEn.Checked;
            if (svc.NoDataTOEn) svc.NoDataTO = noDataTO;
            return true;
        }

        /// <summary>
        /// Sets the own-port-per-modem box; the change is raised again through IsolatedPortChanged.
        /// </summary>
        public void SetIsolatedPort(TabServiceSettings.IsolatedPortParam value)
        {
            mCtlIsolatedPortEn.Checked = value.Checked;
        }

        private static bool Check(Control ctl, bool valid)
        {
            ctl.ForeColor = valid ? SystemColors.WindowText : Color.Red;
            return valid;
        }

        private static bool IsAddress(IPAddressControlLib.IPAddressControl ctl)
        {
            string[] parts = ctl.Text.Split('.');
            return parts.All(p => p.Length == 0) || parts.All(p => p.Length != 0);
        }

        private static bool IsDnsName(string name)
        {
            return name.Length == 0 || (name.Length <= DnsMaxLength && mDnsName.IsMatch(name));
        }

        private void mCtlDnsSelected_CheckedChanged(object sender, EventArgs e)
        {
            mCtlDns.Visible = mCtlDnsSelected.Checked;
            mCtlIp.Visible = !mCtlDnsSelected.Checked;
        }

        private void mCtlDnsRsvSelected_CheckedChanged(object sender, EventArgs e)
        {
            mCtlDnsRsv.Visible = mCtlDnsRsvSelected.Checked;
            mCtlIpRsv.Visible = !mCtlDnsRsvSelected.Checked;
        }

        private void mCtlIsolatedPortEn_CheckedChanged(object sender, EventArgs e)
        {
            if (mLoading) return;
            if (IsolatedPortChanged != null)
            {
                IsolatedPortChanged(new TabServiceSettings.IsolatedPortParam
                {
                    Sender = this,
                    StartPort = mCtlPort.Text,
                    Checked = mCtlIsolatedPortEn.Checked
                });
            }
        }

        private void mCtlNoDataTOEn_CheckedChanged(object sender, EventArgs e)
        {
            mCtlNoDataTO.Enabled = !mNoDataTOLocked && mCtlNoDataTOEn.Checked;
        }
    }
}

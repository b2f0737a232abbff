/*
 * Edits a gateway's serial port name and two phone numbers: LoadConfig fills the controls from a
 * config object, ApplyConfig copies their text back into it, and opening the port list replaces
 * its items with the ports the system reports.
 */
using obvilor.Connector;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace obvilor.Tabs.TabServiceSettingsControls
{
    public partial class GatwaySettings : UserControl
    {
        public GatwaySettings()
        {
            InitializeComponent();
            // Right-aligns both phone boxes with the port list; with the designer sizes the list
            // ends at 73 + 89 = 162, so both boxes start at 162 - 128 = 34.
            mCtlTel.Left = mCtlSerialPort.Right - mCtlTel.Width;
            mCtlTelRsv.Left = mCtlTel.Left;
        }

        public void LoadConfig(ref JsonCfg.Service.Gatway_ config, List<TabServiceSettings.UnvisibleControls> unvisibleControls, List<TabServiceSettings.DisableControls> disableControls)
        {
            if (config.PortName != null)
            {
                // The saved port is added as the only item so it shows before the list is first
                // refreshed; a null name leaves the list empty and its text unchanged.
                mCtlSerialPort.Items.Add(config.PortName);
                mCtlSerialPort.Text = config.PortName;
            }
            mCtlTel.Text = config.Tel ?? "";
            mCtlTelRsv.Text = config.TelRsv ?? "";

            mCtlSerialPort.Visible = !unvisibleControls.Contains(TabServiceSettings.UnvisibleControls.SerialPort);
        }

        private void RefrashUsbList()
        {
            mCtlSerialPort.Items.Clear();
            mCtlSerialPort.Items.AddRange(SerialPort.GetPortNames());
        }


        public void ApplyConfig(ref JsonCfg.Service.Gatway_ config)
        {
            config.PortName = mCtlSerialPort.Text;
            config.Tel = mCtlTel.Text;
            config.TelRsv = mCtlTelRsv.Text;
        }

        private void mCtlSerialPort_DropDown(object sender, EventArgs e)
        {
            RefrashUsbList();
        }
     }
}

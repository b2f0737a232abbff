/*
 * Checks the service-settings tab against a default config held in the shared Model. Each test
 * loads that config into the tab, edits named child controls as a user would, then calls
 * ApplyConfig and reads the outcome back from the config. A refused apply must return false and
 * leave every DataService value unchanged. Protected input handlers are reached through
 * reflection, so typed keys take the controls' own path.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Custome_UC;
using IPAddressControlLib;
using obvilor.Tabs;
using Xunit;

namespace obvilor.Tests
{
    public class ServiceSettingsTests
    {
        static JsonCfg DefaultConfig()
        {
            var config = new JsonCfg();
            config.InitDefault();
            // The tab is handed no config, so the shared Model must carry this one before
            // LoadConfig or ApplyConfig runs.
            Model.Instance.Config = config;
            return config;
        }

        [Fact]
        public void ConnectionTabWritesBackServiceSettingsAndRefusesBadId()
        {
            var config = DefaultConfig();
            using (var tab = new TabServiceSettings())
            {
                tab.LoadConfig();
                var dsb = tab.Controls.Find("mCtlBasicDsb", true)[0];
                Control id = dsb.Controls.Find("mCtlId", true)[0], port = dsb.Controls.Find("mCtlPort", true)[0];
                Assert.Equal("2000200000100011", id.Text);
                id.Text = "20002000001000AB";
                port.Text = "40001";
                Assert.True(tab.ApplyConfig());
                Assert.Equal("20002000001000AB", config.DataService.Id);
                Assert.Equal(40001, config.DataService.Port);

                // This ID is fifteen characters, one short of the sixteen above. The valid port
                // typed with it must not be written either, so apply is all or nothing.
                id.Text = "20002000001000A";
                port.Text = "40002";
                Assert.False(tab.ApplyConfig());
                Assert.Equal("20002000001000AB", config.DataService.Id);
                Assert.Equal(40001, config.DataService.Port);

                // An upside-down range is refused, and a point typed into 15 under a comma culture
                // reads 1.5, inside 0..255.
                var timeout = (NumericTextBox)dsb.Controls.Find("mCtlNoDataTO", true)[0];
                timeout.LowerLimit = 300;
                timeout.UpperLimit = -1;
                timeout.Fractional = true;
                timeout.Text = "15";
                // The caret sits between 1 and 5, so the key lands there.
                timeout.SelectionStart = 1;
                var culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                // OnKeyPress is protected, so it is invoked through reflection. The culture is
                // restored in finally so later tests keep theirs.
                try { typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timeout, new object[] { new KeyPressEventArgs('.') }); }
                finally { Thread.CurrentThread.CurrentCulture = culture; }
                Assert.NotEqual(Color.Red, timeout.ForeColor);
            }
        }

        [Fact]
        public void TypedControlAddressReadsBackAndIsSaved()
        {
            var config = DefaultConfig();
            var form = new Form();
            var tab = new TabServiceSettings();
            form.Controls.Add(tab);
            // The form is shown so the fields get handles and can take focus.
            form.Show();
            tab.LoadConfig();
            var ip = (IPAddressControl)tab.Controls.Find("mCtlDsbUpdateIp", true)[0];
            ip.Text = "";
            ip.Controls[0].Focus();
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in "10.0.7.250")
            {
                // The test relies on focus moving from field to field as digits and dots arrive,
                // so each character goes to whichever field holds focus now.
                Control field = ip.Controls.Cast<Control>().First(f => f.Focused);
                wndProc.Invoke(field, new object[] { Message.Create(field.Handle, 0x0102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero) });
            }

            Assert.Equal("10.0.7.250", ip.Text);
            Assert.Equal("10.0.7.250", ip.IPAddress.ToString());
            // The same address is read three ways: as text, as an IPAddress and as raw bytes.
            Assert.Equal(new byte[] { 10, 0, 7, 250 }, ip.GetAddressBytes());
            Assert.True(tab.ApplyConfig());
            Assert.Equal("10.0.7.250", config.DataService.IpCtl);
            form.Close();
        }
    }
}

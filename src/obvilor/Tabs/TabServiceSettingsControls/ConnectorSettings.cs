/*
 * Edits one socket connection rule. LoadConfig fills the controls from a JsonCfg.ConnectingRule,
 * and ApplyConfig builds a new rule from them. Role, port and connector-type edits raise
 * ConnectiorSettingsChanged with a snapshot taken by the ConnectiorSettings getter. The flag
 * mChangeHandlindDisable blocks handlers from re-entering and stops them running while LoadConfig
 * assigns values. The flag mChangeAssignSilent skips the confirmation prompt during assignments
 * made in code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace obvilor.Tabs.TabServiceSettingsControls {
   public partial class ConnectorSettings : UserControl
   {
      public event EventHandler<Util.ReadOnlyEventArgs<ConnectiorSettings_>> ConnectiorSettingsChanged;
      public event EventHandler<EventArgs> ResetConnectiorPort;

      /// <summary>
      /// Remembered port for each connector type: index 0 is TCP and index 1 is COM. The
      /// type-change handler swaps between the two slots.
      /// </summary>
      private readonly UInt16[] mLastPort = new UInt16[2];
      private bool mChangeHandlindDisable = false;
      private bool mChangeAssignSilent = false;

      public ConnectorSettings()
      {
         InitializeComponent();
         mCtlConrType.Visible = false;
         // Makes the IP box end at the port box's right edge. With the designer layout this is 87
         // + 38 - 20 = 105.
         mCtlSockIp.Width = mCtlBegPort.Right - mCtlSockIp.Left;
         mCtlProtocol.SelectedIndex = 0;
         mLastPort[0] = 27015;
         mLastPort[1] = 1;
      }

      /// <summary>
      /// A callback rule forces the server role with the open rule checked, and locks both
      /// controls. It runs after the guard flags are cleared, so checking the server button here
      /// can raise ConnectiorSettingsChanged.
      /// </summary>
      private void AdjustForCallback(Boolean isCallback)
      {
         mCtlSockRoleClient.Enabled = !isCallback;
         mCtlOpenRuleEn.Enabled = !isCallback;
         if (isCallback)
         {
            mCtlSockRoleServer.Checked = true;
            mCtlOpenRuleEn.Checked = true;
         }
      }

      public void LoadConfig(ref JsonCfg.ConnectingRule config, Boolean isCallback,
                             List<TabServiceSettings.DisableControls> disableControls)
      {
         mChangeAssignSilent = true;
         mChangeHandlindDisable = true;
         // SockRole 0 means client and 1 means server. Any other value clears both buttons.
         mCtlSockRoleClient.Checked = config.SockRole == 0;
         mCtlSockRoleServer.Checked = config.SockRole == 1;
         mCtlSockIp.Text            = config.SockIp;
         mCtlBegPort.Text = config.BegPort.ToString();
         mCtlProtocol.SelectedIndex = config.Protocol;
         mCtlOpenRuleEn.Checked = config.OpenRuleEn;

         // The IP is editable only in the client role.
         mCtlSockIp.Enabled         = mCtlSockRoleClient.Checked;
         mCtlSockRole.Visible = mCtlSockIp.Visible = mCtlOpenRuleEn.Visible = true;
         mChangeHandlindDisable = false;
         mChangeAssignSilent = false;

         mCtlBegPort.Enabled = !disableControls.Contains(TabServiceSettings.DisableControls.BegPort);
         AdjustForCallback(isCallback);
      }

      public void ApplyConfig(ref JsonCfg.ConnectingRule config)
      {
         // Replaces the caller's struct with a new one. Type is always Socket, and a missing protocol
         // selection (-1) casts to 255.
         config = new JsonCfg.ConnectingRule
         {
            Type        = JsonCfg.Connector.Socket,
            SockRole    = (Byte) (mCtlSockRoleServer.Checked ? 1 : 0),
            SockIp      = mCtlSockIp.Text,
            BegPort     = BegPort,
            Protocol    = (Byte)mCtlProtocol.SelectedIndex,
            OpenRuleEn  = mCtlOpenRuleEn.Checked
         };
      }

      public struct ConnectiorSettings_{
         public enum ConnectorType{ Socket,   Serial, None }
         public enum SocketRole   { Client,   Server, None }

         public ConnectorType    connectorType;
         public SocketRole       socketRole;
         public ushort           port;
      }

      private void mCtlConrTypeVal_CheckedChanged(object sender, EventArgs e)
      {
         if (mChangeHandlindDisable) return;
         mChangeHandlindDisable = true;
         try
         {
            // indCurr is 0 for TCP and 1 for COM. If the user cancels, checking the other button
            // restores the previous choice, and the guard blocks that nested event.
            var indCurr = mCtlConrTypeTcp.Checked ? 0 : 1;
            if (!mChangeAssignSilent && (MessageBox.Show("Значения портов для всех модемов будет изменено. Подтвердить?", "", MessageBoxButtons.OKCancel) != DialogResult.OK))
            {
               (indCurr == 0 ? mCtlConrTypeCom : mCtlConrTypeTcp).Checked = true;
            }
            else
            {
               mCtlSockRole.Visible = mCtlSockIp.Visible = mCtlOpenRuleEn.Visible = indCurr == 0;
               // Stores the shown port under the previous type and shows the port saved for the
               // new one. For example, switching to COM with "27015" stores mLastPort[0] = 27015
               // and shows 1. If the text does not parse, the exception is swallowed and no event
               // is raised.
               mLastPort[indCurr ^ 1] = UInt16.Parse(mCtlBegPort.Text);
               mCtlBegPort.Text = mLastPort[indCurr].ToString();

               if (ConnectiorSettingsChanged != null) ConnectiorSettingsChanged(this, new Util.ReadOnlyEventArgs<ConnectiorSettings_>(ConnectiorSettings));
            }
         }
         catch
         {
         }
         mChangeHandlindDisable = false;
      }

      /// <summary>
      /// Only the server button is wired to this handler. Checking the client button unchecks the
      /// server button, so both directions arrive here.
      /// </summary>
      private void mCtlSockRoleVal_CheckedChanged(object sender, EventArgs e)
      {
         if (mChangeHandlindDisable) return;
         mChangeHandlindDisable = true;
         mCtlSockIp.Enabled = mCtlSockRoleClient.Checked;
         if (ConnectiorSettingsChanged != null) ConnectiorSettingsChanged(this, new Util.ReadOnlyEventArgs<ConnectiorSettings_>(ConnectiorSettings));
         mChangeHandlindDisable = false;
      }

      private void mCtlBegPort_TextChanged(object sender, EventArgs e)
      {
         if (mChangeHandlindDisable) return;
         mChangeHandlindDisable = true;
         if (ConnectiorSettingsChanged != null) ConnectiorSettingsChanged(this, new Util.ReadOnlyEventArgs<ConnectiorSettings_>(ConnectiorSettings));
         mChangeHandlindDisable = false;
      }

      public ConnectiorSettings_    ConnectiorSettings{
         get{
            // The role is None when neither button is checked. The port comes from BegPort.
            return new ConnectiorSettings_{
               connectorType  = ConnectiorSettings_.ConnectorType.Socket,
               socketRole     = mCtlSockRoleClient.Checked ? ConnectiorSettings_.SocketRole.Client :
                                (mCtlSockRoleServer.Checked ? ConnectiorSettings_.SocketRole.Server : ConnectiorSettings_.SocketRole.None),
               port           = BegPort,
            };
         }
         // Only the prompt is silenced here, not the handler guard. Role and port changes can
         // therefore still raise ConnectiorSettingsChanged.
         set{
            mChangeAssignSilent        = true;
            mCtlSockRoleClient.Checked = value.socketRole == ConnectiorSettings_.SocketRole.Client;
            mCtlSockRoleServer.Checked = value.socketRole == ConnectiorSettings_.SocketRole.Server;
            BegPort = value.port;
            mChangeAssignSilent        = false;
         }
      }

      public UInt16 BegPort
      {
         // Text that is empty or does not parse yields 0.
         private get { UInt16 _val; if (!UInt16.TryParse(mCtlBegPort.Text, out _val)) _val = 0; return _val; }
         set { mCtlBegPort.Text = value.ToString(); }
      }

      /// <summary>
      /// Sets the raw text without parsing it. The TextChanged handler still runs, so the change
      /// event can fire.
      /// </summary>
      public void SetBegPort(String Value)
      {
         mCtlBegPort.Text = Value;
      }

   }
}

namespace obvilor.Tabs.TabServiceSettingsControls {
   partial class ConnectorSettings
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.mCtlSockRoleClient = new System.Windows.Forms.RadioButton();
         this.mCtlOpenRuleEn = new System.Windows.Forms.CheckBox();
         this.mCtlSockRoleServer = new System.Windows.Forms.RadioButton();
         this.mCtlProtocol = new System.Windows.Forms.ComboBox();
         this.mCtlConrType = new System.Windows.Forms.Panel();
         this.mCtlConrTypeTcp = new System.Windows.Forms.RadioButton();
         this.mCtlConrTypeCom = new System.Windows.Forms.RadioButton();
         this.mCtlSockRole = new System.Windows.Forms.Panel();
         this.mCtlBegPort = new Custome_UC.NumericTextBox();
         this.mCtlSockIp = new IPAddressControlLib.IPAddressControl();
         this.mCtlConrType.SuspendLayout();
         this.mCtlSockRole.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCtlSockRoleClient
         // 
         this.mCtlSockRoleClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.mCtlSockRoleClient.AutoSize = true;
         this.mCtlSockRoleClient.Location = new System.Drawing.Point(70, 1);
         this.mCtlSockRoleClient.Name = "mCtlSockRoleClient";
         this.mCtlSockRoleClient.Size = new System.Drawing.Size(61, 17);
         this.mCtlSockRoleClient.TabIndex = 2;
         this.mCtlSockRoleClient.Text = "Клиент";
         this.mCtlSockRoleClient.UseVisualStyleBackColor = true;
         // 
         // mCtlOpenRuleEn
         // 
         this.mCtlOpenRuleEn.AutoSize = true;
         this.mCtlOpenRuleEn.Checked = true;
         this.mCtlOpenRuleEn.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mCtlOpenRuleEn.Location = new System.Drawing.Point(111, 97);
         this.mCtlOpenRuleEn.Name = "mCtlOpenRuleEn";
         this.mCtlOpenRuleEn.Size = new System.Drawing.Size(15, 14);
         this.mCtlOpenRuleEn.TabIndex = 6;
         this.mCtlOpenRuleEn.UseVisualStyleBackColor = true;
         // 
         // mCtlSockRoleServer
         // 
         this.mCtlSockRoleServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.mCtlSockRoleServer.AutoSize = true;
         this.mCtlSockRoleServer.Checked = true;
         this.mCtlSockRoleServer.Location = new System.Drawing.Point(3, 1);
         this.mCtlSockRoleServer.Name = "mCtlSockRoleServer";
         this.mCtlSockRoleServer.Size = new System.Drawing.Size(62, 17);
         this.mCtlSockRoleServer.TabIndex = 1;
         this.mCtlSockRoleServer.TabStop = true;
         this.mCtlSockRoleServer.Text = "Сервер";
         this.mCtlSockRoleServer.UseVisualStyleBackColor = true;
         this.mCtlSockRoleServer.CheckedChanged += new System.EventHandler(this.mCtlSockRoleVal_CheckedChanged);
         // 
         // mCtlProtocol
         // 
         this.mCtlProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mCtlProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.mCtlProtocol.FormattingEnabled = true;
         this.mCtlProtocol.Items.AddRange(new object[] {
            "Прозрачный"});
         this.mCtlProtocol.Location = new System.Drawing.Point(40, 67);
         this.mCtlProtocol.Name = "mCtlProtocol";
         this.mCtlProtocol.Size = new System.Drawing.Size(87, 21);
         this.mCtlProtocol.TabIndex = 5;
         // 
         // mCtlConrType
         // 
         this.mCtlConrType.Controls.Add(this.mCtlConrTypeTcp);
         this.mCtlConrType.Controls.Add(this.mCtlConrTypeCom);
         this.mCtlConrType.Location = new System.Drawing.Point(0, 121);
         this.mCtlConrType.Name = "mCtlConrType";
         this.mCtlConrType.Size = new System.Drawing.Size(131, 22);
         this.mCtlConrType.TabIndex = 7;
         this.mCtlConrType.Visible = false;
         // 
         // mCtlConrTypeTcp
         // 
         this.mCtlConrTypeTcp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.mCtlConrTypeTcp.AutoSize = true;
         this.mCtlConrTypeTcp.Checked = true;
         this.mCtlConrTypeTcp.Location = new System.Drawing.Point(2, 0);
         this.mCtlConrTypeTcp.Name = "mCtlConrTypeTcp";
         this.mCtlConrTypeTcp.Size = new System.Drawing.Size(46, 17);
         this.mCtlConrTypeTcp.TabIndex = 0;
         this.mCtlConrTypeTcp.TabStop = true;
         this.mCtlConrTypeTcp.Text = "TCP";
         this.mCtlConrTypeTcp.UseVisualStyleBackColor = true;
         this.mCtlConrTypeTcp.CheckedChanged += new System.EventHandler(this.mCtlConrTypeVal_CheckedChanged);
         // 
         // mCtlConrTypeCom
         // 
         this.mCtlConrTypeCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.mCtlConrTypeCom.AutoSize = true;
         this.mCtlConrTypeCom.Location = new System.Drawing.Point(70, 0);
         this.mCtlConrTypeCom.Name = "mCtlConrTypeCom";
         this.mCtlConrTypeCom.Size = new System.Drawing.Size(49, 17);
         this.mCtlConrTypeCom.TabIndex = 1;
         this.mCtlConrTypeCom.Text = "COM";
         this.mCtlConrTypeCom.UseVisualStyleBackColor = true;
         this.mCtlConrTypeCom.Visible = false;
         // 
         // mCtlSockRole
         // 
         this.mCtlSockRole.Controls.Add(this.mCtlSockRoleServer);
         this.mCtlSockRole.Controls.Add(this.mCtlSockRoleClient);
         this.mCtlSockRole.Location = new System.Drawing.Point(0, 0);
         this.mCtlSockRole.Name = "mCtlSockRole";
         this.mCtlSockRole.Size = new System.Drawing.Size(132, 20);
         this.mCtlSockRole.TabIndex = 8;
         // 
         // mCtlBegPort
         // 
         this.mCtlBegPort.BackColor = System.Drawing.SystemColors.Control;
         this.mCtlBegPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mCtlBegPort.Format = Custome_UC.NumberFormat.Text;
         this.mCtlBegPort.Fractional = false;
         this.mCtlBegPort.Location = new System.Drawing.Point(87, 48);
         this.mCtlBegPort.LowerLimit = 0D;
         this.mCtlBegPort.MaxLength = 5;
         this.mCtlBegPort.Name = "mCtlBegPort";
         this.mCtlBegPort.Size = new System.Drawing.Size(38, 13);
         this.mCtlBegPort.TabIndex = 4;
         this.mCtlBegPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.mCtlBegPort.UpperLimit = 65535D;
         this.mCtlBegPort.TextChanged += new System.EventHandler(this.mCtlBegPort_TextChanged);
         // 
         // mCtlSockIp
         // 
         this.mCtlSockIp.AllowInternalTab = false;
         this.mCtlSockIp.AutoHeight = true;
         this.mCtlSockIp.BackColor = System.Drawing.SystemColors.Window;
         this.mCtlSockIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mCtlSockIp.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.mCtlSockIp.Enabled = false;
         this.mCtlSockIp.Location = new System.Drawing.Point(20, 23);
         this.mCtlSockIp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
         this.mCtlSockIp.MinimumSize = new System.Drawing.Size(87, 20);
         this.mCtlSockIp.Name = "mCtlSockIp";
         this.mCtlSockIp.ReadOnly = false;
         this.mCtlSockIp.Size = new System.Drawing.Size(111, 20);
         this.mCtlSockIp.TabIndex = 3;
         this.mCtlSockIp.Text = "0.0.0.0";
         // 
         // ConnectorSettings
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mCtlBegPort);
         this.Controls.Add(this.mCtlConrType);
         this.Controls.Add(this.mCtlSockRole);
         this.Controls.Add(this.mCtlSockIp);
         this.Controls.Add(this.mCtlProtocol);
         this.Controls.Add(this.mCtlOpenRuleEn);
         this.Name = "ConnectorSettings";
         this.Size = new System.Drawing.Size(134, 115);
         this.mCtlConrType.ResumeLayout(false);
         this.mCtlConrType.PerformLayout();
         this.mCtlSockRole.ResumeLayout(false);
         this.mCtlSockRole.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.RadioButton mCtlSockRoleClient;
      private System.Windows.Forms.CheckBox mCtlOpenRuleEn;
      private System.Windows.Forms.RadioButton mCtlSockRoleServer;
      private System.Windows.Forms.ComboBox mCtlProtocol;
      private IPAddressControlLib.IPAddressControl mCtlSockIp;
      private System.Windows.Forms.Panel mCtlConrType;
      private System.Windows.Forms.RadioButton mCtlConrTypeCom;
      private System.Windows.Forms.RadioButton mCtlConrTypeTcp;
      private System.Windows.Forms.Panel mCtlSockRole;
      private Custome_UC.NumericTextBox mCtlBegPort;
   }
}

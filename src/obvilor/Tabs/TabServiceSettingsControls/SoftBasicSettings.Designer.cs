namespace obvilor.Tabs.TabServiceSettingsControls
{
    partial class SoftBasicSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlId = new Custome_UC.NumericTextBox();
            this.mCtlIpPanel = new System.Windows.Forms.Panel();
            this.mCtlDnsSelected = new System.Windows.Forms.CheckBox();
            this.mCtlIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlDns = new System.Windows.Forms.TextBox();
            this.mCtlIpRsvPanel = new System.Windows.Forms.Panel();
            this.mCtlDnsRsvSelected = new System.Windows.Forms.CheckBox();
            this.mCtlIpRsv = new IPAddressControlLib.IPAddressControl();
            this.mCtlDnsRsv = new System.Windows.Forms.TextBox();
            this.mCtlIsolatedPortEn = new System.Windows.Forms.CheckBox();
            this.mCtlInfo = new System.Windows.Forms.Label();
            this.mCtlPortPanel = new System.Windows.Forms.Panel();
            this.mCtlPort = new Custome_UC.NumericTextBox();
            this.mCtlNoDataTOEn = new System.Windows.Forms.CheckBox();
            this.mCtlNoDataTO = new Custome_UC.NumericTextBox();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCtlIpPanel.SuspendLayout();
            this.mCtlIpRsvPanel.SuspendLayout();
            this.mCtlPortPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlId
            // 
            this.mCtlId.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlId.Format = Custome_UC.NumberFormat.Hexadecimal;
            this.mCtlId.Fractional = false;
            this.mCtlId.Location = new System.Drawing.Point(3, 4);
            this.mCtlId.MaxLength = 16;
            this.mCtlId.Name = "mCtlId";
            this.mCtlId.Size = new System.Drawing.Size(122, 13);
            this.mCtlId.TabIndex = 0;
            this.mCtlId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlIpPanel
            // 
            this.mCtlIpPanel.Controls.Add(this.mCtlDnsSelected);
            this.mCtlIpPanel.Controls.Add(this.mCtlIp);
            this.mCtlIpPanel.Controls.Add(this.mCtlDns);
            this.mCtlIpPanel.Location = new System.Drawing.Point(0, 18);
            this.mCtlIpPanel.Name = "mCtlIpPanel";
            this.mCtlIpPanel.Size = new System.Drawing.Size(130, 20);
            this.mCtlIpPanel.TabIndex = 1;
            // 
            // mCtlDnsSelected
            // 
            this.mCtlDnsSelected.AutoSize = true;
            this.mCtlDnsSelected.Location = new System.Drawing.Point(1, 3);
            this.mCtlDnsSelected.Name = "mCtlDnsSelected";
            this.mCtlDnsSelected.Size = new System.Drawing.Size(15, 14);
            this.mCtlDnsSelected.TabIndex = 0;
            this.mCtlToolTip.SetToolTip(this.mCtlDnsSelected, "DNS-имя вместо IP-адреса");
            this.mCtlDnsSelected.UseVisualStyleBackColor = true;
            this.mCtlDnsSelected.CheckedChanged += new System.EventHandler(this.mCtlDnsSelected_CheckedChanged);
            // 
            // mCtlIp
            // 
            this.mCtlIp.AllowInternalTab = false;
            this.mCtlIp.AutoHeight = true;
            this.mCtlIp.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlIp.Location = new System.Drawing.Point(17, 0);
            this.mCtlIp.MinimumSize = new System.Drawing.Size(87, 20);
            this.mCtlIp.Name = "mCtlIp";
            this.mCtlIp.ReadOnly = false;
            this.mCtlIp.Size = new System.Drawing.Size(108, 20);
            this.mCtlIp.TabIndex = 1;
            this.mCtlIp.Text = "...";
            // 
            // mCtlDns
            // 
            this.mCtlDns.Location = new System.Drawing.Point(17, 0);
            this.mCtlDns.MaxLength = 63;
            this.mCtlDns.Name = "mCtlDns";
            this.mCtlDns.Size = new System.Drawing.Size(108, 20);
            this.mCtlDns.TabIndex = 2;
            this.mCtlDns.Visible = false;
            // 
            // mCtlIpRsvPanel
            // 
            this.mCtlIpRsvPanel.Controls.Add(this.mCtlDnsRsvSelected);
            this.mCtlIpRsvPanel.Controls.Add(this.mCtlIpRsv);
            this.mCtlIpRsvPanel.Controls.Add(this.mCtlDnsRsv);
            this.mCtlIpRsvPanel.Location = new System.Drawing.Point(0, 42);
            this.mCtlIpRsvPanel.Name = "mCtlIpRsvPanel";
            this.mCtlIpRsvPanel.Size = new System.Drawing.Size(130, 20);
            this.mCtlIpRsvPanel.TabIndex = 2;
            // 
            // mCtlDnsRsvSelected
            // 
            this.mCtlDnsRsvSelected.AutoSize = true;
            this.mCtlDnsRsvSelected.Location = new System.Drawing.Point(1, 3);
            this.mCtlDnsRsvSelected.Name = "mCtlDnsRsvSelected";
            this.mCtlDnsRsvSelected.Size = new System.Drawing.Size(15, 14);
            this.mCtlDnsRsvSelected.TabIndex = 0;
            this.mCtlToolTip.SetToolTip(this.mCtlDnsRsvSelected, "DNS-имя вместо IP-адреса");
            this.mCtlDnsRsvSelected.UseVisualStyleBackColor = true;
            this.mCtlDnsRsvSelected.CheckedChanged += new System.EventHandler(this.mCtlDnsRsvSelected_CheckedChanged);
            // 
            // mCtlIpRsv
            // 
            this.mCtlIpRsv.AllowInternalTab = false;
            this.mCtlIpRsv.AutoHeight = true;
            this.mCtlIpRsv.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlIpRsv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlIpRsv.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlIpRsv.Location = new System.Drawing.Point(17, 0);
            this.mCtlIpRsv.MinimumSize = new System.Drawing.Size(87, 20);
            this.mCtlIpRsv.Name = "mCtlIpRsv";
            this.mCtlIpRsv.ReadOnly = false;
            this.mCtlIpRsv.Size = new System.Drawing.Size(108, 20);
            this.mCtlIpRsv.TabIndex = 1;
            this.mCtlIpRsv.Text = "0.0.0.0";
            // 
            // mCtlDnsRsv
            // 
            this.mCtlDnsRsv.Location = new System.Drawing.Point(17, 0);
            this.mCtlDnsRsv.MaxLength = 63;
            this.mCtlDnsRsv.Name = "mCtlDnsRsv";
            this.mCtlDnsRsv.Size = new System.Drawing.Size(108, 20);
            this.mCtlDnsRsv.TabIndex = 2;
            this.mCtlDnsRsv.Visible = false;
            // 
            // mCtlIsolatedPortEn
            // 
            this.mCtlIsolatedPortEn.AutoSize = true;
            this.mCtlIsolatedPortEn.Location = new System.Drawing.Point(110, 78);
            this.mCtlIsolatedPortEn.Name = "mCtlIsolatedPortEn";
            this.mCtlIsolatedPortEn.Size = new System.Drawing.Size(15, 14);
            this.mCtlIsolatedPortEn.TabIndex = 3;
            this.mCtlIsolatedPortEn.UseVisualStyleBackColor = true;
            this.mCtlIsolatedPortEn.CheckedChanged += new System.EventHandler(this.mCtlIsolatedPortEn_CheckedChanged);
            // 
            // mCtlInfo
            // 
            this.mCtlInfo.Location = new System.Drawing.Point(0, 69);
            this.mCtlInfo.Name = "mCtlInfo";
            this.mCtlInfo.Size = new System.Drawing.Size(125, 31);
            this.mCtlInfo.TabIndex = 5;
            this.mCtlInfo.Text = "Общий порт для всех Модемов";
            this.mCtlInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCtlPortPanel
            // 
            this.mCtlPortPanel.Controls.Add(this.mCtlPort);
            this.mCtlPortPanel.Controls.Add(this.mCtlNoDataTOEn);
            this.mCtlPortPanel.Controls.Add(this.mCtlNoDataTO);
            this.mCtlPortPanel.Location = new System.Drawing.Point(0, 100);
            this.mCtlPortPanel.Name = "mCtlPortPanel";
            this.mCtlPortPanel.Size = new System.Drawing.Size(130, 60);
            this.mCtlPortPanel.TabIndex = 4;
            // 
            // mCtlPort
            // 
            this.mCtlPort.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlPort.Format = Custome_UC.NumberFormat.Decimal;
            this.mCtlPort.Fractional = false;
            this.mCtlPort.Location = new System.Drawing.Point(87, 9);
            this.mCtlPort.LowerLimit = 0D;
            this.mCtlPort.MaxLength = 5;
            this.mCtlPort.Name = "mCtlPort";
            this.mCtlPort.Size = new System.Drawing.Size(38, 13);
            this.mCtlPort.TabIndex = 0;
            this.mCtlPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlPort.UpperLimit = 65535D;
            // 
            // mCtlNoDataTOEn
            // 
            this.mCtlNoDataTOEn.AutoSize = true;
            this.mCtlNoDataTOEn.Location = new System.Drawing.Point(68, 40);
            this.mCtlNoDataTOEn.Name = "mCtlNoDataTOEn";
            this.mCtlNoDataTOEn.Size = new System.Drawing.Size(15, 14);
            this.mCtlNoDataTOEn.TabIndex = 1;
            this.mCtlNoDataTOEn.UseVisualStyleBackColor = true;
            this.mCtlNoDataTOEn.CheckedChanged += new System.EventHandler(this.mCtlNoDataTOEn_CheckedChanged);
            // 
            // mCtlNoDataTO
            // 
            this.mCtlNoDataTO.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlNoDataTO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mCtlNoDataTO.Format = Custome_UC.NumberFormat.Decimal;
            this.mCtlNoDataTO.Fractional = false;
            this.mCtlNoDataTO.Location = new System.Drawing.Point(87, 41);
            this.mCtlNoDataTO.LowerLimit = 0D;
            this.mCtlNoDataTO.MaxLength = 3;
            this.mCtlNoDataTO.Name = "mCtlNoDataTO";
            this.mCtlNoDataTO.Size = new System.Drawing.Size(38, 13);
            this.mCtlNoDataTO.TabIndex = 2;
            this.mCtlNoDataTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlNoDataTO.UpperLimit = 255D;
            // 
            // SoftBasicSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlId);
            this.Controls.Add(this.mCtlIpPanel);
            this.Controls.Add(this.mCtlIpRsvPanel);
            this.Controls.Add(this.mCtlIsolatedPortEn);
            this.Controls.Add(this.mCtlInfo);
            this.Controls.Add(this.mCtlPortPanel);
            this.Name = "SoftBasicSettings";
            this.Size = new System.Drawing.Size(130, 160);
            this.mCtlIpPanel.ResumeLayout(false);
            this.mCtlIpPanel.PerformLayout();
            this.mCtlIpRsvPanel.ResumeLayout(false);
            this.mCtlIpRsvPanel.PerformLayout();
            this.mCtlPortPanel.ResumeLayout(false);
            this.mCtlPortPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Custome_UC.NumericTextBox mCtlId;
        private System.Windows.Forms.Panel mCtlIpPanel;
        private System.Windows.Forms.CheckBox mCtlDnsSelected;
        private IPAddressControlLib.IPAddressControl mCtlIp;
        private System.Windows.Forms.TextBox mCtlDns;
        private System.Windows.Forms.Panel mCtlIpRsvPanel;
        private System.Windows.Forms.CheckBox mCtlDnsRsvSelected;
        private IPAddressControlLib.IPAddressControl mCtlIpRsv;
        private System.Windows.Forms.TextBox mCtlDnsRsv;
        private System.Windows.Forms.CheckBox mCtlIsolatedPortEn;
        private System.Windows.Forms.Label mCtlInfo;
        private System.Windows.Forms.Panel mCtlPortPanel;
        private Custome_UC.NumericTextBox mCtlPort;
        private System.Windows.Forms.CheckBox mCtlNoDataTOEn;
        private Custome_UC.NumericTextBox mCtlNoDataTO;
        private System.Windows.Forms.ToolTip mCtlToolTip;
    }
}

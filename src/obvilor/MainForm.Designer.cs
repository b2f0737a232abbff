namespace obvilor
{
    partial class MainForm
    {
        private System.Windows.Forms.TabControl mCtlPages;
        private System.Windows.Forms.TabPage m_ctlTabComnSystem;
        private System.Windows.Forms.TabPage m_ctlTabServices;
        private System.Windows.Forms.TabPage m_ctlTabConformity;
        private obvilor.Tabs.TabModemList mCtlTabModemList;
        private obvilor.Tabs.TabComnSystem mCtlTabSystemSettings;
        private obvilor.Tabs.TabServiceSettings mCtlTabServicesSettings;
        private System.Windows.Forms.TabPage m_ctlTabUsbDiagPage;
        private obvilor.Tabs.TabUsbDiag mCtlTabUsbDiag;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mCtlPages = new System.Windows.Forms.TabControl();
            this.m_ctlTabComnSystem = new System.Windows.Forms.TabPage();
            this.mCtlTabSystemSettings = new obvilor.Tabs.TabComnSystem();
            this.m_ctlTabServices = new System.Windows.Forms.TabPage();
            this.mCtlTabServicesSettings = new obvilor.Tabs.TabServiceSettings();
            this.m_ctlTabConformity = new System.Windows.Forms.TabPage();
            this.mCtlTabModemList = new obvilor.Tabs.TabModemList();
            this.m_ctlTabUsbDiagPage = new System.Windows.Forms.TabPage();
            this.mCtlTabUsbDiag = new obvilor.Tabs.TabUsbDiag();
            this.mCtlPages.SuspendLayout();
            this.m_ctlTabComnSystem.SuspendLayout();
            this.m_ctlTabServices.SuspendLayout();
            this.m_ctlTabConformity.SuspendLayout();
            this.m_ctlTabUsbDiagPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlPages
            // 
            this.mCtlPages.Controls.Add(this.m_ctlTabComnSystem);
            this.mCtlPages.Controls.Add(this.m_ctlTabServices);
            this.mCtlPages.Controls.Add(this.m_ctlTabConformity);
            this.mCtlPages.Controls.Add(this.m_ctlTabUsbDiagPage);
            this.mCtlPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlPages.Location = new System.Drawing.Point(0, 0);
            this.mCtlPages.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlPages.Name = "mCtlPages";
            this.mCtlPages.SelectedIndex = 0;
            this.mCtlPages.Size = new System.Drawing.Size(1227, 805);
            this.mCtlPages.TabIndex = 0;
            this.mCtlPages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.mCtlPages_Selecting);
            // 
            // m_ctlTabComnSystem
            // 
            this.m_ctlTabComnSystem.Controls.Add(this.mCtlTabSystemSettings);
            this.m_ctlTabComnSystem.Location = new System.Drawing.Point(4, 25);
            this.m_ctlTabComnSystem.Margin = new System.Windows.Forms.Padding(4);
            this.m_ctlTabComnSystem.Name = "m_ctlTabComnSystem";
            this.m_ctlTabComnSystem.Padding = new System.Windows.Forms.Padding(4);
            this.m_ctlTabComnSystem.Size = new System.Drawing.Size(1219, 776);
            this.m_ctlTabComnSystem.TabIndex = 0;
            this.m_ctlTabComnSystem.Text = "Настройки Канала Связи";
            this.m_ctlTabComnSystem.UseVisualStyleBackColor = true;
            // 
            // mCtlTabSystemSettings
            // 
            this.mCtlTabSystemSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.mCtlTabSystemSettings.DsTypeOrSystemTypeChanged = null;
            this.mCtlTabSystemSettings.FwSSChanged = null;
            this.mCtlTabSystemSettings.Location = new System.Drawing.Point(4, 4);
            this.mCtlTabSystemSettings.Margin = new System.Windows.Forms.Padding(5);
            this.mCtlTabSystemSettings.Name = "mCtlTabSystemSettings";
            this.mCtlTabSystemSettings.Size = new System.Drawing.Size(760, 768);
            this.mCtlTabSystemSettings.TabIndex = 0;
            // 
            // m_ctlTabServices
            // 
            this.m_ctlTabServices.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineButton;
            this.m_ctlTabServices.Controls.Add(this.mCtlTabServicesSettings);
            this.m_ctlTabServices.Location = new System.Drawing.Point(4, 25);
            this.m_ctlTabServices.Margin = new System.Windows.Forms.Padding(4);
            this.m_ctlTabServices.Name = "m_ctlTabServices";
            this.m_ctlTabServices.Padding = new System.Windows.Forms.Padding(4);
            this.m_ctlTabServices.Size = new System.Drawing.Size(1219, 776);
            this.m_ctlTabServices.TabIndex = 1;
            this.m_ctlTabServices.Text = "Настройки Подключений";
            this.m_ctlTabServices.UseVisualStyleBackColor = true;
            // 
            // mCtlTabServicesSettings
            // 
            this.mCtlTabServicesSettings.DiagConnectStatusChanged = null;
            this.mCtlTabServicesSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.mCtlTabServicesSettings.Location = new System.Drawing.Point(4, 4);
            this.mCtlTabServicesSettings.Margin = new System.Windows.Forms.Padding(5);
            this.mCtlTabServicesSettings.Name = "mCtlTabServicesSettings";
            this.mCtlTabServicesSettings.Size = new System.Drawing.Size(1102, 768);
            this.mCtlTabServicesSettings.TabIndex = 0;
            // 
            // m_ctlTabConformity
            // 
            this.m_ctlTabConformity.Controls.Add(this.mCtlTabModemList);
            this.m_ctlTabConformity.Location = new System.Drawing.Point(4, 25);
            this.m_ctlTabConformity.Margin = new System.Windows.Forms.Padding(4);
            this.m_ctlTabConformity.Name = "m_ctlTabConformity";
            this.m_ctlTabConformity.Size = new System.Drawing.Size(1219, 776);
            this.m_ctlTabConformity.TabIndex = 2;
            this.m_ctlTabConformity.Text = "Таблица Соответствия";
            this.m_ctlTabConformity.UseVisualStyleBackColor = true;
            // 
            // mCtlTabModemList
            // 
            this.mCtlTabModemList.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.mCtlTabModemList.CurrentConnectStatusSession = -1;
            this.mCtlTabModemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTabModemList.FilterConnectStatus = 0;
            this.mCtlTabModemList.LastPrintedConnectStatusSession = -1;
            this.mCtlTabModemList.Location = new System.Drawing.Point(0, 0);
            this.mCtlTabModemList.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTabModemList.Name = "mCtlTabModemList";
            this.mCtlTabModemList.Size = new System.Drawing.Size(1219, 776);
            this.mCtlTabModemList.SvcNumForConnectStatus = 0;
            this.mCtlTabModemList.TabIndex = 0;
            this.mCtlTabModemList.ViewConnectStatus = false;
            // 
            // m_ctlTabUsbDiagPage
            // 
            this.m_ctlTabUsbDiagPage.BackColor = System.Drawing.Color.Transparent;
            this.m_ctlTabUsbDiagPage.Controls.Add(this.mCtlTabUsbDiag);
            this.m_ctlTabUsbDiagPage.Location = new System.Drawing.Point(4, 25);
            this.m_ctlTabUsbDiagPage.Margin = new System.Windows.Forms.Padding(0);
            this.m_ctlTabUsbDiagPage.Name = "m_ctlTabUsbDiagPage";
            this.m_ctlTabUsbDiagPage.Size = new System.Drawing.Size(1219, 776);
            this.m_ctlTabUsbDiagPage.TabIndex = 3;
            this.m_ctlTabUsbDiagPage.Text = "USB диагностика";
            // 
            // mCtlTabUsbDiag
            // 
            this.mCtlTabUsbDiag.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.mCtlTabUsbDiag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCtlTabUsbDiag.Location = new System.Drawing.Point(0, 0);
            this.mCtlTabUsbDiag.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTabUsbDiag.Name = "mCtlTabUsbDiag";
            this.mCtlTabUsbDiag.Size = new System.Drawing.Size(1219, 776);
            this.mCtlTabUsbDiag.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1227, 805);
            this.Controls.Add(this.mCtlPages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1245, 1460);
            this.MinimumSize = new System.Drawing.Size(1245, 486);
            this.Name = "MainForm";
            this.Text = "GSMConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mCtlPages.ResumeLayout(false);
            this.m_ctlTabComnSystem.ResumeLayout(false);
            this.m_ctlTabServices.ResumeLayout(false);
            this.m_ctlTabConformity.ResumeLayout(false);
            this.m_ctlTabUsbDiagPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

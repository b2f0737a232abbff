namespace obvilor
{
    partial class Form_About
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCtlProductName = new System.Windows.Forms.Label();
            this.mCtlActualVersionConfig = new System.Windows.Forms.Label();
            this.mCtlWebSite = new System.Windows.Forms.LinkLabel();
            this.mCtlVersionService = new System.Windows.Forms.Label();
            this.mCtlActualVersionService = new System.Windows.Forms.Label();
            this.mCtlUpdateLink = new System.Windows.Forms.LinkLabel();
            this.mCtlDescriptionVersionLink = new System.Windows.Forms.LinkLabel();
            this.mCtlActualVersionFw = new System.Windows.Forms.Label();
            this.mCtlVersionFw = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mCtlProductName
            // 
            this.mCtlProductName.AutoSize = true;
            this.mCtlProductName.Location = new System.Drawing.Point(8, 7);
            this.mCtlProductName.Name = "mCtlProductName";
            this.mCtlProductName.Size = new System.Drawing.Size(206, 68);
            this.mCtlProductName.TabIndex = 0;
            this.mCtlProductName.Text = "Технологическое ПО \r\nPRIROTEC® LoggerService©\r\nDrareZo®, 2020\r\nВерсия -1";
            // 
            // mCtlActualVersionConfig
            // 
            this.mCtlActualVersionConfig.AutoSize = true;
            this.mCtlActualVersionConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mCtlActualVersionConfig.Location = new System.Drawing.Point(8, 80);
            this.mCtlActualVersionConfig.Name = "mCtlActualVersionConfig";
            this.mCtlActualVersionConfig.Size = new System.Drawing.Size(73, 17);
            this.mCtlActualVersionConfig.TabIndex = 1;
            this.mCtlActualVersionConfig.Text = "Версия -1";
            // 
            // mCtlWebSite
            // 
            this.mCtlWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlWebSite.AutoSize = true;
            this.mCtlWebSite.Location = new System.Drawing.Point(8, 289);
            this.mCtlWebSite.Name = "mCtlWebSite";
            this.mCtlWebSite.Size = new System.Drawing.Size(159, 17);
            this.mCtlWebSite.TabIndex = 2;
            this.mCtlWebSite.TabStop = true;
            this.mCtlWebSite.Text = "http://www.prirotec.ru";
            this.mCtlWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCtlWebSite_LinkClicked);
            // 
            // mCtlVersionService
            // 
            this.mCtlVersionService.AutoSize = true;
            this.mCtlVersionService.Location = new System.Drawing.Point(8, 108);
            this.mCtlVersionService.Name = "mCtlVersionService";
            this.mCtlVersionService.Size = new System.Drawing.Size(139, 34);
            this.mCtlVersionService.TabIndex = 3;
            this.mCtlVersionService.Text = "Служба GSMService\r\nВерсия -1";
            // 
            // mCtlActualVersionService
            // 
            this.mCtlActualVersionService.AutoSize = true;
            this.mCtlActualVersionService.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mCtlActualVersionService.Location = new System.Drawing.Point(8, 146);
            this.mCtlActualVersionService.Name = "mCtlActualVersionService";
            this.mCtlActualVersionService.Size = new System.Drawing.Size(73, 17);
            this.mCtlActualVersionService.TabIndex = 4;
            this.mCtlActualVersionService.Text = "Версия -1";
            // 
            // mCtlUpdateLink
            // 
            this.mCtlUpdateLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlUpdateLink.AutoSize = true;
            this.mCtlUpdateLink.Location = new System.Drawing.Point(8, 267);
            this.mCtlUpdateLink.Name = "mCtlUpdateLink";
            this.mCtlUpdateLink.Size = new System.Drawing.Size(174, 17);
            this.mCtlUpdateLink.TabIndex = 6;
            this.mCtlUpdateLink.TabStop = true;
            this.mCtlUpdateLink.Text = "Запросить новую версию";
            this.mCtlUpdateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCtlUpdateLink_LinkClicked);
            // 
            // mCtlDescriptionVersionLink
            // 
            this.mCtlDescriptionVersionLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlDescriptionVersionLink.AutoSize = true;
            this.mCtlDescriptionVersionLink.Location = new System.Drawing.Point(8, 247);
            this.mCtlDescriptionVersionLink.Name = "mCtlDescriptionVersionLink";
            this.mCtlDescriptionVersionLink.Size = new System.Drawing.Size(149, 17);
            this.mCtlDescriptionVersionLink.TabIndex = 7;
            this.mCtlDescriptionVersionLink.TabStop = true;
            this.mCtlDescriptionVersionLink.Text = "Перечень изменений";
            this.mCtlDescriptionVersionLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCtlDescriptionVersionLink_LinkClicked);
            // 
            // mCtlActualVersionFw
            // 
            this.mCtlActualVersionFw.AutoSize = true;
            this.mCtlActualVersionFw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mCtlActualVersionFw.Location = new System.Drawing.Point(8, 214);
            this.mCtlActualVersionFw.Name = "mCtlActualVersionFw";
            this.mCtlActualVersionFw.Size = new System.Drawing.Size(73, 17);
            this.mCtlActualVersionFw.TabIndex = 9;
            this.mCtlActualVersionFw.Text = "Версия -1";
            // 
            // mCtlVersionFw
            // 
            this.mCtlVersionFw.AutoSize = true;
            this.mCtlVersionFw.Location = new System.Drawing.Point(8, 176);
            this.mCtlVersionFw.Name = "mCtlVersionFw";
            this.mCtlVersionFw.Size = new System.Drawing.Size(75, 34);
            this.mCtlVersionFw.TabIndex = 8;
            this.mCtlVersionFw.Text = "Прошивка\r\nВерсия -1";
            // 
            // Form_About
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(308, 316);
            this.Controls.Add(this.mCtlActualVersionFw);
            this.Controls.Add(this.mCtlVersionFw);
            this.Controls.Add(this.mCtlDescriptionVersionLink);
            this.Controls.Add(this.mCtlUpdateLink);
            this.Controls.Add(this.mCtlActualVersionService);
            this.Controls.Add(this.mCtlVersionService);
            this.Controls.Add(this.mCtlWebSite);
            this.Controls.Add(this.mCtlActualVersionConfig);
            this.Controls.Add(this.mCtlProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_About";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "О программе";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mCtlProductName;
        private System.Windows.Forms.Label mCtlActualVersionConfig;
        private System.Windows.Forms.LinkLabel mCtlWebSite;
        private System.Windows.Forms.Label mCtlVersionService;
        private System.Windows.Forms.Label mCtlActualVersionService;
        private System.Windows.Forms.LinkLabel mCtlUpdateLink;
        private System.Windows.Forms.LinkLabel mCtlDescriptionVersionLink;
        private System.Windows.Forms.Label mCtlActualVersionFw;
        private System.Windows.Forms.Label mCtlVersionFw;
    }
}

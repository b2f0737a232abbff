namespace obvilor
{
    partial class FormUpdateInfo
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
            this.mCtlWebSite = new System.Windows.Forms.LinkLabel();
            this.mCtlUpdateLink = new System.Windows.Forms.LinkLabel();
            this.btnYes = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mCtlUpdateInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mCtlWebSite
            // 
            this.mCtlWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlWebSite.AutoSize = true;
            this.mCtlWebSite.Location = new System.Drawing.Point(172, 265);
            this.mCtlWebSite.Name = "mCtlWebSite";
            this.mCtlWebSite.Size = new System.Drawing.Size(159, 17);
            this.mCtlWebSite.TabIndex = 2;
            this.mCtlWebSite.TabStop = true;
            this.mCtlWebSite.Text = "http://www.prirotec.ru";
            this.mCtlWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCtlWebSite_LinkClicked);
            // 
            // mCtlUpdateLink
            // 
            this.mCtlUpdateLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCtlUpdateLink.AutoSize = true;
            this.mCtlUpdateLink.Location = new System.Drawing.Point(172, 243);
            this.mCtlUpdateLink.Name = "mCtlUpdateLink";
            this.mCtlUpdateLink.Size = new System.Drawing.Size(174, 17);
            this.mCtlUpdateLink.TabIndex = 6;
            this.mCtlUpdateLink.TabStop = true;
            this.mCtlUpdateLink.Text = "Запросить новую версию";
            this.mCtlUpdateLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mCtlUpdateLink_LinkClicked);
            // 
            // btnYes
            // 
            this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYes.Location = new System.Drawing.Point(78, 302);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 30);
            this.btnYes.TabIndex = 7;
            this.btnYes.Text = "Да";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Location = new System.Drawing.Point(346, 302);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 30);
            this.button2.TabIndex = 8;
            this.button2.Text = "Нет";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(182, 309);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "Напомнить позже?";
            // 
            // mCtlUpdateInfo
            // 
            this.mCtlUpdateInfo.Location = new System.Drawing.Point(12, 12);
            this.mCtlUpdateInfo.Multiline = true;
            this.mCtlUpdateInfo.Name = "mCtlUpdateInfo";
            this.mCtlUpdateInfo.ReadOnly = true;
            this.mCtlUpdateInfo.Size = new System.Drawing.Size(478, 228);
            this.mCtlUpdateInfo.TabIndex = 10;
            // 
            // FormUpdateInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(502, 350);
            this.Controls.Add(this.mCtlUpdateInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.mCtlUpdateLink);
            this.Controls.Add(this.mCtlWebSite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdateInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Информация об обновлении";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.LinkLabel mCtlWebSite;
        private System.Windows.Forms.LinkLabel mCtlUpdateLink;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mCtlUpdateInfo;
    }
}

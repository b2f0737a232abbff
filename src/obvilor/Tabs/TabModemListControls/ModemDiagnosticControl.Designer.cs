namespace obvilor.Tabs.TabModemListControls
{
    partial class ModemDiagnosticControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModemDiagnosticControl));
            this.LblTimeDiagnostic = new System.Windows.Forms.Label();
            this.BtnReload = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblTimeDiagnostic
            // 
            this.LblTimeDiagnostic.Location = new System.Drawing.Point(65, 0);
            this.LblTimeDiagnostic.Margin = new System.Windows.Forms.Padding(0);
            this.LblTimeDiagnostic.Name = "LblTimeDiagnostic";
            this.LblTimeDiagnostic.Size = new System.Drawing.Size(115, 20);
            this.LblTimeDiagnostic.TabIndex = 0;
            this.LblTimeDiagnostic.Text = "ДДдЧЧчMMмCCс";
            this.LblTimeDiagnostic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnReload
            // 
            this.BtnReload.ImageKey = "refresh.png";
            this.BtnReload.ImageList = this.imageList1;
            this.BtnReload.Location = new System.Drawing.Point(0, 0);
            this.BtnReload.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReload.Name = "BtnReload";
            this.BtnReload.Size = new System.Drawing.Size(18, 20);
            this.BtnReload.TabIndex = 1;
            this.BtnReload.UseVisualStyleBackColor = true;
            this.BtnReload.Click += new System.EventHandler(this.BtnReload_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "refresh.png");
            // 
            // BtnSettings
            // 
            this.BtnSettings.Location = new System.Drawing.Point(20, 0);
            this.BtnSettings.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSettings.Name = "BtnSettings";
            this.BtnSettings.Size = new System.Drawing.Size(45, 20);
            this.BtnSettings.TabIndex = 3;
            this.BtnSettings.Text = "0010c";
            this.BtnSettings.UseVisualStyleBackColor = true;
            this.BtnSettings.Click += new System.EventHandler(this.BtnSettings_Click);
            // 
            // ModemDiagnosticControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LblTimeDiagnostic);
            this.Controls.Add(this.BtnSettings);
            this.Controls.Add(this.BtnReload);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ModemDiagnosticControl";
            this.Size = new System.Drawing.Size(180, 20);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblTimeDiagnostic;
        private System.Windows.Forms.Button BtnReload;
        private System.Windows.Forms.Button BtnSettings;
        private System.Windows.Forms.ImageList imageList1;
    }
}

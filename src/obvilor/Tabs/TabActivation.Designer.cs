namespace obvilor.Tabs
{
    partial class TabActivation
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
            this.mCtlSetupFunc = new Custome_UC.NumericTextBox();
            this.mCtlSetupFuncLbl = new System.Windows.Forms.Label();
            this.mCtlActivate = new System.Windows.Forms.Button();
            this.mCtlImei = new System.Windows.Forms.Label();
            this.mCtlDevId = new System.Windows.Forms.Label();
            this.mCtlImeiLbl = new System.Windows.Forms.Label();
            this.mCtlDevIdLbl = new System.Windows.Forms.Label();
            this.mCtlIdLbl = new System.Windows.Forms.Label();
            this.mCtlId = new Custome_UC.NumericTextBox();
            this.SuspendLayout();
            // 
            // mCtlSetupFunc
            // 
            this.mCtlSetupFunc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlSetupFunc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlSetupFunc.Enabled = false;
            this.mCtlSetupFunc.Format = Custome_UC.NumberFormat.Decimal;
            this.mCtlSetupFunc.Fractional = false;
            this.mCtlSetupFunc.Location = new System.Drawing.Point(407, 81);
            this.mCtlSetupFunc.LowerLimit = 0D;
            this.mCtlSetupFunc.MaxLength = 3;
            this.mCtlSetupFunc.Name = "mCtlSetupFunc";
            this.mCtlSetupFunc.Size = new System.Drawing.Size(35, 20);
            this.mCtlSetupFunc.TabIndex = 2;
            this.mCtlSetupFunc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mCtlSetupFunc.UpperLimit = 255D;
            // 
            // mCtlSetupFuncLbl
            // 
            this.mCtlSetupFuncLbl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlSetupFuncLbl.AutoSize = true;
            this.mCtlSetupFuncLbl.Location = new System.Drawing.Point(46, 83);
            this.mCtlSetupFuncLbl.Name = "mCtlSetupFuncLbl";
            this.mCtlSetupFuncLbl.Size = new System.Drawing.Size(31, 13);
            this.mCtlSetupFuncLbl.TabIndex = 0;
            this.mCtlSetupFuncLbl.Text = "Func";
            // 
            // mCtlActivate
            // 
            this.mCtlActivate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlActivate.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.mCtlActivate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.mCtlActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlActivate.Location = new System.Drawing.Point(306, 110);
            this.mCtlActivate.Name = "mCtlActivate";
            this.mCtlActivate.Size = new System.Drawing.Size(136, 29);
            this.mCtlActivate.TabIndex = 3;
            this.mCtlActivate.Text = "Активировать";
            this.mCtlActivate.UseVisualStyleBackColor = true;
            this.mCtlActivate.Click += new System.EventHandler(this.mCtlActivate_Click);
            // 
            // mCtlImei
            // 
            this.mCtlImei.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlImei.Location = new System.Drawing.Point(283, 57);
            this.mCtlImei.Name = "mCtlImei";
            this.mCtlImei.Size = new System.Drawing.Size(159, 16);
            this.mCtlImei.TabIndex = 0;
            this.mCtlImei.Text = "?";
            this.mCtlImei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCtlDevId
            // 
            this.mCtlDevId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlDevId.Location = new System.Drawing.Point(286, 32);
            this.mCtlDevId.Name = "mCtlDevId";
            this.mCtlDevId.Size = new System.Drawing.Size(156, 13);
            this.mCtlDevId.TabIndex = 0;
            this.mCtlDevId.Text = "?";
            this.mCtlDevId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCtlImeiLbl
            // 
            this.mCtlImeiLbl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlImeiLbl.AutoSize = true;
            this.mCtlImeiLbl.Location = new System.Drawing.Point(46, 57);
            this.mCtlImeiLbl.Name = "mCtlImeiLbl";
            this.mCtlImeiLbl.Size = new System.Drawing.Size(29, 13);
            this.mCtlImeiLbl.TabIndex = 0;
            this.mCtlImeiLbl.Text = "IMEI";
            // 
            // mCtlDevIdLbl
            // 
            this.mCtlDevIdLbl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlDevIdLbl.AutoSize = true;
            this.mCtlDevIdLbl.Location = new System.Drawing.Point(46, 32);
            this.mCtlDevIdLbl.Name = "mCtlDevIdLbl";
            this.mCtlDevIdLbl.Size = new System.Drawing.Size(55, 13);
            this.mCtlDevIdLbl.TabIndex = 0;
            this.mCtlDevIdLbl.Text = "Device ID";
            // 
            // mCtlIdLbl
            // 
            this.mCtlIdLbl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlIdLbl.AutoSize = true;
            this.mCtlIdLbl.Location = new System.Drawing.Point(46, 6);
            this.mCtlIdLbl.Name = "mCtlIdLbl";
            this.mCtlIdLbl.Size = new System.Drawing.Size(18, 13);
            this.mCtlIdLbl.TabIndex = 0;
            this.mCtlIdLbl.Text = "ID";
            // 
            // mCtlId
            // 
            this.mCtlId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlId.Format = Custome_UC.NumberFormat.Decimal;
            this.mCtlId.Fractional = false;
            this.mCtlId.Location = new System.Drawing.Point(306, 3);
            this.mCtlId.LowerLimit = 0D;
            this.mCtlId.MaxLength = 13;
            this.mCtlId.Name = "mCtlId";
            this.mCtlId.Size = new System.Drawing.Size(136, 20);
            this.mCtlId.TabIndex = 1;
            this.mCtlId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mCtlId.UpperLimit = 9999999999999D;
            // 
            // TabActivation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlSetupFunc);
            this.Controls.Add(this.mCtlSetupFuncLbl);
            this.Controls.Add(this.mCtlActivate);
            this.Controls.Add(this.mCtlImei);
            this.Controls.Add(this.mCtlDevId);
            this.Controls.Add(this.mCtlImeiLbl);
            this.Controls.Add(this.mCtlDevIdLbl);
            this.Controls.Add(this.mCtlIdLbl);
            this.Controls.Add(this.mCtlId);
            this.Name = "TabActivation";
            this.Size = new System.Drawing.Size(509, 339);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Custome_UC.NumericTextBox mCtlSetupFunc;
        private System.Windows.Forms.Label mCtlSetupFuncLbl;
        private System.Windows.Forms.Button mCtlActivate;
        private System.Windows.Forms.Label mCtlImei;
        private System.Windows.Forms.Label mCtlDevId;
        private System.Windows.Forms.Label mCtlImeiLbl;
        private System.Windows.Forms.Label mCtlDevIdLbl;
        private System.Windows.Forms.Label mCtlIdLbl;
        private Custome_UC.NumericTextBox mCtlId;
    }
}

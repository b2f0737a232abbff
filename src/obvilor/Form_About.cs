/*
 * Fills the About window with product, GSMService and modem firmware versions taken from a
 * VersionController and the global model configuration. The full variant also shows available
 * versions and links, then stacks the visible labels and sizes the window through a
 * SetPositionControl method and SetHeight. The short variant hides those extras and uses a fixed
 * height. A final check can hide the firmware rows and sets the height again.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace obvilor
{
    public partial class Form_About : Form
    {
        private string linkUpdate;
        private string linkDescription;

        public Form_About(VersionController versionController)
        {
            InitializeComponent();

            this.mCtlProductName.Text = string.Format("{0}\r\nверсия: {1}", FactoryStylized.getProductName(), versionController.GSMConfigVersion); 
            // A positive SS overwrites GSMFwVersion on the passed controller before that version
            // is displayed.
            if (Model.Instance.Config.SS > 0)
            {
                // явно указана версия из конфига
                versionController.GSMFwVersion = new Version()
                {
                    NumVersion = Model.Instance.Config.SS.ToString()
                };
            }
            // A null version shows the "нет данных" text instead.
            this.mCtlVersionService.Text = string.Format("Служба GSMService\r\nверсия: {0}", versionController.GSMServiceVersion?.ToString() ?? "нет данных");
            mCtlVersionFw.Visible = true;
            this.mCtlVersionFw.Text = string.Format("Прошивка модема\r\nверсия: {0}", versionController.GSMFwVersion?.ToString() ?? "нет данных");

            if (FactoryStylized.isFullAbout())
            {
                this.mCtlWebSite.Text = FactoryStylized.getWWW();
                // Each "available" label is shown only when the matching Actual* version is
                // non-null.
                this.mCtlActualVersionConfig.Visible = versionController.ActualGSMConfigVersion != null;
                if (versionController.ActualGSMConfigVersion != null)
                {
                    this.mCtlActualVersionConfig.Text = string.Format("(доступна {0})", versionController.ActualGSMConfigVersion);
                }
                this.mCtlActualVersionService.Visible = versionController.ActualGSMServiceVersion != null;
                if (versionController.ActualGSMServiceVersion != null)
                {
                    this.mCtlActualVersionService.Text = string.Format("(доступна {0})", versionController.ActualGSMServiceVersion);
                }
                this.mCtlActualVersionFw.Visible = versionController.ActualGSMFwVersion != null;
                if (versionController.ActualGSMFwVersion != null)
                {
                    this.mCtlActualVersionFw.Text = string.Format("(доступна {0})", versionController.ActualGSMFwVersion);
                }
                // linkUpdate and linkDescription are assigned only here. In the short variant
                // their links are hidden.
                linkUpdate = versionController.GetUrlUpdate();
                linkDescription = versionController.UrlDescriptionVersion;
                // The change-list link needs both an available config version and a non-empty URL.
                this.mCtlDescriptionVersionLink.Visible = (versionController.ActualGSMConfigVersion != null) && !string.IsNullOrEmpty(linkDescription);
                // The service rows are shown only for the DeviceServicePrirotec type; any other
                // type hides them and moves the firmware rows up.
                if (Model.Instance.Config.DsType != (byte)JsonCfg._DsType.Promodem)
                {
                    SetPositionControlDsTypeAny();
                }
                else
                {
                    SetPositionControlDsTypePrirotec();
                }

            }
            else
            {
                this.mCtlWebSite.Visible = false;
                this.mCtlActualVersionConfig.Visible = false;
                this.mCtlActualVersionService.Visible = false;
                this.mCtlActualVersionFw.Visible = false;
                this.mCtlUpdateLink.Visible = false;
                this.mCtlDescriptionVersionLink.Visible = false;
                this.Height = 200;
            }

            // This runs after either branch, so 250 replaces both the short variant's 200 and the
            // height SetHeight computed.
            if (Model.Instance.Config.AutoModemAny())
            {
                this.mCtlActualVersionFw.Visible = false;
                this.mCtlVersionFw.Visible = false;
                this.Height = 250;
            }
        
        }

        private void SetPositionControlDsTypePrirotec()
        {
            this.mCtlActualVersionConfig.Top = mCtlProductName.Top + mCtlProductName.Height;
            this.mCtlVersionService.Top = mCtlActualVersionConfig.Top + mCtlActualVersionConfig.Height + 10;
            this.mCtlActualVersionService.Top = mCtlVersionService.Top + mCtlVersionService.Height;
            this.mCtlVersionFw.Top = mCtlActualVersionService.Top + mCtlActualVersionService.Height + 10;
            this.mCtlActualVersionFw.Top = mCtlVersionFw.Top + mCtlVersionFw.Height;
            SetHeight();

        }

        /// <summary>
        /// Same stacking without the service rows. The firmware rows follow the config row, which
        /// puts the firmware "available" row at 136 with designer heights.
        /// </summary>
        private void SetPositionControlDsTypeAny()
        {
            mCtlVersionService.Visible = false;
            mCtlActualVersionService.Visible = false;

            this.mCtlActualVersionConfig.Top = mCtlProductName.Top + mCtlProductName.Height;
            this.mCtlVersionFw.Top = mCtlActualVersionConfig.Top + mCtlActualVersionConfig.Height + 10;
            this.mCtlActualVersionFw.Top = mCtlVersionFw.Top + mCtlVersionFw.Height;
            SetHeight();


        }


        /// <summary>
        /// Leaves room below the last firmware row for the three link rows, which are anchored to
        /// the bottom and move with the window edge. The fixed part adds 123, so a row at 197 gives
        /// 320 and a row at 136 gives 259.
        /// </summary>
        private void SetHeight()
        {
            this.Height = mCtlActualVersionFw.Top + mCtlActualVersionFw.Height + 10 + mCtlDescriptionVersionLink.Height + 5 + mCtlUpdateLink.Height + 5 + mCtlWebSite.Height + 5 + 30;
        }


        private void mCtlWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string linkUrl = FactoryStylized.getWWW();

            if (string.IsNullOrEmpty(linkUrl))
            {
                return;
            }

            this.mCtlWebSite.LinkVisited = true;
            Process.Start(linkUrl);
        }

        private void mCtlUpdateLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.mCtlUpdateLink.LinkVisited = true;
            // Opens the URL the controller returned in the constructor.
            Process.Start(linkUpdate);
        }

        private void mCtlDescriptionVersionLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (string.IsNullOrEmpty(linkDescription))
            {
                return;
            }

            this.mCtlDescriptionVersionLink.LinkVisited = true;
            Process.Start(linkDescription);
        }

   }
}

using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace obvilor
{
    public partial class FormUpdateInfo : Form
    {
        private string linkUpdate;
        public FormUpdateInfo(VersionController versionController, string info)
        {
            // DialogResult is preset to Yes so that closing the form any way other than the "No"
            // button reports Yes; only button2 changes it to No.
            this.DialogResult = DialogResult.Yes;
            this.InitializeComponent();
            mCtlUpdateInfo.Text = info;

            // The site text comes from FactoryStylized at runtime, so the designer URL is only a
            // placeholder shown until this line runs.
            this.mCtlWebSite.Text = FactoryStylized.getWWW();
            linkUpdate = versionController.GetUrlUpdate();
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
            // Unlike the site link, linkUpdate is not checked for an empty value before
            // Process.Start.
            Process.Start(linkUpdate);
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}

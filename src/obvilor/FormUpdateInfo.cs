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
            // DialogResult is preset to Yes for a form shown without ShowDialog; shown modally it
            // is Yes after "Да", No after "Нет" (button2) and Cancel when closed otherwise.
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
            // ShowDialog resets the preset result to None, so "Да" sets Yes itself.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}

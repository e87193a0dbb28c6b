/*
 * A panel of link labels, each with a description beneath it. Each handler hands a path or address
 * to Process.Start, so the shell opens it with the default program. The help file and purchase
 * site come from ConfigurationManager; the other targets are fixed strings or a file in the
 * executable's folder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    public partial class QuickLinksUserControl : UserControl
    {
        #region Constructor
        /// <summary>
        /// This InitializeComponent never creates a container, so components stays null and Dispose
        /// skips it.
        /// </summary>
        public QuickLinksUserControl()
        {
            components = null;
            //Initializing Component
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// A failed launch of the help file is logged; the other link handlers swallow exceptions,
        /// so a failed launch there leaves the user with no feedback.
        /// </summary>
        private void linkLabel_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string sFilePath = ConfigurationManager.HelpFile;
                System.Diagnostics.Process.Start(sFilePath);
            }
            catch (Exception ex)
            {
                TelsaLin.Decryptor.m_objLogFile.Error("Help File Not Open " + ex);
            }
        }
        private void linkLabel_OnlineSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Unlike the other fixed addresses, this one has no scheme.
                string sUrl = "www.vendor.example/live-support/";
                
                System.Diagnostics.Process.Start(sUrl);
            }
            catch (Exception)
            {
            }
        }
        private void linkLabel_KB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                    string sUrl = "http://www.support.vendor.example/";
                    
                System.Diagnostics.Process.Start(sUrl);
            }
            catch (Exception)
            {
            }
        }
        private void linkLabel_ReportIssue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                    string sUrl = "http://www.support.vendor.example/helpdesk/";
                                    
                System.Diagnostics.Process.Start(sUrl);                
            }
            catch (Exception)
            {
            }
        }
        private void linkLabel_Licence_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Application.ExecutablePath is used so that License.txt is looked up beside the
                // running executable, not in the current directory.
                string path=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                System.Diagnostics.Process.Start(path+"\\License.txt");
            }
            catch (Exception)
            {
            }
        }
        private void linkLabel_Buy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The same configured site that the home page's Buy button opens.
                string sUrl = ConfigurationManager.BuyOnlineSite;
                System.Diagnostics.Process.Start(sUrl);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private void label_Licence_Click(object sender, EventArgs e)
        {

        }
    }
}

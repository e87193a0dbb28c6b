using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PrinoVex.Gadgets;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.Common;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor
{
    /// <summary>
    /// The main window: home, connect, export and report screens over one shared SQLServer.
    /// </summary>
    public class FrmMain : Form
    {
        #region VARIABLES_DECLARATION
        public ReportUserControl m_objReport;
        /// <summary>
        /// The folder the scripts are saved in.
        /// </summary>
        public string m_strPrinoVexFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "PrinoVex SQL Decryptor");
        private SQLServer m_objSQLServer;
        private HomeUserControl m_objHome;
        private ConnectUserControl m_objConnect;
        private ExportUserControl m_objExport;
        private Panel panel_Main;
        private Button button_Next;
        private Button button_Export;
        #endregion

        public FrmMain()
        {
            InitializeComponent();
            m_objSQLServer = new SQLServer();
            m_objHome = new HomeUserControl();
            m_objHome.objParentFrmObject = this;
            m_objHome.m_objevntGetStarted += new HomeUserControl.DisplayConnectUserControl(DisplayConnectUserControl);
            m_objHome.DisableBuyButton();
            m_objConnect = new ConnectUserControl(m_objSQLServer);
            m_objExport = new ExportUserControl(m_objSQLServer);
            m_objReport = new ReportUserControl();
            DisplayUserControl(m_objHome);
        }

        #region Private Methods
        private void DisplayUserControl(UserControl p_objUserControl)
        {
            panel_Main.Controls.Clear();
            p_objUserControl.Dock = DockStyle.Fill;
            panel_Main.Controls.Add(p_objUserControl);
            button_Next.Visible = p_objUserControl == m_objConnect;
            button_Export.Visible = p_objUserControl == m_objExport;
        }

        private void DisplayConnectUserControl()
        {
            DisplayUserControl(m_objConnect);
        }

        /// <summary>
        /// Connects to the chosen database and fills the export tree with its encrypted objects.
        /// </summary>
        private void button_Next_Click(object sender, EventArgs e)
        {
            if (!m_objConnect.ValidateInputs())
                return;
            if (m_objConnect.comboBox_ConnectDatabaseName.Text == string.Empty)
            {
                Util.ShowAlert(ConfigurationManager.Title, Messages.DATABASE_NAME_MISSING_ALERT);
                return;
            }
            m_objConnect.InitializeSQLDecryptorVariables();
            Hashtable hashTblSpNames = new Hashtable();
            List<string> lstTriNames = new List<string>(), lstFunNames = new List<string>(), lstViewNames = new List<string>(), lstDBTriNames = new List<string>();
            try
            {
                if (!m_objSQLServer.Connect())
                {
                    Util.ShowAlert(ConfigurationManager.Title, Messages.CONNECTION_FAILED_ALERT);
                    return;
                }
                m_objSQLServer.GetEncryptedProcedures(ref hashTblSpNames);
                m_objSQLServer.GetEncryptedObjects(ref lstTriNames, "TR");
                m_objSQLServer.GetEncryptedObjects(ref lstFunNames, "FN", "IF", "TF");
                m_objSQLServer.GetEncryptedObjects(ref lstViewNames, "V");
                m_objSQLServer.GetEncryptedDatabaseTriggers(ref lstDBTriNames);
            }
            catch (Exception ex)
            {
                Decryptor.m_objLogFile.Error("Cannot list the encrypted objects");
                Decryptor.m_objLogFile.Error(ex.Message);
                Util.ShowAlert(ConfigurationManager.Title, ex.Message);
                return;
            }
            m_objExport.ClearExportTree();
            m_objExport.AddServerNameNd();
            m_objExport.PopulateStoreProcedures(ref hashTblSpNames);
            m_objExport.PopulateTriggers(ref lstTriNames);
            m_objExport.PopulateFunctions(ref lstFunNames);
            m_objExport.PopulateViews(ref lstViewNames);
            m_objExport.PopulateDatabaseTrigger(ref lstDBTriNames);
            m_objExport.InitializeExportControls();
            DisplayUserControl(m_objExport);
        }

        /// <summary>
        /// Exports the checked objects, category by category, then shows the report.
        /// </summary>
        private void button_Export_Click(object sender, EventArgs e)
        {
            if (m_objExport.radioButton_ExportSQLServer.Checked)
            {
                if (!m_objExport.Validate())
                    return;
                m_objExport.InitializeExportToDBVariables();
            }
            else
            {
                m_objSQLServer.m_blExportToDb = false;
                Directory.CreateDirectory(m_strPrinoVexFolderPath);
                m_objSQLServer.m_strExportFolderPath = m_strPrinoVexFolderPath;
            }
            // The Database Name drop-down points the shared SQLServer at the target server and its
            // login, so it is pointed back at the source, as the Connect screen holds it, to decrypt.
            m_objConnect.InitializeSQLDecryptorVariables();
            if (!m_objSQLServer.Connect())
            {
                Util.ShowAlert(ConfigurationManager.Title, Messages.CONNECTION_FAILED_ALERT);
                return;
            }
            m_objSQLServer.m_blWithEncryption = m_objExport.radioButton_WithEncryption.Checked;

            Hashtable hashTblSP, hashTblTr, hashTblFun, hashTblViews, hashTblDBTr, hashTblAll;
            m_objExport.GetCheckedObjectsList(out hashTblSP, out hashTblTr, out hashTblFun, out hashTblViews, out hashTblDBTr, out hashTblAll);
            List<string> lstSuccessfullObjs = new List<string>();
            Dictionary<string, string> dicFailedObjs = new Dictionary<string, string>();
            ExportCategory(hashTblSP, "PROCEDURE", lstSuccessfullObjs, dicFailedObjs);
            ExportCategory(hashTblTr, "TRIGGER", lstSuccessfullObjs, dicFailedObjs);
            ExportCategory(hashTblFun, "FUNCTION", lstSuccessfullObjs, dicFailedObjs);
            ExportCategory(hashTblViews, "VIEW", lstSuccessfullObjs, dicFailedObjs);
            ExportCategory(hashTblDBTr, SQLServer.DATABASE_TRIGGER, lstSuccessfullObjs, dicFailedObjs);

            m_objExport.setDestinationPath(this);
            m_objReport.DisplayExportResult(lstSuccessfullObjs, dicFailedObjs);
            DisplayUserControl(m_objReport);
        }

        private void ExportCategory(Hashtable p_hashTblObjs, string p_strType, List<string> p_lstSuccessfullObjs, Dictionary<string, string> p_dicFailedObjs)
        {
            Dictionary<string, string> dicFailedObjs;
            List<string> lstSuccessfullObjs;
            m_objSQLServer.Export(ref p_hashTblObjs, p_strType, out dicFailedObjs, out lstSuccessfullObjs, p_hashTblObjs.Count);
            p_lstSuccessfullObjs.AddRange(lstSuccessfullObjs);
            foreach (KeyValuePair<string, string> objFailed in dicFailedObjs)
                p_dicFailedObjs[objFailed.Key] = objFailed.Value;
        }

        private void InitializeComponent()
        {
            panel_Main = new Panel();
            panel_Main.Dock = DockStyle.Fill;
            button_Next = new Button();
            button_Next.Name = "button_Next";
            button_Next.Text = "Next";
            button_Next.Location = new Point(690, 8);
            button_Next.Click += new EventHandler(button_Next_Click);
            button_Export = new Button();
            button_Export.Name = "button_Export";
            button_Export.Text = "Export";
            button_Export.Location = new Point(690, 8);
            button_Export.Click += new EventHandler(button_Export_Click);
            Panel panel_Buttons = new Panel();
            panel_Buttons.Dock = DockStyle.Bottom;
            panel_Buttons.Height = 40;
            panel_Buttons.Controls.Add(button_Next);
            panel_Buttons.Controls.Add(button_Export);
            Controls.Add(panel_Main);
            Controls.Add(panel_Buttons);
            ClientSize = new Size(784, 463);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = ConfigurationManager.Title;
        }
        #endregion
    }
}

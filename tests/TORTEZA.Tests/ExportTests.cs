using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.Common;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin;
using Xunit;

namespace TORTEZA.Tests
{
    public class ExportTests : IDisposable
    {
        private static readonly string[] ALL_OBJECTS = { "fn_OrderTotal", "trg_Orders_Insert", "trg_Sales_Ddl", "usp_AddOrder", "usp_GetOrders", "vw_BigOrders" };
        private readonly StandIn m_objStandIn = new StandIn();
        private readonly FrmMain m_objForm = Ui.Start();
        private readonly ExportUserControl m_objExport;
        private readonly TreeNode m_objServerNd;
        private readonly string m_strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        /// <summary>
        /// Connects to SalesDB on the Connect screen with the SQL Server login, and clicks Next.
        /// </summary>
        public ExportTests()
        {
            ExportUserControl.m_isAddedFlag_Export_DB = false;
            Ui.Raise(Ui.Find<Button>(m_objForm, "buttonStart"));
            ConnectUserControl objConnect = (ConnectUserControl)Ui.Shown(m_objForm);
            objConnect.radioButton_SQLServerAuthentication.Checked = true;
            Ui.Find<ComboBox>(objConnect, "comboBox_Server_Names_main_List").Text = m_objStandIn.m_strServer;
            objConnect.textBox_ConnectUserName.Text = StandIn.USER;
            objConnect.textBox_ConnectPassword.Text = StandIn.PASSWORD;
            Ui.Raise(objConnect.comboBox_ConnectDatabaseName, "OnDropDown");
            Ui.PumpUntil(() => !objConnect.pictureBox_Connecting.Visible);
            objConnect.comboBox_ConnectDatabaseName.SelectedItem = "SalesDB";
            Assert.Empty(Ui.Answer("OK", () => Ui.Raise(Ui.Find<Button>(m_objForm, "button_Next"))));
            m_objExport = (ExportUserControl)Ui.Shown(m_objForm);
            m_objServerNd = Ui.Find<TreeView>(m_objExport, "treeView_ExportObjects").Nodes[0];
            m_objForm.m_strPrinoVexFolderPath = m_strFolder;
        }

        public void Dispose()
        {
            m_objForm.Dispose();
            m_objStandIn.Dispose();
            if (Directory.Exists(m_strFolder))
                Directory.Delete(m_strFolder, true);
        }

        private IEnumerable<TreeNode> Objects()
        {
            return m_objServerNd.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>());
        }

        private string[] Export()
        {
            return Ui.Answer("OK", () => Ui.Raise(Ui.Find<Button>(m_objForm, "button_Export"))).ToArray();
        }

        private object Scalar(StandIn p_objServer, string p_strDBName, string p_strQuery, string p_strObjectName)
        {
            using (SqlConnection objConn = new SqlConnection("Data Source=" + p_objServer.m_strServer + ";Initial Catalog=" + p_strDBName + ";User ID=" + StandIn.USER + ";Password=" + StandIn.PASSWORD))
            {
                objConn.Open();
                SqlCommand objCmd = new SqlCommand(p_strQuery, objConn);
                objCmd.Parameters.AddWithValue("@p_strObjectName", p_strObjectName);
                return objCmd.ExecuteScalar();
            }
        }

        [Fact]
        public void NextListsEveryEncryptedObjectOfTheChosenDatabaseByCategory()
        {
            TreeNode objDatabaseNd = Assert.Single(m_objServerNd.Nodes.Cast<TreeNode>());
            Assert.Equal("SalesDB", objDatabaseNd.Text);
            Dictionary<string, string> dicListed = objDatabaseNd.Nodes.Cast<TreeNode>()
                .ToDictionary(c => c.Text, c => string.Join(",", c.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n)));
            Assert.Equal(new Dictionary<string, string>
            {
                { "Stored Procedures", "usp_AddOrder,usp_GetOrders" }, { "Triggers", "trg_Orders_Insert" }, { "Functions", "fn_OrderTotal" },
                { "Database Triggers", "trg_Sales_Ddl" }, { "Views", "vw_BigOrders" }
            }, dicListed);
        }

        [Fact]
        public void CheckingServerOrCategoryChecksItsObjects()
        {
            m_objServerNd.Checked = true;
            Assert.All(Objects(), n => Assert.True(n.Checked));
            m_objServerNd.Checked = false;
            Assert.All(Objects(), n => Assert.False(n.Checked));
            TreeNode objViewsNd = m_objServerNd.Nodes[0].Nodes.Cast<TreeNode>().Single(c => c.Text == "Views");
            objViewsNd.Checked = true;
            Assert.Equal(new[] { "vw_BigOrders" }, Objects().Where(n => n.Checked).Select(n => n.Text));
        }

        [Fact]
        public void ExportAsScriptsWritesEachObjectsCreateTextWithoutEncryption()
        {
            m_objExport.radioButton_ExportSQLScripts.Checked = true;
            m_objServerNd.Checked = true;
            Assert.Empty(Export());
            Assert.Equal(ALL_OBJECTS, Directory.GetFiles(m_strFolder).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n));
            Assert.Equal("CREATE PROCEDURE dbo.usp_AddOrder @OrderId int, @Amount money\nAS\nINSERT INTO dbo.Orders (OrderId, Amount) VALUES (@OrderId, @Amount)",
                File.ReadAllText(Path.Combine(m_strFolder, "usp_AddOrder.sql")));
            Assert.Equal("CREATE TRIGGER trg_Sales_Ddl ON DATABASE FOR CREATE_TABLE AS PRINT 'Table created'", File.ReadAllText(Path.Combine(m_strFolder, "trg_Sales_Ddl.sql")));
            Assert.Same(m_objForm.m_objReport, Ui.Shown(m_objForm));
            Assert.Equal(m_strFolder, m_objForm.m_objReport.link_label_location.Text);
            Assert.StartsWith("Exported objects: 6", m_objForm.m_objReport.textBox_Report.Text);
        }

        [Fact]
        public void ExportToSqlServerCreatesReadableObjectsInTheOtherDatabase()
        {
            Ui.Find<RadioButton>(m_objExport, "radioButton_ExportSQLServerAuth").Checked = true;
            Assert.Empty(Ui.Answer("OK", () => Ui.Raise(m_objExport.comboBox_ConnectDatabase_Export, "OnDropDown")));
            Assert.Equal(new[] { "master", "SalesDB", "ArchiveDB" }, m_objExport.comboBox_ConnectDatabase_Export.Items.Cast<string>());
            m_objExport.comboBox_ConnectDatabase_Export.SelectedItem = "ArchiveDB";
            m_objServerNd.Checked = true;
            Assert.Empty(Export());
            Assert.Contains("Exported objects: 6", m_objForm.m_objReport.textBox_Report.Text);
            Assert.Equal(new[] { "usp_PurgeArchive" }, ObjectsCreatedIn(m_objStandIn, "ArchiveDB"));
        }

        /// <summary>
        /// Checks that every object of SalesDB stands in the database, and returns its encrypted ones.
        /// </summary>
        private List<string> ObjectsCreatedIn(StandIn p_objServer, string p_strDBName)
        {
            foreach (string strName in ALL_OBJECTS.Where(n => n != "trg_Sales_Ddl"))
                Assert.IsType<int>(Scalar(p_objServer, p_strDBName, "SELECT OBJECT_ID(@p_strObjectName)", strName));
            Assert.IsType<int>(Scalar(p_objServer, p_strDBName, "SELECT object_id FROM sys.triggers WHERE parent_class = 0 AND name = @p_strObjectName", "trg_Sales_Ddl"));
            List<string> lstEncrypted = new List<string>();
            SQLServer objDatabase = p_objServer.Connect(p_strDBName);
            objDatabase.GetEncryptedObjects(ref lstEncrypted, "P", "TR", "FN", "V");
            objDatabase.GetEncryptedDatabaseTriggers(ref lstEncrypted);
            return lstEncrypted;
        }

        [Fact]
        public void ExportToSqlServerOnAnotherServerListsItsDatabasesAndCreatesTheObjectsThere()
        {
            using (StandIn objTarget = new StandIn("seed_target.sql"))
            {
                m_objServerNd.Checked = true;
                Ui.Find<RadioButton>(m_objExport, "radioButton_ExportSQLServerAuth").Checked = true;
                Assert.Empty(Ui.Answer("OK", () => Ui.Raise(m_objExport.comboBox_ConnectDatabase_Export, "OnDropDown")));
                Assert.Contains("SalesDB", m_objExport.comboBox_ConnectDatabase_Export.Items.Cast<string>());
                Ui.Find<ComboBox>(m_objExport, "comboBox_Server_Names_Export").Text = objTarget.m_strServer;
                Assert.Empty(Ui.Answer("OK", () => Ui.Raise(m_objExport.comboBox_ConnectDatabase_Export, "OnDropDown")));
                Assert.Equal(new[] { "master", "Archive" }, m_objExport.comboBox_ConnectDatabase_Export.Items.Cast<string>());
                m_objExport.comboBox_ConnectDatabase_Export.SelectedItem = "Archive";
                Assert.Empty(Export());
                Assert.StartsWith("Exported objects: 6", m_objForm.m_objReport.textBox_Report.Text);
                Assert.Empty(ObjectsCreatedIn(objTarget, "Archive"));
            }
        }

        [Fact]
        public void ExportScreenAlertsOnMissingTargetInputsAndExportsNothing()
        {
            Ui.Find<RadioButton>(m_objExport, "radioButton_ExportSQLServerAuth").Checked = true;
            m_objServerNd.Checked = true;
            ComboBox objServer = Ui.Find<ComboBox>(m_objExport, "comboBox_Server_Names_Export");
            TextBox objUser = Ui.Find<TextBox>(m_objExport, "textBox_ExportUserName"), objPassword = Ui.Find<TextBox>(m_objExport, "textBox_ExportPassword");
            objServer.Text = "";
            Assert.Equal(new[] { Messages.SERVER_NAME_MISSING_ALERT }, Export());
            objServer.Text = m_objStandIn.m_strServer;
            objUser.Text = "";
            Assert.Equal(new[] { Messages.USER_NAME_MISSING_ALERT }, Export());
            objUser.Text = StandIn.USER;
            objPassword.Text = "";
            Assert.Equal(new[] { Messages.PASSWORD_MISSING_ALERT }, Export());
            objPassword.Text = StandIn.PASSWORD;
            Assert.Equal(new[] { Messages.DATABASE_NAME_MISSING_ALERT }, Export());
            Assert.Same(m_objExport, Ui.Shown(m_objForm));
        }

        [Fact]
        public void ScriptsExportDisablesTheTargetDatabaseControls()
        {
            Control[] objTarget = { Ui.Find<ComboBox>(m_objExport, "comboBox_Server_Names_Export"), m_objExport.comboBox_ConnectDatabase_Export,
                                    Ui.Find<RadioButton>(m_objExport, "radioButton_ExportWindowsAuthentication"), Ui.Find<RadioButton>(m_objExport, "radioButton_ExportSQLServerAuth") };
            m_objExport.radioButton_ExportSQLScripts.Checked = true;
            Assert.All(objTarget, c => Assert.False(c.Enabled));
            m_objExport.radioButton_ExportSQLServer.Checked = true;
            Assert.All(objTarget, c => Assert.True(c.Enabled));
        }
    }
}

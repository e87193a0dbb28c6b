using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin;
using Xunit;

namespace TORTEZA.Tests
{
    /// <summary>
    /// The engine's rules and error paths that the export jobs rest on.
    /// </summary>
    public class SQLServerTests : IDisposable
    {
        private readonly StandIn m_objStandIn = new StandIn();
        private readonly SQLServer m_objSQLServer;

        public SQLServerTests()
        {
            m_objSQLServer = m_objStandIn.Connect("SalesDB");
        }

        public void Dispose()
        {
            m_objStandIn.Dispose();
        }

        private void ExportToDatabase(string p_strDBName, string p_strPassword, Hashtable p_hashTblObjs, string p_strType, out Dictionary<string, string> p_dicFailed, out List<string> p_lstSuccessfull)
        {
            m_objSQLServer.m_blExportToDb = true;
            m_objSQLServer.m_strTargetServerName = m_objStandIn.m_strServer;
            m_objSQLServer.m_strTargetDBName = p_strDBName;
            m_objSQLServer.m_ExpLoginMode = SQLServer.m_enumLoginMode.SQLServerAuth;
            m_objSQLServer.m_strTargetUsrName = StandIn.USER;
            m_objSQLServer.m_strTargetPwd = p_strPassword;
            // Both out values come from this one call, so a second call in the same test replaces
            // what the first returned.
            m_objSQLServer.Export(ref p_hashTblObjs, p_strType, out p_dicFailed, out p_lstSuccessfull);
        }

        [Fact]
        public void DecryptRefusesUnencryptedMissingAndMisfiledObjects()
        {
            string strOutput, strNumber = "1";
            // As the test name says, each name is unencrypted, absent, or filed under another
            // type, and Decrypt must return false for every one.
            foreach (string strName in new[] { "usp_CountOrders", "usp_Missing", "usp_PurgeArchive" })
            {
                string strObject = strName;
                Assert.False(m_objSQLServer.Decrypt(ref strObject, ref strNumber, "PROCEDURE", out strOutput));
            }
            string strProcedure = "usp_GetOrders", strZero = "0";
            // A procedure passed to the database-trigger path must be refused rather than
            // decrypted.
            Assert.False(m_objSQLServer.DecryptForDatabaseTrigger(ref strProcedure, ref strZero, SQLServer.DATABASE_TRIGGER, out strOutput));
        }

        [Fact]
        public void WithEncryptionKeepsTheOptionInTheScript()
        {
            // A fresh folder per run keeps the exported file from meeting one left by another run.
            string strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(strFolder);
            m_objSQLServer.m_strExportFolderPath = strFolder;
            m_objSQLServer.m_blWithEncryption = true;
            Hashtable hashTblObjs = new Hashtable { { "vw_BigOrders", "0" } };
            Dictionary<string, string> dicFailed;
            List<string> lstSuccessfull;
            m_objSQLServer.Export(ref hashTblObjs, "VIEW", out dicFailed, out lstSuccessfull);
            // The script is written as "<object name>.sql" and must keep the WITH ENCRYPTION
            // option.
            Assert.Equal("CREATE VIEW dbo.vw_BigOrders WITH ENCRYPTION AS SELECT OrderId, Amount FROM dbo.Orders WHERE Amount > 1000",
                File.ReadAllText(Path.Combine(strFolder, "vw_BigOrders.sql")));
            Directory.Delete(strFolder, true);
        }

        [Fact]
        public void ExportIntoTheSourceDatabaseReplacesTheEncryptedObjects()
        {
            Dictionary<string, string> dicFailed;
            List<string> lstSuccessfull;
            ExportToDatabase("SalesDB", StandIn.PASSWORD, new Hashtable { { "usp_GetOrders", "1" } }, "PROCEDURE", out dicFailed, out lstSuccessfull);
            ExportToDatabase("SalesDB", StandIn.PASSWORD, new Hashtable { { "trg_Sales_Ddl", "0" } }, SQLServer.DATABASE_TRIGGER, out dicFailed, out lstSuccessfull);
            // Only the trigger export's result is checked, because the second call overwrote the
            // first call's lists.
            Assert.Equal(new[] { "trg_Sales_Ddl" }, lstSuccessfull);
            Hashtable hashTblProcedures = new Hashtable();
            List<string> lstTriggers = new List<string>();
            m_objSQLServer.GetEncryptedProcedures(ref hashTblProcedures);
            m_objSQLServer.GetEncryptedDatabaseTriggers(ref lstTriggers);
            // Exporting into the source database replaced usp_GetOrders with a plain version, so
            // only usp_AddOrder is still encrypted.
            Assert.Equal(new[] { "usp_AddOrder" }, hashTblProcedures.Keys);
            Assert.Empty(lstTriggers);
        }

        [Fact]
        public void WrongTargetPasswordFailsEveryObjectWithTheLoginError()
        {
            Dictionary<string, string> dicFailed;
            List<string> lstSuccessfull;
            ExportToDatabase("ArchiveDB", "wrong", new Hashtable { { "usp_GetOrders", "1" }, { "usp_AddOrder", "1" } }, "PROCEDURE", out dicFailed, out lstSuccessfull);
            Assert.Empty(lstSuccessfull);
            Assert.Equal(2, dicFailed.Count);
            Assert.All(dicFailed.Values, strReason => Assert.StartsWith("Login failed for user 'sa'.", strReason));
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin
{
    /// <summary>
    /// Decryptor for Microsoft SQL Server 2005 and later. An encrypted module's text is kept in
    /// sys.sysobjvalues as RC4 over its UTF-16LE text, keyed with the SHA-1 of the database's
    /// family_guid, the object_id and the subobjid.
    /// </summary>
    public class SQLServer : Decryptor
    {
        #region VARIABLES_DECLARATION
        public enum m_enumLoginMode { Windows, SQL, WindowsAuthentication = Windows, SQLServerAuth = SQL }

        public string m_strServerName;
        public string m_strDBName;
        public string m_strUsrName;
        public string m_strPwd;
        public string m_strAuthMode;
        public m_enumLoginMode m_LoginMode = m_enumLoginMode.Windows;
        public string m_strSQLVersion;

        public string m_strTargetServerName;
        public string m_strTargetDBName;
        public string m_strTargetUsrName;
        public string m_strTargetPwd;
        public bool m_blExportToDb;
        public m_enumLoginMode m_ExpLoginMode = m_enumLoginMode.Windows;
        /// <summary>
        /// "With Encryption" keeps the WITH ENCRYPTION option in the exported script.
        /// </summary>
        public bool m_blWithEncryption;
        /// <summary>
        /// Folder the scripts are written to when not exporting to a database.
        /// </summary>
        public string m_strExportFolderPath;

        /// <summary>
        /// Export type of a database trigger, which DecryptForDatabaseTrigger reads.
        /// </summary>
        public const string DATABASE_TRIGGER = "DATABASE TRIGGER";

        private const string ENCRYPTED_OBJECTS_QUERY = "SELECT o.name, v.subobjid FROM sys.objects o INNER JOIN sys.sql_modules m ON m.object_id = o.object_id INNER JOIN sys.sysobjvalues v ON v.objid = o.object_id AND v.valclass = 1 WHERE o.type = @p_strType AND m.definition IS NULL";
        private const string ENCRYPTED_DATABASE_TRIGGERS_QUERY = "SELECT t.name FROM sys.triggers t INNER JOIN sys.sql_modules m ON m.object_id = t.object_id WHERE t.parent_class = 0 AND m.definition IS NULL";
        private const string OBJECT_ID_QUERY = "SELECT OBJECT_ID(@p_strObjectName)";
        private const string DATABASE_TRIGGER_ID_QUERY = "SELECT object_id FROM sys.triggers WHERE parent_class = 0 AND name = @p_strObjectName";
        private const string IMAGEVAL_QUERY = "SELECT v.imageval FROM sys.sysobjvalues v INNER JOIN sys.sql_modules m ON m.object_id = v.objid WHERE v.objid = @p_intObjectId AND v.valclass = 1 AND v.subobjid = @p_intNumber AND m.definition IS NULL";
        private const string FAMILY_GUID_QUERY = "SELECT family_guid FROM sys.database_recovery_status WHERE database_id = DB_ID()";
        private static readonly Regex m_objEncryptionOption = new Regex(@"\bWITH\s+ENCRYPTION\s*(,\s*)?|,\s*ENCRYPTION\b", RegexOptions.IgnoreCase);
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens m_objSQlConn to the server m_strServerName alone, so that a server without the
        /// source database opens too; the queries of one database change to m_strDBName first.
        /// Never throws.
        /// </summary>
        public override bool Connect()
        {
            try
            {
                if (m_objSQlConn != null)
                    m_objSQlConn.Dispose();
                m_objSQlConn = new SqlConnection(BuildConnectionString(m_strServerName, null, m_LoginMode, m_strUsrName, m_strPwd));
                m_objSQlConn.Open();
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Cannot connect to SQL Server " + m_strServerName);
                m_objLogFile.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the server's version into m_strSQLVersion.
        /// </summary>
        public void GetSQLVersion()
        {
            m_objSQLCmd = new SqlCommand("SELECT @@VERSION", m_objSQlConn);
            m_strSQLVersion = Convert.ToString(m_objSQLCmd.ExecuteScalar());
        }

        /// <summary>
        /// Adds the server's database names to the list.
        /// </summary>
        public void GetDatabaseNames(ref List<string> p_lstDBNames)
        {
            foreach (object[] objRow in ReadRows(new SqlCommand("SELECT name FROM sys.databases", m_objSQlConn)))
                p_lstDBNames.Add((string)objRow[0]);
        }

        /// <summary>
        /// Adds the encrypted stored procedures of the current database, name to procedure number.
        /// </summary>
        public void GetEncryptedProcedures(ref Hashtable p_hashTblSpNames)
        {
            foreach (object[] objRow in ReadEncryptedObjects("P"))
                p_hashTblSpNames[objRow[0]] = Convert.ToInt32(objRow[1]);
        }

        /// <summary>
        /// Adds the names of the current database's encrypted objects of the given sys.objects types.
        /// </summary>
        public void GetEncryptedObjects(ref List<string> p_lstNames, params string[] p_strTypes)
        {
            foreach (string strType in p_strTypes)
                foreach (object[] objRow in ReadEncryptedObjects(strType))
                    p_lstNames.Add((string)objRow[0]);
        }

        /// <summary>
        /// Adds the names of the current database's encrypted database triggers.
        /// </summary>
        public void GetEncryptedDatabaseTriggers(ref List<string> p_lstNames)
        {
            m_objSQlConn.ChangeDatabase(m_strDBName);
            foreach (object[] objRow in ReadRows(new SqlCommand(ENCRYPTED_DATABASE_TRIGGERS_QUERY, m_objSQlConn)))
                p_lstNames.Add((string)objRow[0]);
        }

        public override bool Decrypt(ref string p_strObjectName, ref string p_strNumber, string p_strType, out string p_strOutput)
        {
            return DecryptObject(OBJECT_ID_QUERY, p_strObjectName, p_strNumber, out p_strOutput);
        }

        public override bool DecryptForDatabaseTrigger(ref string p_strObjectName, ref string p_strNumber, string p_strType, out string p_strOutput)
        {
            return DecryptObject(DATABASE_TRIGGER_ID_QUERY, p_strObjectName, p_strNumber, out p_strOutput);
        }

        /// <summary>
        /// Decrypts each checked object (name to number) and runs its script on the target database,
        /// replacing an object of that name, or writes it as name.sql into m_strExportFolderPath.
        /// </summary>
        public override void Export(ref Hashtable p_lstChkedExportObjs, string p_strType, out Dictionary<string, string> f_listFailedObjs, out List<string> f_listSuccessfullObjs, int f_intTotalobj = 0)
        {
            f_listFailedObjs = new Dictionary<string, string>();
            f_listSuccessfullObjs = new List<string>();
            bool blDatabaseTrigger = p_strType == DATABASE_TRIGGER;
            string strTargetError = null;
            try
            {
                if (m_blExportToDb)
                {
                    m_objSQLTargetConn = new SqlConnection(BuildConnectionString(m_strTargetServerName, m_strTargetDBName, m_ExpLoginMode, m_strTargetUsrName, m_strTargetPwd));
                    m_objSQLTargetConn.Open();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Cannot connect to the target SQL Server " + m_strTargetServerName);
                m_objLogFile.Error(ex.Message);
                strTargetError = ex.Message;
            }

            foreach (DictionaryEntry objEntry in p_lstChkedExportObjs)
            {
                string strName = (string)objEntry.Key;
                string strNumber = objEntry.Value.ToString();
                string strScript;
                if (strTargetError != null)
                {
                    f_listFailedObjs[strName] = strTargetError;
                    continue;
                }
                bool blDecrypted = blDatabaseTrigger ? DecryptForDatabaseTrigger(ref strName, ref strNumber, p_strType, out strScript)
                                                     : Decrypt(ref strName, ref strNumber, p_strType, out strScript);
                if (!blDecrypted)
                {
                    f_listFailedObjs[strName] = "The object is missing or not encrypted.";
                    continue;
                }
                if (!m_blWithEncryption)
                    strScript = m_objEncryptionOption.Replace(strScript, objMatch => objMatch.Groups[1].Success ? "WITH " : "", 1);
                try
                {
                    if (m_blExportToDb)
                        ReplaceOnTarget(strName, p_strType, blDatabaseTrigger, strScript);
                    else
                        File.WriteAllText(Path.Combine(m_strExportFolderPath, strName + ".sql"), strScript);
                    f_listSuccessfullObjs.Add(strName);
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("Cannot export " + strName);
                    m_objLogFile.Error(ex.Message);
                    f_listFailedObjs[strName] = ex.Message;
                }
            }
            if (m_objSQLTargetConn != null)
            {
                m_objSQLTargetConn.Dispose();
                m_objSQLTargetConn = null;
            }
        }
        #endregion

        #region Private Methods
        private static string BuildConnectionString(string p_strServerName, string p_strDBName, m_enumLoginMode p_LoginMode, string p_strUsrName, string p_strPwd)
        {
            SqlConnectionStringBuilder objBuilder = new SqlConnectionStringBuilder();
            objBuilder.DataSource = p_strServerName;
            if (!string.IsNullOrEmpty(p_strDBName))
                objBuilder.InitialCatalog = p_strDBName;
            if (p_LoginMode == m_enumLoginMode.SQL)
            {
                objBuilder.UserID = p_strUsrName;
                objBuilder.Password = p_strPwd;
            }
            else
                objBuilder.IntegratedSecurity = true;
            return objBuilder.ConnectionString;
        }

        private List<object[]> ReadEncryptedObjects(string p_strType)
        {
            m_objSQlConn.ChangeDatabase(m_strDBName);
            m_objSQLCmd = new SqlCommand(ENCRYPTED_OBJECTS_QUERY, m_objSQlConn);
            m_objSQLCmd.Parameters.AddWithValue("@p_strType", p_strType);
            return ReadRows(m_objSQLCmd);
        }

        private List<object[]> ReadRows(SqlCommand p_objCmd)
        {
            List<object[]> lstRows = new List<object[]>();
            using (m_objSQLDataReader = p_objCmd.ExecuteReader())
            {
                while (m_objSQLDataReader.Read())
                {
                    object[] objRow = new object[m_objSQLDataReader.FieldCount];
                    m_objSQLDataReader.GetValues(objRow);
                    lstRows.Add(objRow);
                }
            }
            return lstRows;
        }

        /// <summary>
        /// Finds the object's id in m_strDBName with the given query, then decrypts its imageval with
        /// the key made from the database's family_guid, the object id and the number (subobjid).
        /// </summary>
        private bool DecryptObject(string p_strObjectIdQuery, string p_strObjectName, string p_strNumber, out string p_strOutput)
        {
            p_strOutput = null;
            try
            {
                m_objSQlConn.ChangeDatabase(m_strDBName);
                m_objSQLCmd = new SqlCommand(p_strObjectIdQuery, m_objSQlConn);
                m_objSQLCmd.Parameters.AddWithValue("@p_strObjectName", p_strObjectName);
                object objId = m_objSQLCmd.ExecuteScalar();
                if (objId == null || objId is DBNull)
                {
                    m_objLogFile.Error("Cannot decrypt " + p_strObjectName + ": no such object");
                    return false;
                }
                int intObjectId = Convert.ToInt32(objId);
                short shtNumber = short.Parse(p_strNumber);

                m_objSQLCmd = new SqlCommand(IMAGEVAL_QUERY, m_objSQlConn);
                m_objSQLCmd.Parameters.AddWithValue("@p_intObjectId", intObjectId);
                m_objSQLCmd.Parameters.AddWithValue("@p_intNumber", shtNumber);
                byte[] bytImageVal = m_objSQLCmd.ExecuteScalar() as byte[];
                if (bytImageVal == null)
                {
                    m_objLogFile.Error("Cannot decrypt " + p_strObjectName + ": it is not encrypted");
                    return false;
                }

                m_objSQLCmd = new SqlCommand(FAMILY_GUID_QUERY, m_objSQlConn);
                Guid objFamilyGuid = (Guid)m_objSQLCmd.ExecuteScalar();
                byte[] bytKey;
                using (MemoryStream objKeyStream = new MemoryStream())
                {
                    objKeyStream.Write(objFamilyGuid.ToByteArray(), 0, 16);
                    objKeyStream.Write(BitConverter.GetBytes(intObjectId), 0, 4);
                    objKeyStream.Write(BitConverter.GetBytes(shtNumber), 0, 2);
                    using (SHA1 objSha1 = SHA1.Create())
                        bytKey = objSha1.ComputeHash(objKeyStream.ToArray());
                }
                p_strOutput = Encoding.Unicode.GetString(RC4(bytKey, bytImageVal));
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Cannot decrypt " + p_strObjectName);
                m_objLogFile.Error(ex.Message);
                return false;
            }
        }

        private static byte[] RC4(byte[] p_bytKey, byte[] p_bytData)
        {
            byte[] bytState = new byte[256];
            for (int i = 0; i < 256; i++)
                bytState[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + bytState[i] + p_bytKey[i % p_bytKey.Length]) & 0xFF;
                byte bytSwap = bytState[i]; bytState[i] = bytState[j]; bytState[j] = bytSwap;
            }
            byte[] bytOutput = new byte[p_bytData.Length];
            for (int n = 0, i = 0, j = 0; n < p_bytData.Length; n++)
            {
                i = (i + 1) & 0xFF;
                j = (j + bytState[i]) & 0xFF;
                byte bytSwap = bytState[i]; bytState[i] = bytState[j]; bytState[j] = bytSwap;
                bytOutput[n] = (byte)(p_bytData[n] ^ bytState[(bytState[i] + bytState[j]) & 0xFF]);
            }
            return bytOutput;
        }

        /// <summary>
        /// Drops an object of that name on the target, then runs the script there.
        /// </summary>
        private void ReplaceOnTarget(string p_strObjectName, string p_strType, bool p_blDatabaseTrigger, string p_strScript)
        {
            m_objSQLTargetCmd = new SqlCommand(p_blDatabaseTrigger ? DATABASE_TRIGGER_ID_QUERY : OBJECT_ID_QUERY, m_objSQLTargetConn);
            m_objSQLTargetCmd.Parameters.AddWithValue("@p_strObjectName", p_strObjectName);
            object objId = m_objSQLTargetCmd.ExecuteScalar();
            if (objId != null && !(objId is DBNull))
            {
                string strQuotedName = "[" + p_strObjectName.Replace("]", "]]") + "]";
                m_objSQLTargetCmd = new SqlCommand(p_blDatabaseTrigger ? "DROP TRIGGER " + strQuotedName + " ON DATABASE" : "DROP " + p_strType + " " + strQuotedName, m_objSQLTargetConn);
                m_objSQLTargetCmd.ExecuteNonQuery();
            }
            m_objSQLTargetCmd = new SqlCommand(p_strScript, m_objSQLTargetConn);
            m_objSQLTargetCmd.ExecuteNonQuery();
        }
        #endregion
    }
}

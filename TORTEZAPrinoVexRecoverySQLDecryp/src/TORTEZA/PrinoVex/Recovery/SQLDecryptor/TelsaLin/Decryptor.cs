/*
 * Declares the contract for SQL Server object decryptors: subclasses implement connecting,
 * decrypting single objects or database triggers, and bulk export, sharing the protected source
 * and target connections, commands, data reader, process and one logger.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Diagnostics;
using log4net;
using System.Collections.Generic;


namespace TORTEZA.PrinoVex.Recovery.SQLDecryptor.TelsaLin
{
    public abstract class Decryptor
    {
        protected SqlConnection m_objSQlConn;
        protected SqlConnection m_objSQLTargetConn;
        protected SqlCommand m_objSQLCmd;
        protected SqlCommand m_objSQLTargetCmd;
        protected SqlDataReader m_objSQLDataReader;
        protected Process m_objProcess;
        /// <summary>
        /// Static, so every subclass instance writes to this same named log4net logger.
        /// </summary>
        public static ILog m_objLogFile = LogManager.GetLogger("SQL Decryptor Reader");

        public abstract bool Connect();
		public abstract bool Decrypt ( ref string p_strObjectName, ref string p_strNumber, string p_strType, out string p_strOutput);
        /// <summary>
        /// Results come back in two out collections: failed objects keyed by string, and successful
        /// ones as a list.
        /// </summary>
        public abstract void Export(ref Hashtable p_lstChkedExportObjs, string p_strType, out Dictionary<string, string> f_listFailedObjs, out List<string> f_listSuccessfullObjs, int f_intTotalobj = 0);
        public abstract bool DecryptForDatabaseTrigger(ref string p_strObjectName, ref string p_strNumber, string p_strType, out string p_strOutput);
    }
}

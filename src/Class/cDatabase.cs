using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;

namespace TeldeVan.Class
{
    /// <summary>
    /// Database access on cVB.oVB_ConnDB (connection string cVB.tVB_ConStr)
    /// </summary>
    public class cDatabase
    {
        /// <summary>
        /// One command at a time on the shared connection: the subscription, read-mark and sync
        /// threads use it too, and a SqlConnection runs one command at a time.
        /// </summary>
        private static readonly object oC_Lock = new object();

        /// <summary>
        /// Open connection of the program when it is closed
        /// </summary>
        private SqlConnection C_GEToConn()
        {
            if (cVB.oVB_ConnDB == null)
            {
                cVB.oVB_ConnDB = new SqlConnection(cVB.tVB_ConStr);
            }
            if (cVB.oVB_ConnDB.State != ConnectionState.Open)
            {
                cVB.oVB_ConnDB.Open();
            }
            return cVB.oVB_ConnDB;
        }

        /// <summary>
        /// Execute command, error to log
        /// </summary>
        public void C_SETxDataQuery(string ptSql, int pnTimeOut = 30)
        {
            C_SETnDataQuery(ptSql, pnTimeOut);
        }

        /// <summary>
        /// Execute command
        /// </summary>
        /// <returns>true = success</returns>
        public bool C_SETbDataQuery(string ptSql, int pnTimeOut = 30)
        {
            try
            {
                lock (oC_Lock) using (SqlCommand oCmd = new SqlCommand(ptSql, C_GEToConn()) { CommandTimeout = pnTimeOut })
                {
                    oCmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_SETbDataQuery : " + oEx.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Execute command
        /// </summary>
        /// <returns>rows affected, -1 on error</returns>
        public int C_SETnDataQuery(string ptSql, int pnTimeOut = 30)
        {
            try
            {
                lock (oC_Lock) using (SqlCommand oCmd = new SqlCommand(ptSql, C_GEToConn()) { CommandTimeout = pnTimeOut })
                {
                    return oCmd.ExecuteNonQuery();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_SETnDataQuery : " + oEx.Message, true);
                return -1;
            }
        }

        /// <summary>
        /// Query to DataTable
        /// </summary>
        public DataTable C_GEToDataQuery(string ptSql, int pnTimeOut = 30)
        {
            DataTable oDbTbl = new DataTable();
            try
            {
                lock (oC_Lock) using (SqlDataAdapter oAdapter = new SqlDataAdapter(new SqlCommand(ptSql, C_GEToConn()) { CommandTimeout = pnTimeOut }))
                {
                    oAdapter.Fill(oDbTbl);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_GEToDataQuery : " + oEx.Message, true);
            }
            return oDbTbl;
        }

        /// <summary>
        /// Query to DataSet (each result set one table)
        /// </summary>
        public DataSet C_GEToDataSetQuery(string ptSql, int pnTimeOut = 30)
        {
            DataSet oDbSet = new DataSet();
            try
            {
                lock (oC_Lock) using (SqlDataAdapter oAdapter = new SqlDataAdapter(new SqlCommand(ptSql, C_GEToConn()) { CommandTimeout = pnTimeOut }))
                {
                    oAdapter.Fill(oDbSet);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_GEToDataSetQuery : " + oEx.Message, true);
            }
            return oDbSet;
        }

        /// <summary>
        /// Query first value of first row
        /// </summary>
        public T C_GEToDataQuery<T>(string ptSql, int pnTimeOut = 30)
        {
            try
            {
                // A model (class other than string) is filled from the first row by column name;
                // any other type is the first value of the first row.
                if (typeof(T).IsClass && typeof(T) != typeof(string) && !typeof(T).IsArray)
                {
                    lock (oC_Lock) return C_GEToConn().QueryFirstOrDefault<T>(ptSql, commandTimeout: pnTimeOut);
                }
                lock (oC_Lock) return C_GEToConn().ExecuteScalar<T>(ptSql, commandTimeout: pnTimeOut);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_GEToDataQuery<T> : " + oEx.Message, true);
                return default(T);
            }
        }

        /// <summary>
        /// Query to list of model
        /// </summary>
        public List<T> C_GETaDataQuery<T>(string ptSql, int pnTimeOut = 30)
        {
            try
            {
                lock (oC_Lock) return C_GEToConn().Query<T>(ptSql, commandTimeout: pnTimeOut).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_GETaDataQuery<T> : " + oEx.Message, true);
                return new List<T>();
            }
        }
        /// <summary>
        /// Prepare an empty staging table as a copy of a live table: created when missing,
        /// created again when its column count differs from the live table, then truncated
        /// </summary>
        /// <param name="ptTableName">live table</param>
        /// <param name="ptTableTmp">staging table</param>
        public void C_PRCxCreateDatabaseTmp(string ptTableName, string ptTableTmp)
        {
            StringBuilder oSql;
            try
            {
                //Table names can not be parameters: only plain names are taken
                if (!C_CHKbTableName(ptTableName) || !C_CHKbTableName(ptTableTmp))
                    throw new ArgumentException("table name " + ptTableName + " / " + ptTableTmp);

                oSql = new StringBuilder();
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id(@ptTableTmp))");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       SELECT TOP 0 * INTO " + ptTableTmp + " FROM " + ptTableName + " with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @ptTableTmp),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @ptTableName),0)");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE " + ptTableTmp);
                oSql.AppendLine("           SELECT TOP 0 * INTO " + ptTableTmp + " FROM " + ptTableName + " with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                oSql.AppendLine("TRUNCATE TABLE " + ptTableTmp);
                lock (oC_Lock) C_GEToConn().Execute(oSql.ToString(), new { ptTableName, ptTableTmp }, commandTimeout: cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_PRCxCreateDatabaseTmp : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
        }

        /// <summary>
        /// Drop staging tables that exist
        /// </summary>
        /// <param name="patTableTmp">staging tables</param>
        public void C_PRCxDropDatabaseTmp(List<string> patTableTmp)
        {
            foreach (string tTableTmp in patTableTmp)
            {
                try
                {
                    if (!C_CHKbTableName(tTableTmp))
                        throw new ArgumentException("table name " + tTableTmp);
                    lock (oC_Lock) C_GEToConn().Execute("IF EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id(@tTableTmp)) DROP TABLE " + tTableTmp,
                        new { tTableTmp }, commandTimeout: cVB.nVB_CmdTimeout);
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("cDatabase", "C_PRCxDropDatabaseTmp : " + oEx.Message, true);
                }
            }
        }

        /// <summary>
        /// Table name of letters, digits and _ only (it goes into SQL text)
        /// </summary>
        private bool C_CHKbTableName(string ptTableName)
        {
            return !string.IsNullOrEmpty(ptTableName) && System.Text.RegularExpressions.Regex.IsMatch(ptTableName, "^[A-Za-z_][A-Za-z0-9_]*$");
        }


        /// <summary>
        /// Open a new connection with the given database settings (the caller disposes it)
        /// </summary>
        /// <param name="poConfig">database settings (cVB.oVB_Config)</param>
        /// <returns>opened connection</returns>
        public SqlConnection C_CONoDatabase(SqlConnectionStringBuilder poConfig)
        {
            SqlConnection oConn = new SqlConnection(poConfig == null ? cVB.tVB_ConStr : poConfig.ConnectionString);
            oConn.Open();
            return oConn;
        }

        /// <summary>
        /// Query first value of first row, the error text comes back in ptMsgErr ("" on success)
        /// </summary>
        public T C_GEToDataQuery<T>(string ptSql, out string ptMsgErr, int pnTimeOut = 30)
        {
            ptMsgErr = "";
            try
            {
                lock (oC_Lock) return C_GEToConn().ExecuteScalar<T>(ptSql, commandTimeout: pnTimeOut);
            }
            catch (Exception oEx)
            {
                ptMsgErr = oEx.Message;
                new cLog().C_WRTxLog("cDatabase", "C_GEToDataQuery<T> : " + oEx.Message, true);
                return default(T);
            }
        }

        /// <summary>
        /// Execute a stored procedure on a new connection with the given parameters
        /// </summary>
        /// <param name="poConfig">database settings (cVB.oVB_Config)</param>
        /// <param name="ptStoreName">stored procedure</param>
        /// <param name="paPara">parameters, output values are read back into them</param>
        /// <param name="ptResultName">output parameter holding the result</param>
        /// <returns>true = the procedure ran and its result is not empty and not -1</returns>
        public bool C_DATbExecuteStoreProcedure(SqlConnectionStringBuilder poConfig, string ptStoreName, ref SqlParameter[] paPara, string ptResultName)
        {
            try
            {
                using (SqlConnection oConn = C_CONoDatabase(poConfig))
                using (SqlCommand oCmd = new SqlCommand(ptStoreName, oConn) { CommandType = CommandType.StoredProcedure, CommandTimeout = 300 })
                {
                    if (paPara != null) oCmd.Parameters.AddRange(paPara);
                    oCmd.ExecuteNonQuery();
                    oCmd.Parameters.Clear();

                    if (string.IsNullOrEmpty(ptResultName)) return true;
                    SqlParameter oResult = paPara?.FirstOrDefault(oPara => oPara.ParameterName == ptResultName);
                    if (oResult == null || oResult.Value == null || oResult.Value == DBNull.Value) return false;
                    new cLog().C_WRTxLog("cDatabase", "C_DATbExecuteStoreProcedure : " + ptStoreName + " " + ptResultName + " = " + oResult.Value, cVB.bVB_AlwPrnLog);
                    return Convert.ToInt32(oResult.Value) != -1;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_DATbExecuteStoreProcedure : " + ptStoreName + " " + oEx.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Execute command with parameters (@name = property of poParam)
        /// </summary>
        /// <returns>rows affected, -1 on error</returns>
        public int C_SETnDataQueryPrm(string ptSql, object poParam, int pnTimeOut = 30)
        {
            try
            {
                lock (oC_Lock) return C_GEToConn().Execute(ptSql, poParam, commandTimeout: pnTimeOut);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_SETnDataQueryPrm : " + oEx.Message, true);
                return -1;
            }
        }

        /// <summary>
        /// Query first value of first row, with parameters (@name = property of poParam)
        /// </summary>
        public T C_GEToDataQueryPrm<T>(string ptSql, object poParam, int pnTimeOut = 30)
        {
            try
            {
                lock (oC_Lock) return C_GEToConn().ExecuteScalar<T>(ptSql, poParam, commandTimeout: pnTimeOut);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_GEToDataQueryPrm<T> : " + oEx.Message, true);
                return default(T);
            }
        }

        /// <summary>
        /// Query to list of model, with parameters (@name = property of poParam)
        /// </summary>
        public List<T> C_GETaDataQueryPrm<T>(string ptSql, object poParam, int pnTimeOut = 30)
        {
            try
            {
                lock (oC_Lock) return C_GEToConn().Query<T>(ptSql, poParam, commandTimeout: pnTimeOut).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_GETaDataQueryPrm<T> : " + oEx.Message, true);
                return new List<T>();
            }
        }

        /// <summary>
        /// Query to DataTable, with parameters (@name = property of poParam)
        /// </summary>
        /// <returns>rows of the query, an empty table on error</returns>
        public DataTable C_GEToDataTablePrm(string ptSql, object poParam, int pnTimeOut = 30)
        {
            DataTable oDbTbl = new DataTable();
            try
            {
                lock (oC_Lock) using (IDataReader oReader = C_GEToConn().ExecuteReader(ptSql, poParam, commandTimeout: pnTimeOut))
                {
                    oDbTbl.Load(oReader);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDatabase", "C_GEToDataTablePrm : " + oEx.Message, true);
            }
            return oDbTbl;
        }

        /// <summary>
        /// Execute command; ptErrCode is empty on success, else the error message
        /// </summary>
        public void C_SETxDataQuery(string ptSql, out string ptErrCode, int pnTimeOut = 30)
        {
            ptErrCode = "";
            try
            {
                lock (oC_Lock) using (SqlCommand oCmd = new SqlCommand(ptSql, C_GEToConn()) { CommandTimeout = pnTimeOut })
                {
                    oCmd.ExecuteNonQuery();
                }
            }
            catch (Exception oEx)
            {
                ptErrCode = oEx.Message;
                new cLog().C_WRTxLog("cDatabase", "C_SETxDataQuery : " + oEx.Message, true);
            }
        }
    }
}

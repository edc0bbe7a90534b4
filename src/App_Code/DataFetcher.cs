/*
 * Wraps one ODBC connection that is opened lazily on the first query and stays open across calls
 * until CloseConnection is called. ExecuteDataSet rewrites "Exec" statements into ODBC call
 * escapes, fills a DataSet, and reports failure through the ref error code and message instead of
 * throwing. ExecuteTable builds on it to return a single result table.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace GenericDBManipulation
{
    public class DataFetcher
    {
        /// <summary>
        /// Shared by every query on this instance, so its open or closed state carries from one
        /// call to the next.
        /// </summary>
        private OdbcConnection objConnection;

        public DataFetcher(string strConString)
        {
            objConnection = new OdbcConnection(strConString);
        }

        public bool IsConnected
        {
            get { return objConnection.State == ConnectionState.Open; }
        }

        public void CloseConnection()
        {
            objConnection.Close();
        }

        //"Exec procedure 'a', 'b'" goes as the ODBC call escape "{call procedure('a', 'b')}"
        public DataSet ExecuteDataSet(string strSQL, ref int intError, ref string strErrorMsg)
        {
            DataSet dsResult = new DataSet();
            try
            {
                strSQL = strSQL.Trim();
                if (strSQL.StartsWith("Exec ", StringComparison.OrdinalIgnoreCase))
                {
                    strSQL = strSQL.Substring(5).Trim();
                    // Example: "Exec proc 'a', 'b'" becomes "proc 'a', 'b'"; the first space at
                    // index 4 splits off "proc", giving "{call proc('a', 'b')}", while "Exec proc"
                    // with no space gives "{call proc}".
                    int intSpace = strSQL.IndexOf(' ');
                    strSQL = intSpace < 0 ? "{call " + strSQL + "}" : "{call " + strSQL.Substring(0, intSpace) + "(" + strSQL.Substring(intSpace + 1).Trim() + ")}";
                }
                // Opens only when not already Open, so repeated calls reuse the same connection.
                if (!IsConnected)
                {
                    objConnection.Open();
                }
                new OdbcDataAdapter(new OdbcCommand(strSQL, objConnection)).Fill(dsResult);
                // strErrorMsg is left as the caller passed it on success; only intError is reset.
                intError = 0;
            }
            catch (Exception ex)
            {
                intError = 1;
                strErrorMsg = ex.Message;
                // Discards any partly filled tables so the caller gets an empty DataSet on error.
                dsResult = new DataSet();
            }
            return dsResult;
        }

        public DataTable ExecuteTable(string strSQL, ref int intError, ref string strErrorMsg, int intTableIndex)
        {
            DataSet dsResult = ExecuteDataSet(strSQL, ref intError, ref strErrorMsg);
            // An index past the last table returns an empty DataTable rather than throwing;
            // intError still tells whether the query failed.
            if (dsResult.Tables.Count > intTableIndex)
            {
                return dsResult.Tables[intTableIndex];
            }
            return new DataTable();
        }
    }
}

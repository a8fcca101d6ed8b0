/*
 * Runs MySQL stored procedures by name, opening a new connection per call and binding arguments
 * positionally as @p0, @p1 and so on. The query methods fill results through a data adapter, and
 * ExecuteProcedure runs one without reading rows. All of them share GetCommand to build the CALL
 * text.
 */
using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace MVPClassLib.General
{
    public class DataAccess
    {
        #region Instance Declarations
        private string _ConnectionString;
        #endregion
        public DataAccess(string serverKey, string credentialKey)
        {
            // Settings are read once here, so later changes to them need a new instance.
            _ConnectionString = ConfigurationManager.AppSettings[serverKey] + ";" + ConfigurationManager.AppSettings[credentialKey];
        }
        #region Stored Procedures
        public DataSet GetDataSet(string procedure, params object[] values)
        {
            DataSet ds = new DataSet();
            using (MySqlConnection con = new MySqlConnection(_ConnectionString))
            {
                // Fill opens and closes the connection itself, so no Open call is needed.
                new MySqlDataAdapter(this.GetCommand(con, procedure, values)).Fill(ds);
            }
            return ds;
        }

        public DataTable GetDataTable(string procedure, params object[] values)
        {
            // Only the first result set is returned.
            return this.GetDataSet(procedure, values).Tables[0];
        }

        public void ExecuteProcedure(string procedure, params object[] values)
        {
            using (MySqlConnection con = new MySqlConnection(_ConnectionString))
            {
                con.Open();
                this.GetCommand(con, procedure, values).ExecuteNonQuery();
            }
        }

        private MySqlCommand GetCommand(MySqlConnection con, string procedure, object[] values)
        {
            MySqlCommand cmd = new MySqlCommand("", con);
            string names = "";
            for (int i = 0; i < values.Length; i++)
            {
                // For three values this builds "@p0,@p1,@p2", giving "CALL Name(@p0,@p1,@p2)".
                names += (i == 0 ? "@p" : ",@p") + i;
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            cmd.CommandText = "CALL " + procedure + "(" + names + ")";
            return cmd;
        }
        #endregion
    }
}

/*
 * Writes one web-request record per call to a PostgreSQL database through the spwebrequestinsert
 * stored procedure, using Npgsql. The constructor reads the TrafficCOP_PG connection string once.
 * Each insert opens and disposes its own connection and command, so one instance can serve many
 * inserts.
 */
using System;
using System.Configuration;
using Npgsql;
using System.Data;

namespace WeldeMex.PriteRel.Lib
{

    public class TrafficCopHelper
    {
        private string dbConnectionString_PostgreSql_TrafficCop;

        public TrafficCopHelper()
        {
            // ConnectionStrings returns null for a missing TrafficCOP_PG entry, so the constructor
            // then throws NullReferenceException.
            dbConnectionString_PostgreSql_TrafficCop = ConfigurationManager.ConnectionStrings["TrafficCOP_PG"].ConnectionString;
        }

        public void InsertDbUpdateDebugRecordPostgres(
            string processID,
            int processTypeID,
            int sellerID,
            int productID,
            string fetchURL,
            string externalIPAddress,
            string requestAgentString,
            int responseTimeMS,
            int responseSizeBytes,
            string responseStatusCode,
            string errorMessage,
            DateTime requestDateTime)
        {
            using (NpgsqlConnection cn = new NpgsqlConnection(dbConnectionString_PostgreSql_TrafficCop))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand("spwebrequestinsert", cn))
                {
                    cn.Open();
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Allows the insert up to 90 seconds before the command times out.
                    cmd.CommandTimeout = 90;
                    cmd.Parameters.AddWithValue("_processid", processID);
                    cmd.Parameters.AddWithValue("_processtypeid", processTypeID);
                    cmd.Parameters.AddWithValue("_sellerid", sellerID);
                    cmd.Parameters.AddWithValue("_productid", productID);
                    cmd.Parameters.AddWithValue("_fetchurl", fetchURL);
                    cmd.Parameters.AddWithValue("_externalipaddress", externalIPAddress);
                    cmd.Parameters.AddWithValue("_requestagentstring", requestAgentString);
                    cmd.Parameters.AddWithValue("_responsetimems", responseTimeMS);
                    cmd.Parameters.AddWithValue("_responsesizebytes", responseSizeBytes);
                    cmd.Parameters.AddWithValue("_responsestatuscode", responseStatusCode);

                    // A message over 500 characters is cut to its first 499, so a 600-character
                    // message is stored as 499 characters and one of exactly 500 is sent whole.
                    // errorMessage must not be null, since its Length is read here.
                    if (errorMessage.Length > 500)
                    {
                        errorMessage = errorMessage.Substring(0, 499);
                    }
                    cmd.Parameters.AddWithValue("_errormessage", errorMessage);

                    // The request time is sent as a Timestamp, so the time-of-day part is kept
                    // by the parameter type.
                    Npgsql.NpgsqlParameter dateParam = new Npgsql.NpgsqlParameter();
                    dateParam.Direction = ParameterDirection.Input;
                    dateParam.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp;
                    dateParam.Value = requestDateTime;
                    dateParam.ParameterName = "_requestdatetime";
                    cmd.Parameters.Add(dateParam);

                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}

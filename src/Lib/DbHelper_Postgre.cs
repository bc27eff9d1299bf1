/*
 * Calls the PostgreSQL stored procedure spautomatchresultinsert to write one auto-match result
 * from the caller's values. The connection string is read from configuration once per instance.
 * Each call opens its own connection and command, and both are disposed when the call returns. Two
 * parameters are given explicit Npgsql types; the others are inferred from their .NET values.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace WeldeMex.PriteRel.Lib
{
	public class DbHelper_Postgre
	{
		private string dbConnectionString_PostgreSql_AutoMatch;

		public DbHelper_Postgre()
		{
			// If the "AutoMatch_PG" entry is missing, the indexer returns null, so construction
			// throws rather than the first insert.
			dbConnectionString_PostgreSql_AutoMatch = ConfigurationManager.ConnectionStrings["AutoMatch_PG"].ConnectionString;
		}

		public void InsertAutoMatchResultPostgres(string processID, int searchResultsCount, int sellerID, int productID, string externalIPAddress, string errorMessage, string contentPackageText, DateTime requestDateTime)
		{
			using (NpgsqlConnection conn = new NpgsqlConnection(dbConnectionString_PostgreSql_AutoMatch))
			{
				using (NpgsqlCommand npgsqlCommand = new NpgsqlCommand("spautomatchresultinsert", conn))
				{
					conn.Open();
					npgsqlCommand.CommandType = CommandType.StoredProcedure;
					// Seconds the procedure may run before the command times out.
					npgsqlCommand.CommandTimeout = 90;
					npgsqlCommand.Parameters.AddWithValue("_processid", processID);
					npgsqlCommand.Parameters.AddWithValue("_searchresultscount", searchResultsCount);
					npgsqlCommand.Parameters.AddWithValue("_sellerid", sellerID);
					npgsqlCommand.Parameters.AddWithValue("_productid", productID);
					npgsqlCommand.Parameters.AddWithValue("_externalipaddress", externalIPAddress);
					NpgsqlParameter requestDateTimeParameter = new NpgsqlParameter();
					requestDateTimeParameter.Direction = ParameterDirection.Input;
					// Typed explicitly as a timestamp instead of leaving Npgsql to infer it from
					// the DateTime.
					requestDateTimeParameter.NpgsqlDbType = NpgsqlDbType.Timestamp;
					requestDateTimeParameter.Value = requestDateTime;
					requestDateTimeParameter.ParameterName = "_requestdatetime";
					npgsqlCommand.Parameters.Add(requestDateTimeParameter);
					// Messages longer than 500 characters are cut to their first 499, and a null
					// errorMessage throws here before the command runs.
					if (errorMessage.Length > 500)
					{
						errorMessage = errorMessage.Substring(0, 499);
					}
					npgsqlCommand.Parameters.AddWithValue("_errormessage", errorMessage);
					NpgsqlParameter contentPackageParameter = new NpgsqlParameter();
					contentPackageParameter.Direction = ParameterDirection.Input;
					contentPackageParameter.NpgsqlDbType = NpgsqlDbType.Text;
					contentPackageParameter.Value = contentPackageText;
					contentPackageParameter.ParameterName = "_contentpackage";
					npgsqlCommand.Parameters.Add(contentPackageParameter);
					npgsqlCommand.ExecuteNonQuery();
				}
			}
		}
	}
}

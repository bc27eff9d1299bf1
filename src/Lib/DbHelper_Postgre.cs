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
					npgsqlCommand.CommandTimeout = 90;
					npgsqlCommand.Parameters.AddWithValue("_processid", processID);
					npgsqlCommand.Parameters.AddWithValue("_searchresultscount", searchResultsCount);
					npgsqlCommand.Parameters.AddWithValue("_sellerid", sellerID);
					npgsqlCommand.Parameters.AddWithValue("_productid", productID);
					npgsqlCommand.Parameters.AddWithValue("_externalipaddress", externalIPAddress);
					NpgsqlParameter npgsqlParameter = new NpgsqlParameter();
					npgsqlParameter.Direction = ParameterDirection.Input;
					npgsqlParameter.NpgsqlDbType = NpgsqlDbType.Timestamp;
					npgsqlParameter.Value = requestDateTime;
					npgsqlParameter.ParameterName = "_requestdatetime";
					npgsqlCommand.Parameters.Add(npgsqlParameter);
					if (errorMessage.Length > 500)
					{
						errorMessage = errorMessage.Substring(0, 499);
					}
					npgsqlCommand.Parameters.AddWithValue("_errormessage", errorMessage);
					NpgsqlParameter npgsqlParameter2 = new NpgsqlParameter();
					npgsqlParameter2.Direction = ParameterDirection.Input;
					npgsqlParameter2.NpgsqlDbType = NpgsqlDbType.Text;
					npgsqlParameter2.Value = contentPackageText;
					npgsqlParameter2.ParameterName = "_contentpackage";
					npgsqlCommand.Parameters.Add(npgsqlParameter2);
					npgsqlCommand.ExecuteNonQuery();
				}
			}
		}
	}
}

/*
 * Provides the SQL Server version of DbHelperBase: opening connections, building commands from a
 * query or a procedure name, and filling DataSets. The caller owns the connections it gets back
 * and passed in, and Select leaves the connection's open state unchanged.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace WeldeMex.PriteRel.Lib
{
	public class MsSqlDbHelper : DbHelperBase<SqlConnection, SqlCommand>
	{
		public MsSqlDbHelper (string name) : base(name)
		{
		}

		protected override SqlCommand CreateCommand(string query, SqlConnection connection, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			SqlCommand command = new SqlCommand(query, connection);
			// A query with no space is taken as a stored procedure name, e.g. "spGetUser";
			// anything with a space runs as text.
			if (query.IndexOf(' ') == -1)
		command.CommandType = CommandType.StoredProcedure;

			if (parameters != null)
				foreach (var kv in parameters)
					command.Parameters.AddWithValue(kv.Key, kv.Value);

			// Converts milliseconds to whole seconds, rounding up: 1500 gives 2 and 1 gives 1.
			// Zero keeps the default timeout.
			if (timeoutMilliseconds != 0)
				command.CommandTimeout = (timeoutMilliseconds + 999) / 1000;

			return command;
		}

		protected override SqlConnection OpenConnection ()
		{
			SqlConnection connection = new SqlConnection(ConnectionString);
			connection.Open();

			return connection;
		}

		public override DataSet Select(SqlConnection connection, string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			SqlDataAdapter adapter = new SqlDataAdapter(CreateCommand(query, connection, parameters, timeoutMilliseconds));
			DataSet result = new DataSet();
			adapter.Fill(result);
			return result;
		}
	}
}

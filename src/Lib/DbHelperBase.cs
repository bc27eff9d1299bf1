/*
 * Gives derived database helpers one set of calls for running SQL over a configured connection:
 * plain commands, several shapes of query result, and bulk insert, update and merge of DataTable
 * rows. Most operations have an overload that takes an open connection and one that opens its own
 * through OpenConnection and disposes it afterwards. The overloads taking a single object bind it
 * under the parameter key "value". Bulk writes build literal SQL text: FormatField, FormatFields
 * and FormatRows turn names and cells into text, and Partition splits large tables so each
 * statement covers at most a given number of rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace WeldeMex.PriteRel.Lib
{
	/// <summary>
	/// TConnection and TCommand fix the provider types. Derived classes supply the command, the
	/// connection and the DataSet query.
	/// </summary>
	public abstract class DbHelperBase<TConnection, TCommand>
		where TConnection : DbConnection
		where TCommand : DbCommand
	{
		/// <summary>
		/// Handles one slice of a table and returns the rows it affected; Partition adds these
		/// counts up.
		/// </summary>
		protected delegate int PartitionDelegate(DataTable subset);

		/// <summary>
		/// Called once per row with the reader already positioned on that row; advancing the reader
		/// inside the callback would skip rows in the caller's loop.
		/// </summary>
		public delegate void SelectorDelegate(DbDataReader r);

		/// <summary>
		/// Must bind the parameters, when given, and the timeout to a command on the given
		/// connection. Execute, Select and SelectValue pass the query through FormatQuery first,
		/// while Insert and Update pass their generated SQL directly.
		/// </summary>
		protected abstract TCommand CreateCommand(string query, TConnection connection, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0);

		/// <summary>
		/// The overloads without a connection argument dispose this connection at the end of their
		/// using block, including when an exception is thrown.
		/// </summary>
		protected abstract TConnection OpenConnection();

		/// <summary>
		/// Every SelectDataTable and SelectDataRow call ends in this method.
		/// </summary>
		public abstract DataSet Select(TConnection connection, string query, Dictionary<string, object> parameters, int timeoutMilliseconds);

		public string ConnectionString { get; private set; }

		/// <summary>
		/// Reads the named entry from the application's connectionStrings configuration; an unknown
		/// name throws SettingsPropertyNotFoundException.
		/// </summary>
		public DbHelperBase(string name)
		{
			ConnectionStringSettings connectionStringSettings = ConfigurationManager.ConnectionStrings[name];
			if (connectionStringSettings == null)
			{
				throw new SettingsPropertyNotFoundException();
			}
			ConnectionString = connectionStringSettings.ConnectionString;
		}

		/// <summary>
		/// Returns the key unchanged; derived classes may override it.
		/// </summary>
		protected virtual string FormatValue(string key)
		{
			return key;
		}

		/// <summary>
		/// Identity in the base class. Table and column names in the generated INSERT, UPDATE and
		/// Merge SQL pass through here, so an override that quotes identifiers changes every
		/// generated statement.
		/// </summary>
		protected virtual string FormatField(string key)
		{
			return key;
		}

		/// <summary>
		/// Doubles single quotes and turns the platform line break into a bare line feed, so
		/// O'Brien becomes O''Brien inside the quoted literal built by FormatRowValue; null stays
		/// null.
		/// </summary>
		protected virtual string FormatStringValue(string value)
		{
			if (value == null)
			{
				return null;
			}
			return value.Replace("'", "''").Replace(Environment.NewLine, "\n");
		}

		/// <summary>
		/// Applied to caller-supplied SQL in Execute, Select and SelectValue; identity in the base
		/// class.
		/// </summary>
		protected virtual string FormatQuery(string text)
		{
			return text;
		}

		/// <summary>
		/// Uses the same column filter as GetColumnNames, passes each name through FormatField and
		/// joins them with commas, e.g. id,name.
		/// </summary>
		protected virtual string FormatFields(DataTable table, bool includeReadOnlyColumns = true, bool includePrimaryKeyColumns = true)
		{
			return string.Join(",", GetColumnNames(table, includeReadOnlyColumns, includePrimaryKeyColumns).Select((string r) => FormatField(r)).ToArray());
		}

		/// <summary>
		/// Turns one cell into SQL literal text. Null and DBNull give NULL, strings are quoted
		/// after FormatStringValue, and DateTime is written as yyyy-MM-ddTHH:mm:ss.fff in the
		/// invariant culture. Anything else goes through invariant Convert.ToString, so 1.5 stays
		/// 1.5 in any locale. type is the column's entry from GetTableSchema or null, and first is
		/// true only for the first row.
		/// </summary>
		protected virtual string FormatRowValue(object obj, string type, bool first)
		{
			if (obj == null || obj.GetType() == typeof(DBNull))
			{
				return "NULL";
			}
			if (obj.GetType() == typeof(string))
			{
				return "'" + FormatStringValue((string)obj) + "'";
			}
			if (obj.GetType() == typeof(DateTime))
			{
				return "'" + ((DateTime)obj).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
			}
			return Convert.ToString(obj, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Builds the VALUES body: one parenthesised group per row, joined by commas, e.g.
		/// (1,'a'),(2,NULL). Columns pass the same IsColumnIncluded test as GetColumnNames, so with
		/// equal flags the values line up with the field list.
		/// </summary>
		protected virtual string FormatRows(DataTable table, bool includeReadOnlyColumns = true, bool includePrimaryKeyColumns = true)
		{
			// Looked up once per call, not once per row. The base class returns null, so no type
			// reaches FormatRowValue.
			Dictionary<string, string> tableSchema = GetTableSchema(table.TableName);
			HashSet<DataColumn> primaryKeyColumns = (table.PrimaryKey != null) ? new HashSet<DataColumn>(table.PrimaryKey) : new HashSet<DataColumn>();
			System.Text.StringBuilder rowsText = new System.Text.StringBuilder();
			foreach (DataRow row in table.Rows)
			{
				// Read before the separator is appended, so it is true only while nothing has been
				// written yet, that is, for the first row.
				bool first = rowsText.Length == 0;
				if (rowsText.Length > 0)
				{
					rowsText.Append(",");
				}
				List<string> rowValues = new List<string>();
				foreach (DataColumn column in table.Columns)
				{
					if (IsColumnIncluded(column, includeReadOnlyColumns, includePrimaryKeyColumns, primaryKeyColumns))
					{
						rowValues.Add(FormatRowValue(row[column], (tableSchema != null && tableSchema.ContainsKey(column.ColumnName)) ? tableSchema[column.ColumnName] : null, first));
					}
				}
				rowsText.AppendFormat("({0})", string.Join(",", rowValues));
			}
			return rowsText.ToString();
		}

		/// <summary>
		/// Returns names in the table's column order, keeping only the columns that
		/// IsColumnIncluded accepts.
		/// </summary>
		protected virtual string[] GetColumnNames(DataTable table, bool includeReadOnlyColumns = true, bool includePrimaryKeyColumns = true)
		{
			HashSet<DataColumn> primaryKeyColumns = (table.PrimaryKey != null) ? new HashSet<DataColumn>(table.PrimaryKey) : new HashSet<DataColumn>();
			List<string> columnNames = new List<string>();
			foreach (DataColumn column in table.Columns)
			{
				if (IsColumnIncluded(column, includeReadOnlyColumns, includePrimaryKeyColumns, primaryKeyColumns))
				{
					columnNames.Add(column.ColumnName);
				}
			}
			return columnNames.ToArray();
		}

		/// <summary>
		/// The base class returns null. An override may map column names to a type string that
		/// FormatRows passes to FormatRowValue.
		/// </summary>
		protected virtual Dictionary<string, string> GetTableSchema(string table)
		{
			return null;
		}

		/// <summary>
		/// Key membership is tested first, so a key column that is also read-only follows
		/// includePrimaryKeyColumns alone. A column that is neither key nor read-only is always
		/// kept.
		/// </summary>
		protected static bool IsColumnIncluded(DataColumn column, bool includeReadOnlyColumns, bool includePrimaryKeyColumns, HashSet<DataColumn> primaryKeyColumns)
		{
			if (primaryKeyColumns.Contains(column))
			{
				return includePrimaryKeyColumns;
			}
			if (column.ReadOnly)
			{
				return includeReadOnlyColumns;
			}
			return true;
		}

		/// <summary>
		/// With a limit of 0 or less, or no more rows than the limit, the whole table goes to
		/// callback once. Otherwise rows are copied in slices: 2500 rows with limit 1000 give
		/// slices of 1000, 1000 and 500, so callback runs three times and the sum of its counts is
		/// returned.
		/// </summary>
		protected static int Partition(DataTable table, int limit, PartitionDelegate callback)
		{
			if (limit > 0 && table.Rows.Count > limit)
			{
				int affectedRows = 0;
				for (int i = 0; i < table.Rows.Count; i += limit)
				{
					// Clone copies columns and constraints but no rows; ImportRow then copies each
					// selected row into the slice.
					DataTable subset = table.Clone();
					foreach (DataRow item in table.AsEnumerable().OfType<DataRow>().Skip(i)
						.Take(limit))
					{
						subset.ImportRow(item);
					}
					if (subset.Rows.Count > 0)
					{
						affectedRows += callback(subset);
					}
				}
				return affectedRows;
			}
			return callback(table);
		}

		/// <summary>
		/// Returns the count reported by ExecuteNonQuery.
		/// </summary>
		public int Execute(TConnection connection, string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			return CreateCommand(FormatQuery(query), connection, parameters, timeoutMilliseconds).ExecuteNonQuery();
		}

		public int Execute(TConnection connection, string query, object value, int timeoutMilliseconds = 0)
		{
			return Execute(connection, query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		/// <summary>
		/// Opens a connection for this one call and disposes it afterwards.
		/// </summary>
		public int Execute(string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return Execute(connection, query, parameters, timeoutMilliseconds);
			}
		}

		public int Execute(string query, object value, int timeoutMilliseconds = 0)
		{
			return Execute(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		/// <summary>
		/// Builds INSERT INTO name (fields) VALUES (...),(...) with the values written as literals,
		/// runs one statement per partition slice and returns the summed counts. An empty table
		/// returns 0 without contacting the database. All columns are written, including key and
		/// read-only ones, and the name and field list are built once and reused for every slice.
		/// </summary>
		public int Insert(TConnection connection, DataTable table, int partition = 0, int timeoutMilliseconds = 0)
		{
			if (table.Rows.Count > 0)
			{
				string tableName = FormatField(table.TableName);
				string fieldNames = FormatFields(table);
				return Partition(table, partition, delegate(DataTable subset)
				{
					string valueText = FormatRows(subset);
					string query = $"INSERT INTO {tableName} ({fieldNames}) VALUES {valueText}";
					return CreateCommand(query, connection, null, timeoutMilliseconds).ExecuteNonQuery();
				});
			}
			return table.Rows.Count;
		}

		public int Insert(DataTable table, int partition = 0, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return Insert(connection, table, partition, timeoutMilliseconds);
			}
		}

		/// <summary>
		/// Requires a single key column; a table with more than one key column throws
		/// InvalidOperationException. Each slice runs one UPDATE that joins the literal rows by
		/// key, e.g. SET name=b.name ... WHERE a.id = b.id.
		/// </summary>
		public int Update(TConnection connection, DataTable table, int partition = 0, int timeoutMilliseconds = 0)
		{
			if (table.PrimaryKey == null || table.PrimaryKey.Length > 1)
			{
				throw new InvalidOperationException();
			}
			if (table.Rows.Count > 0)
			{
				// Marks the key columns read-only on the caller's table, and the change stays
				// after the call.
				foreach (DataColumn dataColumn in table.PrimaryKey)
				{
					dataColumn.ReadOnly = true;
				}
				string tableName = FormatField(table.TableName);
				// Leaves out key and read-only columns, so the key is used for matching but never
				// assigned.
				string assignments = string.Join(",", GetColumnNames(table, false, false).Select((string r) => $"{FormatField(r)}=b.{FormatField(r)}").ToArray());
				// Keeps the key, because key membership is checked before ReadOnly, but drops
				// other read-only columns. This matches FormatRows(subset, false) column for
				// column.
				string fieldNames = FormatFields(table, false);
				// The raw column name, not passed through FormatField, is used in the WHERE
				// clause.
				string key = table.PrimaryKey[0].ColumnName;
				return Partition(table, partition, delegate(DataTable subset)
				{
					string valueText = FormatRows(subset, false);
					string query = $"UPDATE {tableName} a SET {assignments} FROM (VALUES {valueText}) b({fieldNames}) WHERE a.{key} = b.{key}";
					return CreateCommand(query, connection, null, timeoutMilliseconds).ExecuteNonQuery();
				});
			}
			return table.Rows.Count;
		}

		public int Update(DataTable table, int partition = 0, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return Update(connection, table, partition, timeoutMilliseconds);
			}
		}

		/// <summary>
		/// Splits the rows into those whose key already exists in the table and the rest, updates
		/// the first group and inserts the second on the same connection. It returns every input
		/// key in row order. The key must be a single int column: Field&lt;int&gt; throws for other
		/// column types or a null key.
		/// </summary>
		public int[] Merge(TConnection connection, DataTable table, int partition = 0, int timeoutMilliseconds = 0)
		{
			if (table.PrimaryKey == null || table.PrimaryKey.Length > 1)
			{
				throw new InvalidOperationException();
			}
			string key = table.PrimaryKey[0].ColumnName;
			int[] keys = table.AsEnumerable().Select((DataRow r) => r.Field<int>(key)).ToArray();
			// An empty table returns an empty array before any query runs.
			if (keys.Length == 0)
			{
				return keys;
			}
			// Keys go into the IN list as integer literals, e.g. IN (1,2,3).
			string query = $"SELECT {FormatField(key)} FROM {FormatField(table.TableName)} WHERE {FormatField(key)} IN ({string.Join(",", keys)})";
			HashSet<int> existingKeys = new HashSet<int>(SelectArray<int>(connection, query));
			DataTable rowsToUpdate = table.Clone();
			DataTable rowsToInsert = table.Clone();
			foreach (DataRow row in table.Rows)
			{
				if (existingKeys.Contains(row.Field<int>(key)))
				{
					rowsToUpdate.ImportRow(row);
				}
				else
				{
					rowsToInsert.ImportRow(row);
				}
			}
			// The counts from Update and Insert are discarded. Both calls return 0 without running
			// a statement when their group is empty.
			Update(connection, rowsToUpdate, partition, timeoutMilliseconds);
			Insert(connection, rowsToInsert, partition, timeoutMilliseconds);
			return keys;
		}

		public int[] Merge(DataTable table, int partition = 0, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return Merge(connection, table, partition, timeoutMilliseconds);
			}
		}

		/// <summary>
		/// Runs the query as a reader, calls selector once per row and returns the number of rows
		/// read. Only the first result set is visited.
		/// </summary>
		public int Select(TConnection connection, string query, Dictionary<string, object> parameters, SelectorDelegate selector, int timeoutMilliseconds = 0)
		{
			int rowCount = 0;
			using (DbDataReader dbDataReader = CreateCommand(FormatQuery(query), connection, parameters, timeoutMilliseconds).ExecuteReader())
			{
				while (dbDataReader.Read())
				{
					selector(dbDataReader);
					rowCount++;
				}
				dbDataReader.Close();
			}
			return rowCount;
		}

		public int Select(TConnection connection, string query, SelectorDelegate selector, int timeoutMilliseconds = 0)
		{
			return Select(connection, query, null, selector, timeoutMilliseconds);
		}

		public int Select(string query, Dictionary<string, object> parameters, SelectorDelegate selector, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return Select(connection, query, parameters, selector, timeoutMilliseconds);
			}
		}

		public int Select(string query, SelectorDelegate selector, int timeoutMilliseconds = 0)
		{
			return Select(query, null, selector, timeoutMilliseconds);
		}

		public int Select(string query, object value, SelectorDelegate selector, int timeoutMilliseconds = 0)
		{
			return Select(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, selector, timeoutMilliseconds);
		}

		/// <summary>
		/// Binds the single value under the key "value" and hands off to the abstract DataSet
		/// Select.
		/// </summary>
		public DataSet Select(TConnection connection, string query, object value, int timeoutMilliseconds = 0)
		{
			return Select(connection, query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		public DataSet Select(string query, Dictionary<string, object> parameters, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return Select(connection, query, parameters, timeoutMilliseconds);
			}
		}

		public DataSet Select(string query, object value, int timeoutMilliseconds = 0)
		{
			return Select(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		/// <summary>
		/// Collects column 0 of each row. The (T) cast unboxes, so T must match the provider's type
		/// exactly: a long column read as int throws InvalidCastException, and a DBNull cell throws
		/// unless T is object.
		/// </summary>
		public T[] SelectArray<T>(TConnection connection, string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			List<T> result = new List<T>();
			Select(connection, query, parameters, delegate(DbDataReader r)
			{
				result.Add((T)r[0]);
			}, timeoutMilliseconds);
			return result.ToArray();
		}

		public T[] SelectArray<T>(TConnection connection, string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectArray<T>(connection, query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		public T[] SelectArray<T>(string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return SelectArray<T>(connection, query, parameters, timeoutMilliseconds);
			}
		}

		public T[] SelectArray<T>(string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectArray<T>(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		/// <summary>
		/// Column 0 becomes the key and column 1 the value. A repeated key throws ArgumentException
		/// from Dictionary.Add, and the casts follow the same exact-type rule as SelectArray.
		/// </summary>
		public Dictionary<T1, T2> SelectDictionary<T1, T2>(TConnection connection, string query, Dictionary<string, object> parameters, int timeoutMilliseconds = 0)
		{
			Dictionary<T1, T2> result = new Dictionary<T1, T2>();
			Select(connection, query, parameters, delegate(DbDataReader r)
			{
				result.Add((T1)r[0], (T2)r[1]);
			}, timeoutMilliseconds);
			return result;
		}

		public Dictionary<T1, T2> SelectDictionary<T1, T2>(TConnection connection, string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectDictionary<T1, T2>(connection, query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		public Dictionary<T1, T2> SelectDictionary<T1, T2>(string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return SelectDictionary<T1, T2>(connection, query, parameters, timeoutMilliseconds);
			}
		}

		public Dictionary<T1, T2> SelectDictionary<T1, T2>(string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectDictionary<T1, T2>(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		/// <summary>
		/// Returns the first row of the first table, or null when the query returns no table or no
		/// rows.
		/// </summary>
		public DataRow SelectDataRow(TConnection connection, string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			DataTable dataTable = SelectDataTable(connection, query, parameters, timeoutMilliseconds);
			if (dataTable == null || dataTable.Rows.Count <= 0)
			{
				return null;
			}
			return dataTable.Rows[0];
		}

		public DataRow SelectDataRow(TConnection connection, string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectDataRow(connection, query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		public DataRow SelectDataRow(string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return SelectDataRow(connection, query, parameters, timeoutMilliseconds);
			}
		}

		public DataRow SelectDataRow(string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectDataRow(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		/// <summary>
		/// Returns the first table of the DataSet from the abstract Select, or null when there is
		/// none.
		/// </summary>
		public DataTable SelectDataTable(TConnection connection, string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			DataSet dataSet = Select(connection, query, parameters, timeoutMilliseconds);
			if (dataSet.Tables.Count <= 0)
			{
				return null;
			}
			return dataSet.Tables[0];
		}

		public DataTable SelectDataTable(TConnection connection, string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectDataTable(connection, query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		public DataTable SelectDataTable(string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return SelectDataTable(connection, query, parameters, timeoutMilliseconds);
			}
		}

		public DataTable SelectDataTable(string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectDataTable(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		/// <summary>
		/// Uses ExecuteScalar, so only the first column of the first row counts. Null or DBNull
		/// gives default(T), e.g. 0 for int. A long result requested as int is converted, and a
		/// value outside the int range throws OverflowException; any other type mismatch fails the
		/// unboxing cast.
		/// </summary>
		public T SelectValue<T>(TConnection connection, string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			object result = CreateCommand(FormatQuery(query), connection, parameters, timeoutMilliseconds).ExecuteScalar();
			if (result == null || result == DBNull.Value)
			{
				return default(T);
			}
			if (typeof(T) == typeof(int) && result.GetType() == typeof(long))
			{
				return (T)Convert.ChangeType(result, typeof(int));
			}
			return (T)result;
		}

		public T SelectValue<T>(TConnection connection, string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectValue<T>(connection, query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}

		public T SelectValue<T>(string query, Dictionary<string, object> parameters = null, int timeoutMilliseconds = 0)
		{
			using (TConnection connection = OpenConnection())
			{
				return SelectValue<T>(connection, query, parameters, timeoutMilliseconds);
			}
		}

		/// <summary>
		/// Binds the single value under the key "value" and opens its own connection through the
		/// overload above.
		/// </summary>
		public T SelectValue<T>(string query, object value, int timeoutMilliseconds = 0)
		{
			return SelectValue<T>(query, new Dictionary<string, object> { 
			{
				"value",
				value
			} }, timeoutMilliseconds);
		}
	}
}

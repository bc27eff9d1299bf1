/*
 * Writes rows through the library's PostgreSQL helpers and reads them back with Npgsql by process
 * id to check every column. Each test uses a new GUID process id, and ReadRow asserts exactly one
 * row, so rows left by earlier runs cannot interfere. The AutoMatch_PG and TrafficCOP_PG
 * connection strings come from the test App.config.
 */
using System;
using System.Configuration;
using Npgsql;
using WeldeMex.PriteRel.Lib;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    // Needs the local PostgreSQL with src/Sql/postgres.sql loaded (.ci/run does it; see README).
    public class PostgresTests
    {
        private static object[] ReadRow(string connectionName, string sql, string processID)
        {
            using (var conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings[connectionName].ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("p", processID);
                using (var reader = cmd.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    Assert.False(reader.Read());
                    return row;
                }
            }
        }

        /// <summary>
        /// This column order sets the indexes the asserts use; errormessage, for example, is index
        /// 5.
        /// </summary>
        private const string AutoMatchSql = "SELECT searchresultscount, sellerid, productid, externalipaddress, requestdatetime, errormessage, contentpackage FROM automatchresult WHERE processid = @p";

        [Fact]
        public void AutoMatchResultIsStored()
        {
            string processID = Guid.NewGuid().ToString();
            // The request time is the last argument but the fifth column read back, so the
            // expected array follows the SELECT order, not the argument order.
            new DbHelper_Postgre().InsertAutoMatchResultPostgres(processID, 7, 12, 345678, "10.1.2.3", "no offer matched", "{\"offers\":[]}", new DateTime(2026, 3, 9, 17, 45, 30));

            // 7, 12 and 345678 land in searchresultscount, sellerid and productid, in that order.
            Assert.Equal(new object[] { 7, 12, 345678, "10.1.2.3", new DateTime(2026, 3, 9, 17, 45, 30), "no offer matched", "{\"offers\":[]}" }, ReadRow("AutoMatch_PG", AutoMatchSql, processID));
        }

        [Fact]
        public void AutoMatchErrorMessageOver500IsCut()
        {
            var helper = new DbHelper_Postgre();
            string longID = Guid.NewGuid().ToString(), exactID = Guid.NewGuid().ToString();
            // The message is 600 characters: 450 "x" followed by 150 "y".
            string message = new string('x', 450) + new string('y', 150);
            helper.InsertAutoMatchResultPostgres(longID, 0, 1, 2, "127.0.0.1", message, "", DateTime.Today);
            helper.InsertAutoMatchResultPostgres(exactID, 0, 1, 2, "127.0.0.1", message.Substring(0, 500), "", DateTime.Today);

            // A message over 500 characters is stored as its first 499, while exactly 500 is kept
            // whole.
            Assert.Equal(message.Substring(0, 499), ReadRow("AutoMatch_PG", AutoMatchSql, longID)[5]);
            Assert.Equal(message.Substring(0, 500), ReadRow("AutoMatch_PG", AutoMatchSql, exactID)[5]);
        }

        [Fact]
        public void WebRequestDebugRecordIsStored()
        {
            string processID = Guid.NewGuid().ToString();
            // 3, 12 and 345678 land in processtypeid, sellerid and productid. 250 and 40960 are
            // the response time in ms and the size in bytes. The status is stored as the text
            // "200", and the empty error message is stored as an empty string, not null.
            new TrafficCopHelper().InsertDbUpdateDebugRecordPostgres(processID, 3, 12, 345678, "http://127.0.0.1/p?id=1", "10.1.2.3", "PriteRelBot/1.0", 250, 40960, "200", "", new DateTime(2026, 3, 9, 23, 59, 59));

            object[] row = ReadRow("TrafficCOP_PG", "SELECT processtypeid, sellerid, productid, fetchurl, externalipaddress, requestagentstring, responsetimems, responsesizebytes, responsestatuscode, errormessage, requestdatetime FROM webrequest WHERE processid = @p", processID);
            Assert.Equal(new object[] { 3, 12, 345678, "http://127.0.0.1/p?id=1", "10.1.2.3", "PriteRelBot/1.0", 250, 40960, "200", "", new DateTime(2026, 3, 9, 23, 59, 59) }, row);
        }
    }
}

/*
 * Covers the parts of IPUHelper and MsSqlDbHelper that need no SQL Server or MSMQ. These are the
 * two-way mapping between priority levels and MessagePriority, and how a SqlCommand is built.
 */
using System.Data.SqlClient;
using System.Messaging;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Types;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    // Jobs 21-32 need SQL Server or MSMQ; these are the parts of them that run without either.
    public class SqlServerQueueTests
    {
        [Fact]
        public void MessagePriorityMapsBothWays()
        {
#pragma warning disable 618
            var ipu = new IPUHelper();
#pragma warning restore 618
            Assert.Equal(MessagePriority.Lowest, ipu.SetMessagePriority((int)PriorityLevels.Lowest));
            Assert.Equal(MessagePriority.Normal, ipu.SetMessagePriority((int)PriorityLevels.Medium));
            Assert.Equal(MessagePriority.Highest, ipu.SetMessagePriority((int)PriorityLevels.Highest));
            // An int outside the known levels falls back to Lowest.
            Assert.Equal(MessagePriority.Lowest, ipu.SetMessagePriority(99));
            // For levels 1 to 8 the two overloads undo each other: level, then priority, then the
            // same level.
            for (int level = 1; level <= 8; level++)
                Assert.Equal(level, ipu.SetMessagePriority(ipu.SetMessagePriority(level)));
            // An unknown MessagePriority maps to the Highest level.
            Assert.Equal((int)PriorityLevels.Highest, ipu.SetMessagePriority((MessagePriority)99));
        }

        /// <summary>
        /// Exposes the protected CreateCommand; the connection passed to it is never opened.
        /// </summary>
        class CommandProbe : MsSqlDbHelper
        {
            public CommandProbe() : base("Avalon") { }
            public SqlCommand Create(string query, int timeoutMilliseconds) => CreateCommand(query, new SqlConnection(), null, timeoutMilliseconds);
        }

        [Fact]
        public void MsSqlCommandTimeoutIsInSeconds()
        {
            var probe = new CommandProbe();
            // Milliseconds become seconds, so 45000 gives 45. A name with no spaces becomes a
            // stored procedure call.
            SqlCommand command = probe.Create("spProductList", 45000);
            Assert.Equal(45, command.CommandTimeout);
            Assert.Equal(System.Data.CommandType.StoredProcedure, command.CommandType);
            // A 500 ms timeout still gives 1 second, and 0 leaves SqlCommand's default of 30.
            Assert.Equal(1, probe.Create("spProductList", 500).CommandTimeout);
            Assert.Equal(30, probe.Create("SELECT 1", 0).CommandTimeout);
        }
    }
}

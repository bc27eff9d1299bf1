/*
 * Records one row per product match and batch pair in the SpuSessionDebug table and stamps it with
 * server-side times as the item passes through pipeline stages. A static flag, read once from the
 * DebugSpu app setting, gates every public method, so when the setting is absent or not a boolean
 * they all return without touching the database. CreateNewSession inserts the row only if
 * GetSessionId finds none. The Set methods then update single columns of that row through two
 * private helpers, which differ only in whether they bind a @value parameter. Each call opens and
 * disposes its own connection, and exceptions are written to the console rather than rethrown.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace WeldeMex.PriteRel.SpuSessionDebugging
{
    public sealed class SpuSessionDebugDataAccess : ISpuSessionDebugDataAccess
    {
        /// <summary>
        /// Shared by all instances and set once by the static constructor; it stays false unless
        /// the setting parses as a boolean.
        /// </summary>
        private static readonly bool enabled;

        /// <summary>
        /// Kept per instance; each helper builds a fresh SqlConnection from it, so no connection
        /// outlives a single call.
        /// </summary>
        private readonly string connectionString;

        static SpuSessionDebugDataAccess()
        {
            // bool.TryParse accepts "true" or "false" in any case; for a missing key (null) or
            // text such as "1" it returns false and leaves enabled false, which makes every public
            // method a no-op.
            bool.TryParse(ConfigurationManager.AppSettings["DebugSpu"], out enabled);
        }

        public SpuSessionDebugDataAccess(string connectionString)
        {
            this.connectionString = connectionString;
        }

        private static bool IsEnabled => enabled;

        /// <summary>
        /// Not gated by IsEnabled and not wrapped in try, so a database failure here propagates to
        /// the caller, which in CreateNewSession is the surrounding catch.
        /// </summary>
        private long GetSessionId(int productMatchId, long batchId)
        {
            long session_id = 0;

            using (SqlConnection _conn = new SqlConnection(connectionString))
            {
                _conn.Open();

                // ISNULL turns "no matching row" into 0, so ExecuteScalar yields a value rather
                // than DBNull, and 0 means no session exists yet for the pair.
                using (SqlCommand _cmd = new SqlCommand(
                    "SELECT ISNULL((SELECT id FROM SpuSessionDebug WHERE product_match_id = @productMatchId AND batch_id = @batchId), 0)",
                    _conn))
                {
                    _cmd.Parameters.AddWithValue("@productMatchId", productMatchId);
                    _cmd.Parameters.AddWithValue("@batchId", batchId);
                    _cmd.CommandType = CommandType.Text;

                    session_id = (long)_cmd.ExecuteScalar();
                }
            }
            return session_id;
        }

        /// <summary>
        /// Must run before the Set methods for the same pair: they only UPDATE, so without this row
        /// they change nothing and report no error.
        /// </summary>
        public void CreateNewSession(PipelineType pipelineType, int productMatchId, int productId, int sellerId, long batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            try
            {
                long session_id = GetSessionId(productMatchId, batchId);
                // An existing row makes a repeated call return early and keeps queued_time at its
                // first value; for example, two calls with productMatchId 7 and batchId 3 insert
                // only once.
                if (session_id != 0)
                {
                    return;
                }

                using (SqlConnection _conn = new SqlConnection(connectionString))
                {
                    _conn.Open();

                    if (session_id == 0)
                    {
                        // queued_time comes from the database server's GETDATE rather than the
                        // application clock, as do all the Set timestamps, so every time in a row
                        // is read from the same clock.
                        using (SqlCommand _cmd = new SqlCommand(
                            @"INSERT INTO SpuSessionDebug (
                                pipeline,
                                product_match_id,
                                product_id,
                                seller_id,
                                batch_id,
                                queued_time
                            ) VALUES (
                                @pipeline, 
                                @productMatchId, 
                                @productId, 
                                @sellerId, 
                                @batchId,
                                GETDATE()
                            )",
                            _conn))
                        {
                            // The enum is stored as its integer value, so renumbering PipelineType
                            // members changes the meaning of rows already written.
                            _cmd.Parameters.AddWithValue("@pipeline", (int)pipelineType);
                            _cmd.Parameters.AddWithValue("@productMatchId", productMatchId);
                            _cmd.Parameters.AddWithValue("@productId", productId);
                            _cmd.Parameters.AddWithValue("@sellerId", sellerId);
                            _cmd.Parameters.AddWithValue("@batchId", batchId);
                            _cmd.CommandType = CommandType.Text;

                            _cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Swallowed so that a tracing failure never interrupts the caller's work; the only
                // record of it is this console line.
                Console.WriteLine($"Error updating SPU Debug Session: {e}");
            }
        }

        /// <summary>
        /// Each timing setter follows the same pattern: return when disabled, otherwise overwrite
        /// one column with the server time; calling the same setter again replaces the earlier
        /// time.
        /// </summary>
        public void SetData3FetchTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET fetch_time_ds3 = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetData2FetchTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET fetch_time_ds2 = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetData3SaveTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET save_time_ds3 = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetData2SaveTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET save_time_ds2 = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetPostProcessReceiveTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET cv6pp_receive_time = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetPostProcessCompleteTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET cv6pp_complete_time = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetUpdateDbReceiveTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET updatedb_receive_time = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetUpdateDbCompleteTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET updatedb_complete_time = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetMapMonitorReceiveTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET mapmonitor_receive_time = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetMapMonitorCompleteTime(int productMatchId, int batchId)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET mapmonitor_complete_time = GETDATE() 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSessionDate(query, productMatchId, batchId);
        }

        public void SetErrorMessage(int productMatchId, int batchId, string error)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET error = @value 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSession(query, productMatchId, batchId, error);
        }

        public void SetCheckCode(int productMatchId, int batchId, int checkCode)
        {
            if (!IsEnabled)
            {
                return;
            }

            var query =
                @"UPDATE SpuSessionDebug 
                SET checkcode = @value 
                WHERE product_match_id = @productMatchId and batch_id = @batchId";

            UpdateSpuDebugSession(query, productMatchId, batchId, checkCode);
        }

        /// <summary>
        /// value is typed object, so AddWithValue infers the SQL parameter type from its runtime
        /// type: a string for the error text, an int for the check code.
        /// </summary>
        private void UpdateSpuDebugSession(string query, int productMatchId, int batchId, object value)
        {
            try
            {
                using (SqlConnection _conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand _cmd = new SqlCommand(query, _conn))
                    {
                        _cmd.Parameters.AddWithValue("@productMatchId", productMatchId);
                        _cmd.Parameters.AddWithValue("@batchId", batchId);
                        _cmd.Parameters.AddWithValue("@value", value);
                        _cmd.CommandType = CommandType.Text;

                        // Opening only after the parameters are bound keeps the connection open
                        // just for the single ExecuteNonQuery.
                        _conn.Open();
                        _cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error updating SPU Debug Session: {e}");
            }
        }

        private void UpdateSpuDebugSessionDate(string query, int productMatchId, int batchId)
        {
            try
            {
                using (SqlConnection _conn = new SqlConnection(connectionString))
                {
                    using (SqlCommand _cmd = new SqlCommand(query, _conn))
                    {
                        _cmd.Parameters.AddWithValue("@productMatchId", productMatchId);
                        _cmd.Parameters.AddWithValue("@batchId", batchId);
                        _cmd.CommandType = CommandType.Text;

                        _conn.Open();
                        _cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                // As in the other helpers, a failure only reaches the console and the caller
                // carries on unaware.
                Console.WriteLine($"Error updating SPU Debug Session: {e}");
            }
        }
    }
}

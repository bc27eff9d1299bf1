/*
 * Wraps SQL Server stored procedures and free-form commands behind one helper object. The DbHelper
 * constructor reads the "Avalon" connection string from configuration once and gives it to four
 * nested data-access classes (products, content providers, categories, QuaneLor), which callers
 * reach through read-only properties. Nearly every method follows the same path: create a
 * SqlConnection and SqlCommand, name a three-part stored procedure, bind named parameters (often
 * leaving optional ones out when they are empty or not positive), open, execute, and close the
 * connection in a finally block. No connection or command outlives a call, so the methods are
 * independent and can be called in any order. DbHelper's own methods add a seller update,
 * caller-supplied command execution, and an sp_who2 session report that is emailed and logged.
 */
using System;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using WeldeMex.PriteRel.Types;

namespace WeldeMex.PriteRel.Lib
{
    /// <summary>
    /// Database Helper Library
    /// </summary>
    public class DbHelper
    {
        /// <summary>
        /// Set once in the constructor and shared with all four nested helpers. DbHelper's own
        /// SellerUpdate, ExecuteCommand, ExecuteScaler and ExecuteScalerInt also use it, while
        /// ExecuteDBDiagnostics reads its own connection strings from configuration.
        /// </summary>
        private string dbConnectionString;
        /// <summary>
        /// The four helper instances are created once per DbHelper and the properties return them
        /// as they are, so every caller of the same DbHelper works with the same objects. None of
        /// them holds an open connection between calls.
        /// </summary>
        private ProductDB product;
        private ContentProviderDB contentProviderDataAccess;
        private CategoryDB category;
        private QuaneLorDB quanelor;

        public DbHelper()
        {
            // ConfigurationManager returns null when no "Avalon" entry exists, so reading
            // .ConnectionString then throws a NullReferenceException and construction fails before
            // any helper is built.
            dbConnectionString = ConfigurationManager.ConnectionStrings["Avalon"].ConnectionString;

            // Each helper stores its own reference to this string. Because strings are immutable
            // and the reference is copied, assigning a new value to dbConnectionString later would
            // not change the connection string the helpers use.
            product = new ProductDB(dbConnectionString);
            contentProviderDataAccess = new ContentProviderDB(dbConnectionString);
            category = new CategoryDB(dbConnectionString);
            quanelor = new QuaneLorDB(dbConnectionString);
        }

        /// <summary>
        /// Returns the ProductDB built in the constructor. No new instance or connection is made on
        /// each access.
        /// </summary>
        public ProductDB ProductDBHelper
        {
            get { return product; }
        }

        public ContentProviderDB ContentProviderDataAccess
        {
            get { return contentProviderDataAccess; }
        }

        public CategoryDB CategoryDBHelper
        {
            get { return category; }
        }

        public QuaneLorDB QuaneLorDBHelper
        {
            get { return quanelor; }
        }

        /// <summary>
        /// Product Database Helper Class
        /// </summary>
        public class ProductDB
        {
            /// <summary>
            /// Connection string handed in by the owner. Each method below opens its own
            /// SqlConnection from it, so the instance keeps no connection between calls.
            /// </summary>
            private string dbConnectionString;
            /// <summary>
            /// Seconds, assigned to CommandTimeout by every method in this class except
            /// ProductInsert, which uses 0. Because it is a public const, code that reads it
            /// compiles in the value 30.
            /// </summary>
            public const int COMMAND_TIMEOUT = 30;

            public ProductDB(string _dbConnectionString)
            {
                // No check happens here. A null or malformed string only fails when a method
                // assigns it to a connection or opens that connection.
                dbConnectionString = _dbConnectionString;
            }

            /// <summary>
            /// Takes a UPC code and returns the matching product or 0 if none found
            /// </summary>
            /// <param name="UPC"></param>
            /// <returns></returns>
            public int LookupProductByUPC(string UPC)
            {
                // Connection and command are created before the try so the finally block can
                // always reach the connection. Nothing touches the database until Open below.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                int result = 0;

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    // The three-part name fixes the database, so the procedure runs in
                    // Weldemex_dev whatever default database the connection string names. The
                    // other methods rely on the same rule with their own database prefixes.
                    currentCommand.CommandText = "Weldemex_dev.dbo.spLookupProductByUPC";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@upc", UPC);

                    // The procedure writes the matched id into @productID. Declaring it Output
                    // with SqlDbType.Int makes ADO.NET copy the returned value into this
                    // parameter's Value when execution completes.
                    SqlParameter outputID = new SqlParameter();
                    outputID.Direction = ParameterDirection.Output;
                    outputID.ParameterName = "@productID";
                    outputID.SqlDbType = SqlDbType.Int;
                    currentCommand.Parameters.Add(outputID);

                    currentDBConnection.Open();
                    // ExecuteNonQuery is enough here because the answer comes back through the
                    // output parameter, not through a result set.
                    currentCommand.ExecuteNonQuery();

                    // Read only after execution, since output values are filled in then.
                    // SafeCast.GetDBValue receives 0 as its default argument, matching the
                    // summary's rule that a lookup with no match yields 0.
                    result = SafeCast.GetDBValue(currentCommand.Parameters["@productID"].Value, 0);
                }
                finally
                {
                    // Runs on success and on failure. The State check skips Close when Open never
                    // succeeded, and any exception from Open or from the procedure still reaches
                    // the caller after this cleanup. Every finally block in this file that has
                    // this shape behaves the same way.
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                // Reached only when the procedure ran without error. Failures come back as
                // exceptions, not as a 0 result.
                return result;
            }


            /// <summary>
            /// Gets all the Product Details for a given Product ID
            /// </summary>
            /// <param name="plpID">Product ID</param>
            /// <returns></returns>
            public DataTable GetProductDetails(int plpID)
            {
                // This is the read pattern shared by the DataTable-returning methods: command,
                // adapter and an empty table are created first, the adapter fills the table, and
                // the finally block closes the connection.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                // Created before the try, so a product id that matches nothing still returns a
                // table with zero rows rather than null.
                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    // The parameter name must match what this procedure declares. The read
                    // procedures in this class differ: most take @plpid, spProductVersionList
                    // takes @plpID, and spProductMfgPartNumMatrixList takes @plp_id.
                    currentCommand.CommandText = "WeldeMex_dev.dbo.spProductGetAllDetails_v3";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);

                    // Opening before Fill matters for cleanup. A DataAdapter leaves a connection
                    // open after Fill if it was already open, so the finally block below is what
                    // closes it.
                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    // Fill loads the procedure's first result set into the table, taking column
                    // names and types from that result.
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                // Returned after the connection is closed. The DataTable holds its rows in memory,
                // so the caller needs no open connection to read them.
                return currentDataTable;
            }

            /// <summary>
            /// Gets ProductGame details for a given Product ID
            /// </summary>
            /// <param name="plpID"></param>
            /// <returns></returns>
            public DataTable GetProductGameDetails(int plpID)
            {
                // Same read pattern as GetProductDetails, but the procedure lives in the CM
                // database, so the login behind the shared connection string must be able to run
                // procedures there as well.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductGameGetAllDetails";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);

                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                return currentDataTable;
            }

            #region Product Alternate MFG Part Numbers methods

            /// <summary>
            /// Get ProductAlternate Manufacturer Part Numbers for a given PLP_ID from the Database
            /// </summary>
            /// <param name="plpID">Product ID</param>
            /// <returns>DataTable</returns>
            public DataTable GetProductAlternateManufacturerPartNumbers(int plpID)
            {
                // Calls spProductMfgPartNumMatrixList, which takes the product id as @plp_id with
                // an underscore, unlike the @plpid and @plpID names used by the other reads in
                // this class.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "WeldeMex_dev.dbo.spProductMfgPartNumMatrixList";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plp_id", plpID);

                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                return currentDataTable;
            }
            #endregion

            /// <summary>
            /// Gets all Version Details for a given Product ID
            /// </summary>
            /// <param name="plpID">Product ID</param>
            /// <returns>DataTable</returns>
            public DataTable GetProductVersionsList(int plpID)
            {
                // Same read pattern, binding the id as @plpID. An id with no versions gives an
                // empty table, not null.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "WeldeMex_dev.dbo.spProductVersionList";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpID", plpID);

                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                return currentDataTable;
            }

            /// <summary>
            /// Insert a new Product Alternate Manufacturer Part Number for a given PLP_ID
            /// </summary>
            /// <param name="plpID">Product ID</param>
            /// <param name="manufacturerPartNumber">Manufacturer Part Number</param>
            /// <param name="manufacturerID">Manufacturer ID/param>
            /// <returns>void</returns>
            public void ProductAlternateManufacturerPartNumberInsert(int plpID, string manufacturerPartNumber, int manufacturerID)
            {
                // This is the write pattern: no adapter or table, only ExecuteNonQuery, and the
                // row count it returns is discarded. ProductInsert calls this method once for each
                // alternate part number after the product row exists, and each call opens a
                // connection of its own.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "WeldeMex_dev.dbo.spProductMfgPartNumMatrixInsert3";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpID", plpID);
                    // For stored procedures SqlClient matches parameters by name, so the order in
                    // which they are added does not have to follow the procedure's declaration.
                    currentCommand.Parameters.AddWithValue("@manufacturerID", manufacturerID);
                    currentCommand.Parameters.AddWithValue("@manufacturerPartNumber", manufacturerPartNumber);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Update the Product Manufacturer Part Number for a given PLP_ID
            /// </summary>
            /// <param name="plpID">Product ID</param>
            /// <param name="manufacturerPartNumber">Primary Manufacturer Part Number</param>
            /// <returns>void</returns>
            public void ProductManufacturerPartNumberUpdate(int plpID, string manufacturerPartNumber)
            {
                // Unlike the Save methods below, this update sends no modifiedBy value. Only the
                // product id and the new primary part number are bound.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "WeldeMex_dev.dbo.spAdminPrimaryManufacturerPartNumberUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpID", plpID);
                    currentCommand.Parameters.AddWithValue("@primaryManufacturerPartNumber", manufacturerPartNumber);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Save Short Descriptions for the Admin Tool
            /// </summary>
            /// <param name="plpID">Product ID</param>
            /// <param name="shortDescription">Short Description</param>
            /// <param name="modifiedByID">Modified By</param>
            /// <returns>void</returns>

            public void SaveShortDescription(int plpID, string shortDescription, int modifiedByID)
            {
                // SaveShortDescription, SaveLongDescription and SaveManufacturerContent share one
                // shape. Each sends a product id, one text value and the id of the user making the
                // change to a CM procedure, runs it with ExecuteNonQuery, and returns nothing.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductShortDescriptionUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    currentCommand.Parameters.AddWithValue("@shortDescription", shortDescription);
                    currentCommand.Parameters.AddWithValue("@modifiedBy", modifiedByID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Save Long Descriptions for the Admin Tool
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="LongDescription"></param>
            /// <param name="modifiedByID"></param>
            /// <returns></returns>
            public void SaveLongDescription(int plpID, string longDescription, int modifiedByID)
            {
                // Same as SaveShortDescription apart from the procedure and the @longDescription
                // parameter. The text is sent whole, with none of the length handling that
                // SaveProductManufacturerLink applies.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductLongDescriptionUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    currentCommand.Parameters.AddWithValue("@longDescription", longDescription);
                    currentCommand.Parameters.AddWithValue("@modifiedBy", modifiedByID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Save Manufacturer Content for the Admin Tool
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="manufacturerContent"></param>
            /// <param name="modifiedByID"></param>
            /// <returns></returns>
            public void SaveManufacturerContent(int plpID, string manufacturerContent, int modifiedByID)
            {
                // Sends the content string unchanged as @manufacturerContent, together with the
                // editing user's id under @modifiedBy.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spManufacturerContentUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    currentCommand.Parameters.AddWithValue("@manufacturerContent", manufacturerContent);
                    currentCommand.Parameters.AddWithValue("@modifiedBy", modifiedByID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Remove a category within the Category Product Matrix
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="categoryID"></param>
            /// <returns></returns>
            public void RemoveCategory(int plpID, int categoryID)
            {
                // Removes the pairing of this product and category by both ids. The matching
                // insert, AssignProductToCategory, calls a procedure in the Weldemex_dev database
                // rather than CM.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spCategoryProductMatrixDelete";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    currentCommand.Parameters.AddWithValue("@categoryID", categoryID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Save Manufacturer Product Link for the Admin Tool
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="link"></param>
            /// <param name="modifiedByID"></param>
            /// <returns></returns>
            public void SaveProductManufacturerLink(int plpID, string link, int modifiedByID)
            {
                // Sends the manufacturer link for a product with the editing user's id. The length
                // rule below decides whether the link is sent as given or emptied first.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductManufacturerLinkUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    // A link longer than 999 characters is replaced by an empty string, not
                    // truncated. A 1000-character link is therefore sent as "", while one of
                    // exactly 999 characters is sent unchanged.
                    if (link.Length > 999)
                        link = string.Empty;
                    currentCommand.Parameters.AddWithValue("@manufacturerProductLink", link);
                    currentCommand.Parameters.AddWithValue("@modifiedBy", modifiedByID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Save Product upc for the Admin Tool
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="upc"></param>
            /// <param name="modifiedByID"></param>
            /// <returns></returns>
            public void SaveProductUPC(int plpID, string upc, int modifiedByID)
            {
                // Sends the UPC under @upc, the same parameter name LookupProductByUPC uses. No
                // format or length check is made on the string here.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductUPCUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    currentCommand.Parameters.AddWithValue("@upc", upc);
                    currentCommand.Parameters.AddWithValue("@modifiedBy", modifiedByID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Save Product Barcode for the Admin Tool
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="barcode"></param>
            /// <param name="modifiedByID"></param>
            public void SaveProductBarcode(int plpID, string barcode, int modifiedByID)
            {
                // Same shape as SaveProductUPC, using @barcode. ProductInsert sends a barcode at
                // creation only when it is non-empty, while this method sends whatever it is
                // given.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductBarcodeUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    currentCommand.Parameters.AddWithValue("@barcode", barcode);
                    currentCommand.Parameters.AddWithValue("@modifiedBy", modifiedByID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Save Product Manufacturer ID for the Admin Tool
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="manufacturerID"></param>
            /// <param name="modifiedByID"></param>
            /// <returns></returns>
            public void SaveProductManufacturerID(int plpID, int manufacturerID, int modifiedByID)
            {
                // The only Save method whose edited value is an int. A manufacturer id of 0 or
                // less is still sent, whereas ProductInsert leaves @manufacturerID out unless it
                // is greater than 0.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductManufacturerIDUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);
                    currentCommand.Parameters.AddWithValue("@manufacturerID", manufacturerID);
                    currentCommand.Parameters.AddWithValue("@modifiedBy", modifiedByID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Returns all Weldemex product categories the given Product is assigned to
            /// </summary>
            /// <param name="plpID"></param>
            /// <returns>Datatable</returns>
            public DataTable GetProductCategoryFullPathWithIDs(int plpID)
            {
                // Read pattern against the CM database. The returned table's columns are whatever
                // the procedure selects, so callers must index rows by those column names.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductCategoryListFullPathWithIDs";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);

                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                return currentDataTable;
            }

            /// <summary>
            /// Product Attributes By PLP_ID
            /// </summary>
            /// <param name="plpID"></param>
            /// <returns>DataTable</returns>
            public DataTable GetProductAttributes(int plpID)
            {
                // Read pattern against CM, keyed by @plpid. A product with no attributes gives an
                // empty table.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spProductAttributeListByPlpID";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpid", plpID);

                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                return currentDataTable;
            }


            /// <summary>
            /// Assign an exiting Product to a Category
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="categoryID"></param>
            /// <returns></returns>
            public void AssignProductToCategory(int plpID, int categoryID)
            {
                // Adds @categoryID before @plpID, the reverse of RemoveCategory. This does no harm
                // because stored procedure parameters are matched by name.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Weldemex_dev.dbo.spCategoryProductMatrixInsert";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@categoryID", categoryID);
                    currentCommand.Parameters.AddWithValue("@plpID", plpID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Creates a new Product in the DB
            /// </summary>
            /// <param name="newProduct">The Product to add to the DB</param>
            /// <returns>NewProductID</returns>
            public int ProductInsert(Product newProduct)
            {
                // Declared without a value. Every path that reaches the return assigns it inside
                // the try, and every failure leaves through the rethrow in the catch, so definite
                // assignment holds.
                int NewProductID;

                // Unlike the other methods, this one uses using blocks, so the connection and
                // command are disposed even on failure. The connection is opened before the
                // command is created.
                using (SqlConnection currentDBConnection = new SqlConnection(dbConnectionString))
                {
                    currentDBConnection.Open();
                    // The SqlCommand constructor takes the procedure name and ties the command to
                    // the already open connection.
                    using (SqlCommand currentCommand = new SqlCommand("Weldemex_dev.dbo.spProductComputerInsert2", currentDBConnection))
                    {
                        try
                        {
                            currentCommand.CommandType = CommandType.StoredProcedure;
                            currentCommand.CommandTimeout = 0; //No Timeout - Required to add new products

                            //Required Parameters
                            SqlParameter outputID = new SqlParameter();
                            // The new product's id comes back through this output parameter. Its
                            // Value is read after ExecuteNonQuery and converted by
                            // SafeCast.GetDBValue.
                            outputID.ParameterName = "@plpID";
                            outputID.Direction = ParameterDirection.Output;
                            outputID.Size = 16;
                            currentCommand.Parameters.Add(outputID);

                            //Manufacturer Part Number
                            if (string.IsNullOrEmpty(newProduct.ManufacturerPartNumber.Trim()))
                                throw new Exception("ManufacturerPartNumber cannot be null for ProductComputer record!");
                            // The check above trims before testing, so a part number of only
                            // spaces such as "   " is rejected. The value that is sent is the
                            // untrimmed original.
                            currentCommand.Parameters.AddWithValue("@manufacturerPartNumber", newProduct.ManufacturerPartNumber);

                            //Model
                            if (!string.IsNullOrEmpty(newProduct.Model))
                                currentCommand.Parameters.AddWithValue("@model", newProduct.Model);

                            //ManufacturerID
                            if (newProduct.Manufacturer != null && newProduct.Manufacturer.ManufacturerID > 0)
                                currentCommand.Parameters.AddWithValue("@manufacturerID", newProduct.Manufacturer.ManufacturerID);

                            //UPC
                            if (!string.IsNullOrEmpty(newProduct.UPC))
                                currentCommand.Parameters.AddWithValue("@upc", newProduct.UPC);

                            //ISBN10
                            if (!string.IsNullOrEmpty(newProduct.ISBN10))
                                currentCommand.Parameters.AddWithValue("@isbn10", newProduct.ISBN10);

                            //EAN13
                            if (!string.IsNullOrEmpty(newProduct.EAN13))
                                currentCommand.Parameters.AddWithValue("@ean13", newProduct.EAN13);

                            //Barcode
                            if (!string.IsNullOrEmpty(newProduct.Barcode))
                                currentCommand.Parameters.AddWithValue("@barcode", newProduct.Barcode);

                            //ShortDescription
                            if (string.IsNullOrEmpty(newProduct.ShortDescription))
                                throw new Exception("Short Description cannot be null when creating new product!");
                            // ShortDescription is tested without trimming. Unlike the part number,
                            // a string of spaces therefore passes this check and is sent.
                            currentCommand.Parameters.AddWithValue("@shortDescription", newProduct.ShortDescription);

                            //LongDescription
                            if (!string.IsNullOrEmpty(newProduct.LongDescription))
                                currentCommand.Parameters.AddWithValue("@longDescription", newProduct.LongDescription);

                            //ProductTitle
                            if (!string.IsNullOrEmpty(newProduct.ProductTitle))
                                currentCommand.Parameters.AddWithValue("@technicalSpecificationTitle", newProduct.ProductTitle);

                            //SearchText
                            if (!string.IsNullOrEmpty(newProduct.SearchText))
                                currentCommand.Parameters.AddWithValue("@searchText", newProduct.SearchText);

                            //ManufacturerWebSiteURI
                            if (!string.IsNullOrEmpty(newProduct.ManufacturerWebSiteURI))
                                currentCommand.Parameters.AddWithValue("@productManufacturerWebsite", newProduct.ManufacturerWebSiteURI);

                            //Country
                            if (newProduct.Country == CountryTypes.UNKNOWN)
                                throw new Exception("County must be set to a valid country!");
                            // Any country other than CountryTypes.UNKNOWN is accepted and passed
                            // as the enum value. The check just above throws before anything
                            // reaches the database.
                            currentCommand.Parameters.AddWithValue("@countryID", newProduct.Country);

                            //Category
                            if (newProduct.Category == null || newProduct.Category.Count <= 0)
                                throw new Exception("Category required for ProductComputer record!");
                            // Only the first entry's LeafCategory id is sent, and later entries in
                            // Category are not used by this insert. A null or empty Category list
                            // has already been rejected just above.
                            currentCommand.Parameters.AddWithValue("@categoryID", newProduct.Category[0].LeafCategory.CategoryID);

                            //ScheduledUpdateType
                            currentCommand.Parameters.AddWithValue("@scheduledUpdateTypeID", (newProduct.ScheduledUpdateTypeID >= 0 ? newProduct.ScheduledUpdateTypeID : 0));

                            //ScheduledAutoMatchType
                            currentCommand.Parameters.AddWithValue("@scheduledAutoMatchTypeID", (newProduct.ScheduledAutoMatchTypeID >= 0 ? newProduct.ScheduledAutoMatchTypeID : 0));

                            //RecordStatus
                            currentCommand.Parameters.AddWithValue("@recordStatus", newProduct.RecordStatus);

                            //Created By
                            currentCommand.Parameters.AddWithValue("@createdBy", newProduct.CreatedBy);

                            //RetailerRank
                            currentCommand.Parameters.AddWithValue("@sellerRank", newProduct.RetailerRank);

                            //EnableAutoMatch
                            currentCommand.Parameters.AddWithValue("@enableAutoMatch", newProduct.EnableAutoMatch);

                            //ReleaseDate
                            if (newProduct.ReleaseDate != DateTime.MinValue)
                                currentCommand.Parameters.AddWithValue("@releaseDate", newProduct.ReleaseDate);

                            // Runs only after all validation has passed. Negative scheduled update
                            // and auto-match type ids were clamped to 0 above, so -1 is sent as 0
                            // while 3 is sent as 3. RecordStatus, CreatedBy, RetailerRank and
                            // EnableAutoMatch are always sent, and ReleaseDate only when it is not
                            // DateTime.MinValue.
                            currentCommand.ExecuteNonQuery();
                            // Converted with 0 as SafeCast.GetDBValue's default. The result
                            // controls the loop below: when it is 0 or less, no alternate part
                            // numbers are inserted.
                            NewProductID = SafeCast.GetDBValue(currentCommand.Parameters["@plpID"].Value, 0);

                            //flag for alt MPN's to be done after product
                            if (NewProductID > 0 &&
                                newProduct.AlternateManufacturerPartNumbers != null)
                            {
                                // Each alternate is written through
                                // ProductAlternateManufacturerPartNumberInsert on its own
                                // connection while this method's connection stays open. No
                                // transaction spans these calls in this code, so a failure on,
                                // say, the third of five alternates leaves the product and the
                                // first two alternates written and then rethrows through the catch
                                // below.
                                for (int altMpn = 0;
                                    altMpn < newProduct.AlternateManufacturerPartNumbers.Count;
                                    altMpn++)
                                {
                                    // The manufacturer id falls back to 0 when the product has no
                                    // Manufacturer. Unlike @manufacturerID above, it is passed
                                    // even when it is not positive.
                                    ProductAlternateManufacturerPartNumberInsert(NewProductID,
                                    newProduct.AlternateManufacturerPartNumbers[altMpn].ManufacturerPartNumber, (newProduct.Manufacturer != null ? newProduct.Manufacturer.ManufacturerID : 0));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Every failure, including the validation throws above, is rewrapped
                            // with only its message. For example, a missing short description
                            // reaches the caller as "Error adding Product! Short Description
                            // cannot be null when creating new product!". The original exception's
                            // type and stack trace are not attached to the new exception.
                            throw new Exception(string.Format("Error adding Product! {0}", ex.Message));
                        }
                    }
                }

                // Reached only when no exception occurred. The value can still be 0 if
                // SafeCast.GetDBValue fell back to its default.
                return NewProductID;
            }

            public int BookProductInsert()
            {
                throw new Exception("Code not implemented!");
            }

            public int MusicProductInsert()
            {
                throw new Exception("Code not implemented!");
            }

            /// <summary>
            /// Inserts new map api log
            /// </summary>
            public void InsertBingMapLog(string BingMapAPIName, string BingMapKey)
            {
                // Write pattern that sends a map API name and key to spBingMapLogInsert with
                // ExecuteNonQuery. Both strings are passed through exactly as given.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();
                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "WeldeMex_dev.dbo.spBingMapLogInsert";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@BingMapAPIName", BingMapAPIName);
                    currentCommand.Parameters.AddWithValue("@BingMapKey", BingMapKey);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Content Provider Data Access class
        /// </summary>
        public class ContentProviderDB
        {
            #region Variables
            /// <summary>
            /// Connection string supplied by the owner. COMMAND_TIMEOUT below repeats ProductDB's
            /// 30 seconds as a separate constant, so changing one class's value does not change the
            /// other's.
            /// </summary>
            private string dbConnectionString;
            public const int COMMAND_TIMEOUT = 30;
            #endregion

            /// <summary>
            /// Constructor for Content Provider Data Access that accepts a Database Connection String
            /// </summary>
            /// <param name="_dbConnectionString"></param>
            public ContentProviderDB(string _dbConnectionString)
            {
                // Stores the string without checking it. Problems show up only when a method
                // assigns it to a connection or opens that connection.
                dbConnectionString = _dbConnectionString;
            }

            /// <summary>
            /// Returns a list of all Content Providers
            /// </summary>
            /// <returns></returns>
            public DataTable GetContentProviders()
            {
                // The only read here with no parameters. The full first result set of
                // spRawDataSourceTypeList becomes the returned table.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spRawDataSourceTypeList";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                return currentDataTable;
            }

            /// <summary>
            /// Creates a new Category AutoMapping Record
            /// </summary>
            /// <param name="categoryName"></param>
            /// <param name="categoryID"></param>
            /// <param name="sellerOrContentProviderID"></param>
            public void CategoryAutoMappingInsert(string categoryName, int categoryID, int sellerOrContentProviderID)
            {
                // Binds the provider id as @sellerContentProviderID and the raw category name as
                // @contentProviderCategory. CategoryAutoAssignLookupCategoryID below sends the
                // same two kinds of input under different names, @rawCategory and @sellerID.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spCategoryAutoAssignInsert";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@sellerContentProviderID", sellerOrContentProviderID);
                    currentCommand.Parameters.AddWithValue("@contentProviderCategory", categoryName);
                    currentCommand.Parameters.AddWithValue("@categoryID", categoryID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Update the Processed Content for a given Product
            /// </summary>
            /// <param name="plpID">Product ID</param>
            /// <param name="sellerID">Seller ID</param>
            /// <param name="content">Processed Content</param>
            /// <param name="contentType">Content Type</param>
            /// <param name="productAttributeTypeID">Product Attribute Type ID</param>
            public void SellerContentInsert(int plpID, int sellerID, string content, ContentType contentType, int productAttributeTypeID)
            {
                // The ContentType enum is cast to its int for @contentTypeID, so renumbering that
                // enum changes the value the database receives.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "WeldeMex_dev.dbo.spSellerContentInsert";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpID", plpID);
                    currentCommand.Parameters.AddWithValue("@sellerID", sellerID);
                    currentCommand.Parameters.AddWithValue("@content", content);
                    currentCommand.Parameters.AddWithValue("@contentTypeID", (int)contentType);

                    //Add Attribute Name
                    if (productAttributeTypeID > 0)
                        currentCommand.Parameters.AddWithValue("@productAttributeTypeID", productAttributeTypeID);

                    // @productAttributeTypeID was added above only for ids greater than 0. Passing
                    // 0 or -1 means the procedure receives no attribute type at all.
                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Maps Content Provider CategoryID from seller or content provider category ID to weldemex 
            /// system category ID
            /// </summary>
            /// <param name="category">Seller Category ID</param>
            /// <param name="sellerOrContentProviderID">Content Provider ID</param>
            /// <returns></returns>
            public int CategoryAutoAssignLookupCategoryID(string category, int sellerOrContentProviderID)
            {
                // Starts at 0, which is also what the caller gets when no row comes back or the
                // value cannot be parsed.
                int categoryID = 0;

                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataReader currentDataReader = null;

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;
                    currentCommand.CommandText = "CM.dbo.spCategoryAutoAssignLookupCategory";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //Parameters
                    currentCommand.Parameters.AddWithValue("@rawCategory", category);
                    currentCommand.Parameters.AddWithValue("@sellerID", sellerOrContentProviderID);

                    currentDBConnection.Open();
                    // ExecuteReader is used so the value can be read by its column name,
                    // categoryID, from the first row. Any further rows are ignored.
                    currentDataReader = currentCommand.ExecuteReader();
                    if (currentDataReader.Read())
                    {
                        try
                        {
                            // The value is converted through its text. A stored 42 gives 42, while
                            // DBNull (whose text is "") or a missing categoryID column throws, and
                            // the catch turns that into 0.
                            categoryID = int.Parse(currentDataReader["categoryID"].ToString());
                        }
                        catch
                        {
                            categoryID = 0;
                        }
                    }
                }
                finally
                {
                    // The reader stays null if Open or ExecuteReader throws, so it is closed
                    // only when it was created.
                    if (currentDataReader != null)
                        currentDataReader.Close();

                    // Only parse failures are absorbed above. Exceptions from Open or
                    // ExecuteReader still reach the caller after this cleanup.
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
                return categoryID;
            }

            /// <summary>
            /// Updates Amazon Product specific information on import
            /// </summary>
            /// <param name="plpID"></param>
            /// <param name="categoryID"></param>
            /// <param name="amazonSalesRank"></param>
            /// <param name="asin"></param>
            /// <param name="breadCrumb"></param>
            /// <param name="sellerID"></param>
            public void AmazonCategoryCrawlUpdate(int plpID, int categoryID, int amazonSalesRank, string asin, string breadCrumb, int sellerID)
            {
                // Category id and sales rank are optional: each is bound only when greater than 0,
                // so a rank of 0 is left out while 1 is sent. The bread crumb, asin and seller id
                // are always bound.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "CM.dbo.spAmazonCategoryCrawlUpdate1";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@plpID", plpID);
                    if (categoryID > 0)
                        currentCommand.Parameters.AddWithValue("@avalonCategoryID", categoryID);
                    if (amazonSalesRank > 0)
                        currentCommand.Parameters.AddWithValue("@amazonSalesRank", amazonSalesRank);
                    currentCommand.Parameters.AddWithValue("@amazonBreadCrumb", breadCrumb);
                    currentCommand.Parameters.AddWithValue("@asin", asin);
                    currentCommand.Parameters.AddWithValue("@sellerID", sellerID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Update or Insert a Special Offer in the DB
            /// </summary>
            /// <param name="offerID"></param>
            /// <param name="affiliateSellerID"></param>
            /// <param name="affiliateType"></param>
            /// <param name="offerType"></param>
            /// <param name="offerContentType"></param>
            /// <param name="offerSourceType"></param>
            /// <param name="sellerID"></param>
            /// <param name="offerTitle"></param>
            /// <param name="offerDescription"></param>
            /// <param name="offerStartDate"></param>
            /// <param name="offerEndDate"></param>
            /// <param name="systemStartDate"></param>
            /// <param name="systemEndDate"></param>
            /// <param name="displayPriority"></param>
            /// <param name="linkToOfferDetail"></param>
            /// <param name="offerDollarValue"></param>
            /// <param name="offerSellerCode"></param>
            /// <param name="offerHTMLContent"></param>
            /// <param name="creativeWidthPixels"></param>
            /// <param name="creativeHeightPixels"></param>
            /// <param name="offerRestrictions"></param>
            /// <param name="offerSpecialInstructions"></param>
            /// <param name="offerSouceUniqueOfferID"></param>
            /// <param name="systemNotes"></param>
            /// <param name="searchText"></param>
            /// <param name="offerGroupCode"></param>
            /// <param name="country"></param>
            /// <param name="enteredBy"></param>
            /// <param name="byPassUpdate"></param>
            public void OfferInsert(int offerID, string affiliateSellerID, AffiliateTypes affiliateType, OfferTypes offerType, OfferContentType offerContentType, OfferSourceTypes offerSourceType, int sellerID, string offerTitle, string offerDescription, DateTime offerStartDate,
                DateTime offerEndDate, DateTime systemStartDate, DateTime systemEndDate, int displayPriority, string linkToOfferDetail, decimal offerDollarValue, string offerSellerCode, string offerHTMLContent, int creativeWidthPixels, int creativeHeightPixels,
                string offerRestrictions, string offerSpecialInstructions, string offerSouceUniqueOfferID, string systemNotes, string searchText, string offerGroupCode, CountryTypes country, string enteredBy, bool byPassUpdate)
            {
                // Calls spOfferUpdate in the Avalon database. @offerID is bound only for ids
                // greater than 0, so an id of 0 reaches the procedure as an unsupplied parameter.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spOfferUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    if (offerID > 0)
                        currentCommand.Parameters.AddWithValue("@offerID", offerID);

                    // Each string below is bound only when it is neither null nor empty. A single
                    // space still counts as a value and is sent.
                    if (affiliateSellerID != null && affiliateSellerID != string.Empty)
                        currentCommand.Parameters.AddWithValue("@affiliateSellerID", affiliateSellerID);

                    if (affiliateType != AffiliateTypes.Unknown)
                        currentCommand.Parameters.AddWithValue("@affiliateTypeID", (int)affiliateType);

                    // Offer, content and source types are always sent as their enum ints, with no
                    // Unknown filter like the one applied to affiliateType just above.
                    currentCommand.Parameters.AddWithValue("@offerTypeID", (int)offerType);
                    currentCommand.Parameters.AddWithValue("@offerContentTypeID", (int)offerContentType);
                    currentCommand.Parameters.AddWithValue("@offerSourceTypeID", (int)offerSourceType);

                    // The thresholds differ by field. sellerID is sent for 0 and up, with -1 left
                    // out. displayPriority and the two creative sizes are sent only when above 0.
                    // offerDollarValue is sent for anything above -1, so 0.00 is sent.
                    if (sellerID > -1)
                        currentCommand.Parameters.AddWithValue("@offerMerchantID", sellerID);

                    if (offerTitle != null && offerTitle != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerTitle", offerTitle);

                    if (offerDescription != null && offerDescription != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerDescription", offerDescription);

                    // DateTime.MinValue means "not set" for all four dates. Any later date, even
                    // one day after it, is sent.
                    if (offerStartDate > DateTime.MinValue)
                        currentCommand.Parameters.AddWithValue("@offerStartDate", offerStartDate);

                    if (offerEndDate > DateTime.MinValue)
                        currentCommand.Parameters.AddWithValue("@offerEndDate", offerEndDate);

                    if (systemStartDate > DateTime.MinValue)
                        currentCommand.Parameters.AddWithValue("@systemStartDate", systemStartDate);

                    if (systemEndDate > DateTime.MinValue)
                        currentCommand.Parameters.AddWithValue("@systemEndDate", systemEndDate);

                    if (displayPriority > 0)
                        currentCommand.Parameters.AddWithValue("@displayPriority", displayPriority);

                    if (linkToOfferDetail != null && linkToOfferDetail != string.Empty)
                        currentCommand.Parameters.AddWithValue("@linkToOfferDetails", linkToOfferDetail);

                    if (offerDollarValue > -1)
                        currentCommand.Parameters.AddWithValue("@offerDollarValue", offerDollarValue);

                    if (offerSellerCode != null && offerSellerCode != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerSellerCode", offerSellerCode);

                    if (offerHTMLContent != null && offerHTMLContent != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerHTMLContent", offerHTMLContent);

                    if (creativeWidthPixels > 0)
                        currentCommand.Parameters.AddWithValue("@creativeWidthPixels", creativeWidthPixels);

                    if (creativeHeightPixels > 0)
                        currentCommand.Parameters.AddWithValue("@creativeHeightPixels", creativeHeightPixels);

                    if (offerRestrictions != null && offerRestrictions != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerRestrictions", offerRestrictions);

                    if (offerSpecialInstructions != null && offerSpecialInstructions != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerSpecialInstructions", offerSpecialInstructions);

                    if (offerSouceUniqueOfferID != null && offerSouceUniqueOfferID != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerSourceUniqueOfferID", offerSouceUniqueOfferID);

                    if (systemNotes != null && systemNotes != string.Empty)
                        currentCommand.Parameters.AddWithValue("@systemNotes", systemNotes);

                    if (searchText != null && searchText != string.Empty)
                        currentCommand.Parameters.AddWithValue("@searchText", searchText);

                    if (offerGroupCode != null && offerGroupCode != string.Empty)
                        currentCommand.Parameters.AddWithValue("@offerGroupCode", offerGroupCode);

                    //byPassUpdate is a bit in the DB; when set, existing data is not overwritten
                    currentCommand.Parameters.AddWithValue("@bypassupdate", byPassUpdate);

                    // enteredBy and the country id are bound whatever their values, unlike the
                    // optional fields above.
                    currentCommand.Parameters.AddWithValue("@enteredBy", enteredBy);

                    currentCommand.Parameters.AddWithValue("@countryID", (int)country);

                    currentDBConnection.Open();
                    // The procedure runs through ExecuteReader, and nothing is read from its
                    // result before the finally block closes the connection.
                    currentCommand.ExecuteReader();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }
        }

        /// <summary>
        /// Category Data Access class
        /// </summary>
        public class CategoryDB
        {
            #region Variables
            /// <summary>
            /// Set by either constructor below. Each method here opens a fresh connection from it.
            /// </summary>
            private string dbConnectionString;
            public const int COMMAND_TIMEOUT = 30;
            #endregion

            /// <summary>
            /// Constructor for Category Data Access that accepts a Database Connection String
            /// </summary>
            /// <param name="_dbConnectionString">Database Connection String</param>
            public CategoryDB(string _dbConnectionString)
            {
                dbConnectionString = _dbConnectionString;
            }

            /// <summary>
            /// Default Constructor for Category Data Access class that
            /// accepts no parameters and creates it's own Database Connection
            /// </summary>
            public CategoryDB()
            {
                // Reads the same "Avalon" entry as the DbHelper constructor, so a CategoryDB
                // created this way connects like the one DbHelper builds. A missing entry throws a
                // NullReferenceException here.
                this.dbConnectionString = ConfigurationManager.ConnectionStrings["Avalon"].ConnectionString;
            }


            /// <summary>
            /// Get Top Products for a given Category based on optional filters
            /// </summary>
            /// <param name="categoryID"></param>
            /// <param name="manufacturerID"></param>
            /// <param name="productAttributeID"></param>
            /// <param name="countryID"></param>
            /// <returns></returns>
            public DataTable CategoryTopProductsList(int categoryID, int manufacturerID, int productAttributeID, int countryID)
            {
                // categoryID and countryID are always sent. The manufacturer and attribute filters
                // are sent only when greater than 0, so passing 0 for either leaves that filter
                // unsupplied.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();
                SqlDataAdapter currentDataAdapter = new SqlDataAdapter();

                DataTable currentDataTable = new DataTable();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spCategoryListTopProducts";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@categoryID", categoryID);
                    if (manufacturerID > 0)
                        currentCommand.Parameters.AddWithValue("@manufacturerID", manufacturerID);
                    if (productAttributeID > 0)
                        currentCommand.Parameters.AddWithValue("@productAttributeID", productAttributeID);
                    currentCommand.Parameters.AddWithValue("@countryID", countryID);

                    currentDBConnection.Open();
                    currentDataAdapter.SelectCommand = currentCommand;
                    currentDataAdapter.Fill(currentDataTable);
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }

                return currentDataTable;
            }

            /// <summary>
            /// Create a new Product attribute if one doesn't exist or return one if it exists
            /// </summary>
            /// <param name="productAttributeTypeID"></param>
            /// <param name="productAttributeName"></param>
            /// <param name="displayOrder"></param>
            /// <returns></returns>
            public void ProductAttributeInsert(int productAttributeTypeID, string productAttributeName, int displayOrder)
            {
                // Sends the attribute type id and name with ExecuteNonQuery. Any attribute the
                // procedure finds or creates is not returned to the caller.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Weldemex_dev.dbo.spProductAttributeInsert";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@productAttributeTypeID", productAttributeTypeID);
                    currentCommand.Parameters.AddWithValue("@name", productAttributeName);
                    // displayOrder is bound for 0 and above and left out when negative, so -1
                    // means no order was given while 0 is sent as a real value.
                    if (displayOrder >= 0)
                        currentCommand.Parameters.AddWithValue("@displayOrder", displayOrder);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();

                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Creates a new Product Attribute matrix record base on inputed params
            /// </summary>
            /// <param name="productAttributeTypeID"></param>
            /// <param name="productAttributeDescription"></param>
            /// <param name="plpID"></param>
            /// <param name="sellerID"></param>
            /// <param name="autoInsert"></param>
            /// <returns></returns>
            public void ProductAttributeProductMatrixInsert(int productAttributeTypeID, string productAttributeDescription,
                int plpID, int sellerID, bool autoInsert)
            {
                // The attribute is identified by its description text plus type id, not by an
                // attribute id. The autoInsert flag goes to the procedure as a bool.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Weldemex_dev.dbo.spProductAttributeProductMatrixInsertByName";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    //New Parameters
                    currentCommand.Parameters.AddWithValue("@productAttributeDescription", productAttributeDescription);
                    currentCommand.Parameters.AddWithValue("@productAttributeTypeID", productAttributeTypeID);
                    currentCommand.Parameters.AddWithValue("@plpID", plpID);
                    currentCommand.Parameters.AddWithValue("@sellerID", sellerID);
                    currentCommand.Parameters.AddWithValue("@autoInsert", autoInsert);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();

                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Uses StoreProcExecuteNonQuery instead of the inline pattern, so connection handling
            /// follows its using-based version. recordStatus is sent as a bool.
            /// </summary>
            public void ProductCategoryMatrixUpdate(int plpID, int categoryID, bool recordStatus)
            {
                StoreProcExecuteNonQuery("WeldeMex_dev.dbo.spAdminCategoryProductMatrixUpdate",
                    new SqlParameter("@categoryID", categoryID),
                    new SqlParameter("@plpID", plpID),
                    new SqlParameter("@recordStatus", recordStatus)
                    );
            }

            /// <summary>
            /// Creates new SqlParameter objects on every call and hands them to
            /// StoreProcExecuteNonQuery. It calls a procedure in the CM database, while
            /// ProductCategoryMatrixUpdate calls one in WeldeMex_dev.
            /// </summary>
            public void ProductCategoryMAPVideoInsert(int sellerID, string sellerCategoryName, int mappedCategoryID)
            {
                StoreProcExecuteNonQuery("CM.dbo.spCategoryMAPVideoInsert",
                    new SqlParameter("@sellerID", sellerID),
                    new SqlParameter("@sellerCategoryName", sellerCategoryName),
                    new SqlParameter("@mappedCategoryID", mappedCategoryID)
                    );
            }

            /// <summary>
            /// Shared runner for the two methods above. It creates and disposes its own connection
            /// and command, opens the connection only after all parameters are attached, and lets
            /// any exception propagate once disposal has run.
            /// </summary>
            public void StoreProcExecuteNonQuery(string name, params SqlParameter[] parameters)
            {
                using (SqlConnection connection = new SqlConnection(dbConnectionString))
                {
                    using (SqlCommand currentCommand = new SqlCommand(name, connection))
                    {
                        currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                        currentCommand.CommandType = CommandType.StoredProcedure;
                        // A null array or null entries are skipped, so a call with no parameters
                        // just runs the procedure. Callers must pass SqlParameter objects that no
                        // other command's collection holds, since Add rejects a parameter that
                        // already belongs to another collection.
                        if (parameters != null)
                            foreach (SqlParameter item in parameters)
                                if (item != null)
                                    currentCommand.Parameters.Add(item);
                        connection.Open();
                        currentCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// QuaneLor Data Access class
        /// </summary>
        public class QuaneLorDB
        {
            #region Variables
            /// <summary>
            /// Connection string supplied by the owner. Every method below opens its own connection
            /// from it.
            /// </summary>
            private string dbConnectionString;
            public const int COMMAND_TIMEOUT = 30;
            #endregion

            /// <summary>
            /// Constructor for QuaneLor Data Access that accepts a Database Connection String
            /// </summary>
            /// <param name="_dbConnectionString">Database Connection String</param>
            public QuaneLorDB(string _dbConnectionString)
            {
                dbConnectionString = _dbConnectionString;
            }

            /// <summary>
            /// Updates an existing custom category
            /// </summary>
            /// <param name="customCategoryID"></param>
            /// <param name="customCategoryName"></param>
            /// <param name="selveRiaUserAccountID"></param>
            /// <returns></returns>
            public void CustomCategoryUpdate(int customCategoryID, string customCategoryName, int selveRiaUserAccountID)
            {
                // Every QuaneLor call sends the acting account id as @selveriaUserAccountID along
                // with its own ids. This class makes no checks of its own on either value.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorCustomCategoryUpdate";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@customCategoryID", customCategoryID);
                    currentCommand.Parameters.AddWithValue("@categoryName", customCategoryName);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Insert a new node in the custom category
            /// </summary>
            /// <param name="parentID"></param>
            /// <param name="customCategoryName"></param>
            /// <param name="selveRiaUserAccountID"></param>
            /// <returns></returns>
            public void CustomCategoryInsertNode(int parentID, string customCategoryName, int selveRiaUserAccountID)
            {
                // Creates a child node under parentID with the given name. The new node's id is
                // not returned, because no output parameter is declared.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorCustomCategoryInsertNode";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@parentID", parentID);
                    currentCommand.Parameters.AddWithValue("@categoryName", customCategoryName);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Delete a node from the custom category
            /// </summary>
            /// <param name="customCategoryID"></param>
            /// <param name="selveRiaUserAccountID"></param>
            /// <returns></returns>
            public void CustomCategoryDeleteNode(int customCategoryID, int selveRiaUserAccountID)
            {
                // Removes a node using only its id and the account id. What happens to its
                // children or its assigned products depends on the procedure.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorCustomCategoryDeleteNode";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@customCategoryID", customCategoryID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            public void SubscriptionAddProduct(int productID, int selveRiaUserAccountID)
            {
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorSubscriptionAddProduct";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@plpID", productID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Mirrors SubscriptionAddProduct with the same two parameters, but calls the remove
            /// procedure.
            /// </summary>
            public void SubscriptionRemoveProduct(int productID, int selveRiaUserAccountID)
            {
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorSubscriptionRemoveProduct";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@plpID", productID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Inserts competing product relationship
            /// </summary>
            /// <param name="primaryProductID"></param>
            /// <param name="competingProductID"></param>
            /// <param name="selveRiaUserAccountID"></param>
            /// <returns></returns>
            public void CompetingProductInsert(int primaryProductID, int competingProductID, int selveRiaUserAccountID)
            {
                // Links a primary product to a competing one for the account. The id of the new
                // relationship row is not returned.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorCompetingProductInsert";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@primaryProductID", primaryProductID);
                    currentCommand.Parameters.AddWithValue("@competingProductID", competingProductID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Deletes competing product relationship
            /// </summary>
            /// <param name="competitorMatrixID"></param>
            /// <param name="selveRiaUserAccountID"></param>
            public void CompetingProductDelete(int competitorMatrixID, int selveRiaUserAccountID)
            {
                // Deletes by the relationship row's id, not by the primary and competing product
                // pair used to create it. Callers therefore need that row id from an earlier read.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorCompetingProductDelete";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@competitorMatrixID", competitorMatrixID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Unassign a product from a custom category
            /// </summary>
            /// <param name="customCategoryProductMatrixID"></param>
            /// <param name="selveRiaUserAccountID"></param>
            /// <returns></returns>
            public void CategoryUnAssign(int customCategoryProductMatrixID, int selveRiaUserAccountID)
            {
                // Like CompetingProductDelete, this works from the matrix row id rather than the
                // category and product ids passed to CategoryAssign.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorCustomCategoryUnAssign";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@customCategoryProductMatrixID", customCategoryProductMatrixID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Assign a product to a custom category
            /// </summary>
            /// <param name="customCategoryID"></param>
            /// <param name="productID"></param>
            /// <param name="selveRiaUserAccountID"></param>
            /// <returns></returns>
            public void CategoryAssign(int customCategoryID, int productID, int selveRiaUserAccountID)
            {
                // productID is bound as @productID here, not as @plpID as in the subscription
                // calls.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorCustomCategoryAssign";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@customCategoryID", customCategoryID);
                    currentCommand.Parameters.AddWithValue("@productID", productID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }

            /// <summary>
            /// Make an existing competing product a primary product
            /// </summary>    
            /// <param name="productID">Product ID (plpID)</param>
            /// <param name="selveRiaUserAccountID"></param>
            /// <returns></returns>
            public void ProductMakePrimary(int productID, int selveRiaUserAccountID)
            {
                // Sends only the product id and account id. Any change to existing competing
                // relationships is made by the procedure.
                SqlConnection currentDBConnection = new SqlConnection();
                SqlCommand currentCommand = new SqlCommand();

                try
                {
                    currentDBConnection.ConnectionString = dbConnectionString;

                    currentCommand.CommandText = "Avalon.dbo.spQuaneLorMakePrimaryProduct";
                    currentCommand.CommandType = CommandType.StoredProcedure;
                    currentCommand.CommandTimeout = COMMAND_TIMEOUT;
                    currentCommand.Connection = currentDBConnection;

                    currentCommand.Parameters.AddWithValue("@selveriaUserAccountID", selveRiaUserAccountID);
                    currentCommand.Parameters.AddWithValue("@productID", productID);

                    currentDBConnection.Open();
                    currentCommand.ExecuteNonQuery();
                }
                finally
                {
                    if (currentDBConnection != null)
                        if (currentDBConnection.State != ConnectionState.Closed)
                            currentDBConnection.Close();
                }
            }
        }

        #region Public Instance Method(s)
        /// <summary>
        /// Runs spSellerUpdateAuto with DbHelper's own connection string. Seller name, URL,
        /// description, affiliate type and country are always sent, with the enums as ints.
        /// </summary>
        public void SellerUpdate(string affiliateSellerID, bool recordStatus, string sellerName, string sellerURL, string sellerDescription, AffiliateTypes affiliateType, CountryTypes country,
            decimal commissionValue, string address, string city, string state, string zip, string sellerLogoPath, string primaryAffiliateLinkFormat)
        {
            SqlConnection currentDBConnection = new SqlConnection();
            SqlCommand currentCommand = new SqlCommand();

            try
            {
                currentDBConnection.ConnectionString = dbConnectionString;

                currentCommand.CommandText = "Weldemex_dev.dbo.spSellerUpdateAuto";
                currentCommand.CommandType = CommandType.StoredProcedure;
                // Ninety seconds, three times the 30-second limit the nested helpers use.
                currentCommand.CommandTimeout = 90;
                currentCommand.Connection = currentDBConnection;

                //New Parameters
                currentCommand.Parameters.AddWithValue("@affiliateSellerID", affiliateSellerID);
                currentCommand.Parameters.AddWithValue("@recordStatus", recordStatus);
                currentCommand.Parameters.AddWithValue("@sellerName", sellerName);
                currentCommand.Parameters.AddWithValue("@sellerURL", sellerURL);
                currentCommand.Parameters.AddWithValue("@sellerDescription", sellerDescription);
                currentCommand.Parameters.AddWithValue("@affiliateTypeID", (int)affiliateType);
                currentCommand.Parameters.AddWithValue("@countryID", (int)country);
                // Commission is sent for 0 and up and left out when negative, so -1 means no value
                // was given while 0.00 is sent.
                if (commissionValue >= 0)
                    currentCommand.Parameters.AddWithValue("@baseCommission", commissionValue);
                // The address fields, logo path and link format are left out only when exactly
                // string.Empty. A string of spaces is sent as it is.
                if (address != string.Empty)
                    currentCommand.Parameters.AddWithValue("@address", address);
                if (city != string.Empty)
                    currentCommand.Parameters.AddWithValue("@city", city);
                if (state != string.Empty)
                    currentCommand.Parameters.AddWithValue("@state", state);
                if (zip != string.Empty)
                    currentCommand.Parameters.AddWithValue("@zip", zip);
                if (sellerLogoPath != string.Empty)
                    currentCommand.Parameters.AddWithValue("@sellerLogoPath", sellerLogoPath);
                if (primaryAffiliateLinkFormat != string.Empty)
                    currentCommand.Parameters.AddWithValue("@primaryAffiliateLinkFormat", primaryAffiliateLinkFormat);

                currentDBConnection.Open();
                // The procedure runs through ExecuteReader, and no rows are read before the
                // finally block closes the connection.
                currentCommand.ExecuteReader();
            }
            finally
            {
                if (currentDBConnection != null)
                    if (currentDBConnection.State != ConnectionState.Closed)
                        currentDBConnection.Close();
            }
        }

        /// <summary>
        /// Execute a command against the database and return the results
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="commandTimeout"></param>
        /// <returns></returns>

        public System.Data.DataTable ExecuteCommand(string commandText, int commandTimeout)
        {
            // Runs text supplied by the caller with the caller's timeout and returns the first
            // result set as a table. No parameters can be attached, so any values must already be
            // part of commandText.
            SqlConnection oConn = new SqlConnection(this.dbConnectionString);
            SqlCommand oCommand = new SqlCommand();
            SqlDataAdapter oAdapter = new SqlDataAdapter();
            DataTable oDataTable = new DataTable();
            try
            {
                oCommand.CommandTimeout = commandTimeout;

                // The first two characters, lowercased, choose the command type:
                // "spProductVersionList" and "SP_WHO2" run as stored procedures, while "SELECT 1"
                // and "EXEC sp_who2" run as text. Text shorter than two characters makes Substring
                // throw before the connection opens.
                if (commandText.Substring(0, 2).ToLower() == "sp")
                {
                    oCommand.CommandType = CommandType.StoredProcedure;
                }
                else
                {
                    oCommand.CommandType = CommandType.Text;
                }

                oCommand.Connection = oConn;
                oCommand.CommandText = commandText;
                oConn.Open();
                oAdapter.SelectCommand = oCommand;
                // Opened before Fill, so the adapter leaves the connection open and the finally
                // block is what closes it.
                oAdapter.Fill(oDataTable);
            }
            finally
            {
                // Errors from Close are swallowed, so an exception from the command itself is the
                // one the caller sees.
                try
                {
                    oConn.Close();
                }
                catch
                {
                }
            }

            return oDataTable;
        }

        /// <summary>
        /// Return single value from command text against database
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="commandTimeout"></param>
        /// <returns></returns>
        public string ExecuteScaler(string commandText, int commandTimeout)
        {
            // Uses the same two-character command-type rule as ExecuteCommand, but returns the
            // first column of the first row as a string.
            SqlConnection oConn = new SqlConnection(this.dbConnectionString);
            SqlCommand oCommand = new SqlCommand();
            string returnValue = string.Empty;

            try
            {
                oCommand.CommandTimeout = commandTimeout;

                if (commandText.Substring(0, 2).ToLower() == "sp")
                {
                    oCommand.CommandType = CommandType.StoredProcedure;
                }
                else
                {
                    oCommand.CommandType = CommandType.Text;
                }

                oCommand.Connection = oConn;
                oCommand.CommandText = commandText;
                oConn.Open();

                try
                {
                    // A null scalar (no rows) makes ToString throw, and any error while executing
                    // is caught too; both return an empty string, as does a DBNull value. Errors
                    // from Open happen outside this inner try and still propagate.
                    returnValue = oCommand.ExecuteScalar().ToString();
                }
                catch
                {
                    returnValue = string.Empty;
                }
            }
            finally
            {
                try
                {
                    oConn.Close();
                }
                catch
                {
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Integer version of ExecuteScaler that uses -1 as its failure result.
        /// </summary>
        public int ExecuteScalerInt(string commandText, int commandTimeout)
        {
            SqlConnection oConn = new SqlConnection(this.dbConnectionString);
            SqlCommand oCommand = new SqlCommand();
            int returnValue = -1;

            try
            {
                oCommand.CommandTimeout = commandTimeout;

                if (commandText.Substring(0, 2).ToLower() == "sp")
                {
                    oCommand.CommandType = CommandType.StoredProcedure;
                }
                else
                {
                    oCommand.CommandType = CommandType.Text;
                }

                oCommand.Connection = oConn;
                oCommand.CommandText = commandText;
                oConn.Open();

                try
                {
                    // The scalar is converted through its text: 42 and "42" both give 42, while
                    // NULL, no rows, "4.5" or a query error all give -1. A value of -1 stored in
                    // the database gives -1 as well, so it looks the same as a failure.
                    returnValue = int.Parse(oCommand.ExecuteScalar().ToString());
                }
                catch
                {
                    returnValue = -1;
                }
            }
            finally
            {
                try
                {
                    oConn.Close();
                }
                catch
                {
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Run diagnostics and email the results for normal update monitoring
        /// </summary>
        /// <param name="processDescription"></param>
        public void ExecuteDBDiagnostics(string processDescription, string emailCCAddress)
        {
            // Everything runs inside this outer try. Any failure the inner blocks below do not
            // catch is written to the file log and the method returns normally, so callers never
            // receive an exception from it.
            try
            {
                DataTable oDataTable = new DataTable();
                // One SqlCommand is reused for both servers. Its Connection and text are
                // reassigned before each use.
                SqlCommand oCommand = new SqlCommand();
                StringBuilder messageBody = new StringBuilder();
                //
                using (SqlConnection oConn = new SqlConnection(ConfigurationManager.ConnectionStrings["avalon"].ConnectionString))
                {
                    // sp_who2 lists the server's current sessions. It is run as text through EXEC
                    // rather than with CommandType.StoredProcedure.
                    oCommand.CommandText = "EXEC avalon.dbo.sp_who2";
                    oCommand.CommandType = CommandType.Text;
                    oCommand.CommandTimeout = 30;
                    oCommand.Connection = oConn;
                    oConn.Open();
                    SqlDataAdapter oAdapter = new SqlDataAdapter(oCommand);
                    oAdapter.Fill(oDataTable);
                }
                //watch out for sorting issues
                DataView oDV = oDataTable.DefaultView;
                // The sort needs blkby, spid and hostname columns in the result. If any is
                // missing, the Sort assignment throws and the outer catch logs it, so no email is
                // sent.
                oDV.Sort = "blkby desc, spid, hostname";
                //
                messageBody.AppendFormat("SP_WHO2 Results for db1.example process:{0}<br/>", processDescription);
                messageBody.Append("<br/>");
                // Each section gets the current time and a new Guid, so the two sections of one
                // report carry different ids.
                messageBody.Append(string.Format("Date:{0} id:{1}<br/>", DateTime.Now, Guid.NewGuid()));
                messageBody.Append("<br/>");
                //
                foreach (DataRowView tRw in oDV)
                {
                    // Column names follow the sp_who2 output, and spid1 is the name the adapter
                    // gives the second column that is also called spid. Each session produces one
                    // HTML line followed by an extra break.
                    messageBody.AppendFormat("spid:{0} spid1:{1} status:{2} login:{3} host:{4} blkby:{5} db:{6} cmd:{7} cputime:{8} diskio:{9} lastbatch:{10} program:{11} requestid{12}<br/>", tRw["spid"], tRw["spid1"], tRw["status"], tRw["login"], tRw["hostname"], tRw["blkby"], tRw["dbname"], tRw["command"], tRw["cputime"], tRw["diskio"], tRw["lastbatch"], tRw["programname"], tRw["requestid"]);
                    messageBody.Append("<br/>");
                }

                //Second server to identify any issues on the ops database
                oDataTable = new DataTable();
                //
                using (SqlConnection oConn = new SqlConnection(ConfigurationManager.ConnectionStrings["psops"].ConnectionString))
                {
                    // Same query against the connection string named "psops". Its sessions form
                    // the second section of the same message body.
                    oCommand.CommandText = "EXEC psops.dbo.sp_who2";
                    oCommand.CommandType = CommandType.Text;
                    oCommand.CommandTimeout = 30;
                    oCommand.Connection = oConn;
                    oConn.Open();
                    SqlDataAdapter oAdapter = new SqlDataAdapter(oCommand);
                    oAdapter.Fill(oDataTable);
                }
                // The second table replaces the first. The first view is no longer used once its
                // rows have been written into the body.
                oDV = oDataTable.DefaultView;
                oDV.Sort = "blkby desc, spid, hostname";
                //
                messageBody.AppendFormat("SP_WHO2 Results for db2.example process:{0}<br/>", processDescription);
                messageBody.Append("<br/>");
                messageBody.Append(string.Format("Date:{0} id:{1}<br/>", DateTime.Now, Guid.NewGuid()));
                messageBody.Append("<br/>");
                //
                foreach (DataRowView tRw in oDV)
                {
                    messageBody.AppendFormat("spid:{0} spid1:{1} status:{2} login:{3} host:{4} blkby:{5} db:{6} cmd:{7} cputime:{8} diskio:{9} lastbatch:{10} program:{11} requestid{12}<br/>", tRw["spid"], tRw["spid1"], tRw["status"], tRw["login"], tRw["hostname"], tRw["blkby"], tRw["dbname"], tRw["command"], tRw["cputime"], tRw["diskio"], tRw["lastbatch"], tRw["programname"], tRw["requestid"]);
                    messageBody.Append("<br/>");
                }

                //ensure email is always sent to the monitoring address
                if (emailCCAddress.Trim() == string.Empty)
                {
                    // A blank or whitespace-only CC value is replaced by the fixed monitoring
                    // recipient; otherwise that recipient is appended after a comma. A null CC
                    // value throws at Trim, and the outer catch logs it.
                    emailCCAddress = "dbmonitor@mail.example";
                }
                else
                {
                    emailCCAddress = string.Format("{0},dbmonitor@mail.example", emailCCAddress);
                }
                //
                try
                { //don't fail if this fails
                    // The subject and body include processDescription, and every
                    // "program:scheduledupdate" in the body is wrapped in <b> so those sessions
                    // stand out. A send failure is logged and does not stop the log-service save
                    // below.
                    EmailHelper.SendEmail(string.Format("SPWHO_2 Debug data for process:{0}", processDescription), messageBody.ToString().Replace("program:scheduledupdate", "<b>program:scheduledupdate</b>"), emailCCAddress, "systems@mail.example");
                }
                catch (Exception ex)
                {
                    Log.LogController.LogFileLog("Error sending email", ex.Message, Log.MessageType.Error);
                }
                try
                {
                    // The same body, without the bold tags, is saved through the PLWS log service
                    // with a Guid parsed from an app setting. A missing or malformed setting
                    // throws here and is caught below, where the whole body is written to the file
                    // log.
                    PSWS.PLWS logService = new PriteRel.PSWS.PLWS();
                    logService.SaveLogRecord(messageBody.ToString(), processDescription, "127.0.0.1", new Guid(ConfigurationManager.AppSettings["myKey"].ToString()));
                }
                catch (Exception ex)
                {
                    Log.LogController.LogFileLog("Error saving to plws log", ex.Message, Log.MessageType.Error);
                    Log.LogController.LogFileLog("Error Message:", processDescription + " " + messageBody.ToString(), Log.MessageType.Error);
                }
            }
            catch (Exception ex)
            {
                // Reached for failures outside the two inner try blocks, such as a failed query or
                // sort, or a null CC value. Only the message is logged, and nothing is emailed or
                // saved to the log service.
                Log.LogController.LogFileLog("Error in ExecuteDbDiagnostics", ex.Message, Log.MessageType.Error);
            }
        }
        #endregion
    }
}

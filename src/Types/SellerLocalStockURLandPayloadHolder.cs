/*
 * Holds one seller's DataTable of local stock URLs and payloads with the time it was loaded. The
 * class neither refreshes the table nor compares DateTimeLoaded with the clock; it only stores the
 * three values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;

namespace WeldeMex.PriteRel.Types
{
    public class SellerLocalStockURLandPayloadHolder
    {
        private DataTable localStockURLandPayloadDT;
        private DateTime dateTimeLoaded;
        private int sellerID;
        public DataTable LocalStockURLAndPayloadDataTable
        {
            get { return localStockURLandPayloadDT; }
            set { localStockURLandPayloadDT = value; }
        }
        public DateTime DateTimeLoaded
        {
            get { return dateTimeLoaded; }
            set { dateTimeLoaded = value; }
        }
        public int SellerID
        {
            get { return sellerID; }
            set { sellerID = value; }
        }
    }
}

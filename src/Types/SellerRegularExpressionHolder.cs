/*
 * Pairs a seller ID with a DataTable of regular expressions and the time the table was loaded. The
 * property stores a reference to the table, so any change made to that table is seen by every
 * holder of the same reference.
 */
using System;
using System.Data;

namespace WeldeMex.PriteRel.Types
{
    public class SellerRegularExpressionHolder
    {
        private DataTable regularExpressionsDT;
        private DateTime dateTimeLoaded;
        private int sellerID;

        public DataTable RegularExpressionsDataTable
        {
            get { return this.regularExpressionsDT; }
            set { this.regularExpressionsDT = value; }
        }

        public DateTime DateTimeLoaded
        {
            get { return this.dateTimeLoaded; }
            set { this.dateTimeLoaded = value; }
        }

        public int SellerID
        {
            get { return this.sellerID; }
            set { this.sellerID = value; }
        }
    }
}

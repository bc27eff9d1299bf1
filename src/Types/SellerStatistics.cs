/*
 * A plain container for price statistics across a product's sellers. It holds the lowest and
 * highest price with their dates, total and active seller counts, and the average, standard
 * deviation and median of base prices. Nothing here computes these figures; each property just
 * stores what it is given.
 */
using System;

namespace WeldeMex.PriteRel.Types
{
    public class SellerStatistics
    {
        #region Properties
        public decimal LowestPrice { get => lowestPrice; set => lowestPrice = value; }

        public decimal HighestPrice { get => highestPrice; set => highestPrice = value; }

        public DateTime DateOfLowestPrice { get => dateOfLowestPrice; set => dateOfLowestPrice = value; }

        public DateTime DateOfHighestPrice { get => dateOfHighestPrice; set => dateOfHighestPrice = value; }

        public int TotalSellerCount { get => totalSellerCount; set => totalSellerCount = value; }

        public int ActiveSellerCount { get => activeSellerCount; set => activeSellerCount = value; }

        public decimal AverageSellerBasePrice { get => averageSellerBasePrice; set => averageSellerBasePrice = value; }

        public decimal StandardDeviationBasePrice { get => standardDeviationBasePrice; set => standardDeviationBasePrice = value; }

        public decimal MedianPrice { get => medianPrice; set => medianPrice = value; }

        /// <summary>
        /// Before they are set, prices read 0 and dates read DateTime.MinValue, which can't be told
        /// apart from a real zero price.
        /// </summary>
        private decimal lowestPrice;
        private decimal highestPrice;
        private DateTime dateOfLowestPrice;
        private DateTime dateOfHighestPrice;
        private int totalSellerCount;
        private int activeSellerCount;
        private decimal averageSellerBasePrice;
        private decimal standardDeviationBasePrice;
        private decimal medianPrice;
        #endregion Properties
    }
}

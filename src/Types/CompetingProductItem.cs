/*
 * Holds a product's plpID together with a display order and a date added. The constructor sets the
 * ID before it calls LoadCompetingProduct, so that method can already read PlpID.
 */
using System;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// Compeing Product Item
    /// </summary>
    internal class CompetingProductItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CompetingProductItem(int _plpID)
        {
            this.plpID = _plpID;
            this.LoadCompetingProduct();
        }

        #region Properties

        public int PlpID { get => plpID; set => plpID = value; }

        public int DisplayOrder { get => displayOrder; set => displayOrder = value; }

        public DateTime DateAdded { get => dateAdded; set => dateAdded = value; }

        #endregion

        /// <summary>
        /// The constructor never sets DisplayOrder or DateAdded, so they start at 0 and
        /// DateTime.MinValue.
        /// </summary>
        private int plpID;
        private DateTime dateAdded;
        private int displayOrder;

        private void LoadCompetingProduct()
        {
        }
    }
}

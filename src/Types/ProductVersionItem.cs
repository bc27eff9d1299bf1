/*
 * Holds a plpID with its date added and display order. One constructor fills in marker values and
 * the other takes all three values.
 */
using System;

namespace WeldeMex.PriteRel.Types
{
    public class ProductVersionItem
    {
         #region Properties

        public int PlpID { get => plpID; set => plpID = value; }

        public int DisplayOrder { get => displayOrder; set => displayOrder = value; }

        public DateTime DateAdded { get => dateAdded; set => dateAdded = value; }

        #endregion

        /// <summary>
        /// Uses -1 and DateTime.MaxValue rather than the type defaults, so an unset item's date
        /// compares later than any real date.
        /// </summary>
        public ProductVersionItem()
        {
            this.plpID = -1;
            this.dateAdded = DateTime.MaxValue;
            this.displayOrder = -1;
        }

        public ProductVersionItem(int _plpID, DateTime _dateAdded, int _displayOrder)
        {
            this.plpID = _plpID;
            this.dateAdded = _dateAdded;
            this.displayOrder = _displayOrder;
        }

        private int plpID;

        private DateTime dateAdded;

        private int displayOrder;

    }
}

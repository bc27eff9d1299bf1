/*
 * Holds a new product's codes, descriptions, manufacturer, categories and scheduling settings as
 * plain settable properties with no logic of their own, so each value is exactly what the caller
 * assigns before passing the object on.
 */
using System;
using System.Collections.Generic;

namespace WeldeMex.PriteRel.Types
{
    /// <summary>
    /// A new catalogue product as DbHelper.ProductInsert writes it.
    /// </summary>
    public class Product
    {
        public string ManufacturerPartNumber { get; set; }
        public string Model { get; set; }
        public _Manufacturer Manufacturer { get; set; }
        public string UPC { get; set; }
        public string ISBN10 { get; set; }
        public string EAN13 { get; set; }
        public string Barcode { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public string ProductTitle { get; set; }
        public string SearchText { get; set; }
        public string ManufacturerWebSiteURI { get; set; }
        public CountryTypes Country { get; set; }
        /// <summary>
        /// Neither list property has an initializer, so Category and
        /// AlternateManufacturerPartNumbers stay null until the caller assigns a list.
        /// </summary>
        public List<_Category> Category { get; set; }
        public int ScheduledUpdateTypeID { get; set; }
        public int ScheduledAutoMatchTypeID { get; set; }
        public bool RecordStatus { get; set; }
        public int CreatedBy { get; set; }
        public int RetailerRank { get; set; }
        public bool EnableAutoMatch { get; set; }
        /// <summary>
        /// An unset ReleaseDate holds DateTime.MinValue rather than null, since DateTime is a value
        /// type.
        /// </summary>
        public DateTime ReleaseDate { get; set; }
        public List<_ManufacturerPartNumber> AlternateManufacturerPartNumbers { get; set; }
    }
}

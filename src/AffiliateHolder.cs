/*
 * Holds affiliate records for products: LoadAffiliates fills them from a data table and
 * SaveUpdatedAffiliateLinks writes changed links back. Callers load, change URLWithAffiliateCode
 * and set AffiliateLinkUpdated on the records they change, then save; records without that flag
 * are not written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WeldeMex.PriteRel.Types;
using WeldeMex.PriteRel.Lib;

namespace WeldeMex.PriteRel
{
    public class AffiliateHolder
    {
        private List<_Affiliate> affiliates;

        public AffiliateHolder()
        {
            affiliates = new List<_Affiliate>();
        }

        public List<_Affiliate> Affiliates
        {
            get { return affiliates; }
            set { affiliates = value; }
        }

        /// <summary>
        /// Rows are read through DefaultView, so a sort or row filter set on that view decides
        /// which rows load and in what order. Records are appended, so a second call adds to the
        /// list rather than replacing it.
        /// </summary>
        public void LoadAffiliates(DataTable affiliatesDT)
        {
            DataView dv = affiliatesDT.DefaultView;
            for (int i = 0; i < dv.Count; i++)
            {
                _Affiliate affiliate = new _Affiliate();
                affiliate.ProductMatchID = SafeCast.GetDBValue(dv[i]["productMatchID"], -1);
                affiliate.SelveRiaSellerID = SafeCast.GetDBValue(dv[i]["sellerID"], -1);
                affiliate.SellerName = SafeCast.GetDBValue(dv[i]["sellerName"], string.Empty);
                affiliate.SellerPartNumber = SafeCast.GetDBValue(dv[i]["sellerPartNumber"], string.Empty);
                affiliate.SellerProductID = SafeCast.GetDBValue(dv[i]["sellerProductID"], string.Empty);
                affiliate.URLWithAffiliateCode = SafeCast.GetDBValue(dv[i]["urlWithAffiliateCode"], string.Empty); ;
                affiliate.SellerAffiliateID = SafeCast.GetDBValue(dv[i]["affiliateSellerID"], string.Empty);
                // The numeric ID is cast straight to AffiliateTypes, so an ID with no matching
                // member is kept as an unnamed enum value.
                affiliate.AffiliateType = (AffiliateTypes)SafeCast.GetDBValue(dv[i]["affiliateTypeID"], 0);
                affiliate.ProductURL = SafeCast.GetDBValue(dv[i]["productURL"], string.Empty);
                affiliates.Add(affiliate);
            }
        }

        public void SaveUpdatedAffiliateLinks()
        {
            DbHelper dbHelper = new DbHelper();
            foreach (_Affiliate affiliate in this.affiliates)
            {
                // Each flagged record is sent as its own command. Single quotes in the URL are
                // doubled so the value stays one SQL string literal, and a null URL is sent as
                // empty text.
                if (affiliate.AffiliateLinkUpdated)
                    dbHelper.ExecuteCommand("Weldemex_dev.dbo.spProductUpdateUpdateURLWithAffiliateCode @urlWithAffiliatecode='" + (affiliate.URLWithAffiliateCode ?? string.Empty).Replace("'", "''") + "', @productMatchID=" + affiliate.ProductMatchID, 60);
            }
        }
    }
}

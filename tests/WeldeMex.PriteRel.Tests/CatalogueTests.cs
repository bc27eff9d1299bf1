/*
 * Exercises catalogue types with in-memory inputs only, so no service or database is needed. The
 * first test covers three things: parsing a category path into linked id and name nodes, loose
 * comparison of part numbers and UPC-like codes, and how DistinctList drops repeats. The second
 * test loads affiliate rows from a DataTable's sorted view and checks how null columns fall back
 * to defaults.
 */
using System;
using System.Data;
using WeldeMex.PriteRel.Types;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void CategoryPathsPartNumbersAndDistinctLists()
        {
            // The path has colon-separated "name<id>" segments. The root holds the first segment,
            // ChildCategory the second and LeafCategory the last, so this path gives 67, then
            // 3976, then 4001. The leaf's leading space is trimmed off.
            var category = new _Category("PSInternet Digital Cameras<67>:Replacement Digital Camera Batteries<3976>: Li-Ion<4001>");
            Assert.Equal(67, category.CategoryID);
            Assert.Equal("PSInternet Digital Cameras", category.CategoryName);
            Assert.Equal(3976, category.ChildCategory.CategoryID);
            Assert.Equal(4001, category.LeafCategory.CategoryID);
            Assert.Equal("Li-Ion", category.LeafCategory.CategoryName);
            Assert.Same(category.LeafCategory, category.LeafCategory.LeafCategory);
            // A segment with no "<id>" part fails with FormatException.
            Assert.Throws<FormatException>(() => new _Category("No id here"));

            var mpn = new _ManufacturerPartNumber("AB-12.3 /X");
            // Case, hyphens, dots, spaces and slashes are ignored, but the rest must match in
            // full. Dropping the final "x" fails, so this is not a prefix match.
            Assert.True(mpn.StringEquals("ab123x"));
            Assert.False(mpn.StringEquals("ab123"));
            // The "UPC " prefix and the leading zeros do not stop a match.
            Assert.True(new _ManufacturerPartNumber("UPC 0012345678905").UPCsEqual("12345678905"));
            Assert.False(new _ManufacturerPartNumber("12345").UPCsEqual("12345"));
            Assert.False(new _ManufacturerPartNumber("0012345678905A").UPCsEqual("0098765432109A"));
            // Assert.Throws needs the exact type, so the setter must throw a plain Exception once
            // the value passes 50 characters.
            Assert.Throws<Exception>(() => mpn.ManufacturerPartNumber = new string('x', 51));

            var list = new DistinctList();
            list.AddDistinct("ABC-1");
            list.AddDistinct("ABC-1");
            list.AddDistinct("ABC1");
            // Only exact repeats are dropped: "ABC1" stays next to "ABC-1", and insertion order is
            // kept.
            Assert.Equal(new[] { "ABC-1", "ABC1" }, list.ConvertAll(x => x.ToString()));
        }

        [Fact]
        public void AffiliateRowsLoadFromTheTableView()
        {
            var table = new DataTable();
            foreach (string column in new[] { "productMatchID", "sellerID", "affiliateTypeID" })
                table.Columns.Add(column, typeof(int));
            foreach (string column in new[] { "sellerName", "sellerPartNumber", "sellerProductID", "urlWithAffiliateCode", "affiliateSellerID", "productURL" })
                table.Columns.Add(column, typeof(string));
            table.Rows.Add(11, 248, 3, "Newegg", "N82", "P1", "http://aff/1", "A1", "http://newegg.com/1");
            // This row leaves the seller id, type, seller name, affiliate URL and affiliate seller
            // id null to check their defaults.
            table.Rows.Add(12, DBNull.Value, DBNull.Value, DBNull.Value, "X", "P2", DBNull.Value, DBNull.Value, "http://s/2");
            // With the descending sort, id 12 comes first in the view, so Affiliates[0] being 12
            // shows the rows are read in view order, not table order.
            table.DefaultView.Sort = "productMatchID DESC";

            var holder = new AffiliateHolder();
            holder.LoadAffiliates(table);

            Assert.Equal(2, holder.Affiliates.Count);
            _Affiliate second = holder.Affiliates[0], first = holder.Affiliates[1];
            Assert.Equal(12, second.ProductMatchID);
            // A null seller id becomes -1, a null type becomes Unknown, and a null name becomes an
            // empty string.
            Assert.Equal(-1, second.SelveRiaSellerID);
            Assert.Equal(AffiliateTypes.Unknown, second.AffiliateType);
            Assert.Equal(string.Empty, second.SellerName);
            Assert.Equal(248, first.SelveRiaSellerID);
            Assert.Equal(AffiliateTypes.Linkshare, first.AffiliateType);
            Assert.Equal("http://aff/1", first.URLWithAffiliateCode);
            // The affiliateSellerID column lands in SellerAffiliateID.
            Assert.Equal("A1", first.SellerAffiliateID);
            Assert.Equal("http://newegg.com/1", first.ProductURL);
        }
    }
}

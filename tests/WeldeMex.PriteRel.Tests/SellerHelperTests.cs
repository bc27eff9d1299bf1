/*
 * Checks SellerHelper's pure string logic with no service. It covers the seller id and country
 * taken from a product URL, the classification of seller ids, and getting the product page URL out
 * of an affiliate link for a given seller.
 */
using System;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.Types;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class SellerHelperTests
    {
        [Fact]
        public void SellerComesFromTheUrlAndHasItsClass()
        {
            var sellers = new SellerHelper();
            CountryTypes country;
            // The mixed-case host still resolves, giving seller 248 in the United States.
            int sellerId = sellers.LookupSelveRiaSellerIDBasedOnURL("http://www.NewEgg.com/Product/Product.aspx?Item=N82E168", out country);
            Assert.Equal(248, sellerId);
            Assert.Equal(CountryTypes.UNITED_STATES, country);
            Assert.True(SellerHelper.IsMarketplace(sellerId));
            Assert.False(SellerHelper.IsAmazon(sellerId));

            // An unknown host returns 0 with CountryTypes.UNKNOWN instead of throwing.
            Assert.Equal(0, sellers.LookupSelveRiaSellerIDBasedOnURL("http://shop.example/p/1", out country));
            Assert.Equal(CountryTypes.UNKNOWN, country);

            // Ids 2 and 101096 each count as a marketplace and belong to their own family; 3 is
            // not a marketplace.
            Assert.True(SellerHelper.IsAmazon(2) && SellerHelper.IsMarketplace(2));
            Assert.True(SellerHelper.IsEbay(101096) && SellerHelper.IsMarketplace(101096));
            Assert.False(SellerHelper.IsEbay(2) || SellerHelper.IsMarketplace(3));
        }

        [Fact]
        public void AffiliateLinksGiveTheProductPage()
        {
            var sellers = new SellerHelper();
            bool called;
            // For seller 1, the page URL is the URL-decoded sURL query value, and called stays
            // false.
            Assert.Equal("http://www.buy.com/prod/1.html?a=1",
                sellers.GetCrawlerURLFromAffiliateLink("http://aff.example/click?id=9&sURL=http%3A%2F%2Fwww.buy.com%2Fprod%2F1.html%3Fa%3D1", 1, out called));
            Assert.False(called);
            // For seller 34, the page URL is built from the pid query value.
            Assert.Equal("http://www.ecost.com/detail.aspx?edp=A12",
                sellers.GetCrawlerURLFromAffiliateLink("http://aff.example/c?x=1&pid=A12&y=2", 34, out called));
            // A missing parameter, an unknown seller id and the sURL target in the last case all
            // throw instead of returning a URL.
            Assert.Throws<Exception>(() => sellers.GetCrawlerURLFromAffiliateLink("http://aff.example/c?x=1", 34, out called));
            Assert.Throws<Exception>(() => sellers.GetCrawlerURLFromAffiliateLink("http://aff.example/c?x=1", 999999999, out called));
            Assert.Throws<Exception>(() => sellers.GetCrawlerURLFromAffiliateLink(
                "http://aff.example/c?x=1&sURL=http%3A%2F%2Fwww.linksynergy.com%2Fp", 1, out called));
        }
    }
}

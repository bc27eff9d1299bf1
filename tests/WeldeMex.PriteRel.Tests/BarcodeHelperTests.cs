using WeldeMex.PriteRel.Lib;
using Xunit;

namespace WeldeMex.PriteRel.Tests
{
    public class BarcodeHelperTests
    {
        [Fact]
        public void UpcBecomesEan13AndShortCodeIsInvalid()
        {
            bool isValid;
            Assert.Equal("0036000291452", BarcodeHelper.GetStandardizedBarcode("036000291452", out isValid));
            Assert.True(isValid);
            Assert.False(BarcodeHelper.IsBarcodeValid("12345"));
            // A GTIN-14 with packaging indicator 1 is checked over all 14 digits.
            Assert.True(BarcodeHelper.IsBarcodeValid("10036000291459"));
            Assert.False(BarcodeHelper.IsBarcodeValid("40063813339317"));
            // Its standard form is the item's EAN-13, without the indicator and with its own check digit.
            Assert.Equal("0036000291452", BarcodeHelper.GetStandardizedBarcode("10036000291459"));
        }

        [Fact]
        public void IsbnAndUpcEGetTheirOwnCheckDigitsWhenConverted()
        {
            // ISBN-10 to EAN-13 recomputes the check digit, also when the ISBN ends in X.
            Assert.Equal(BarcodeHelper.BarcodeFormat.ISBN10, BarcodeHelper.GetBarcodeFormat("0-306-40615-2"));
            Assert.Equal("9780306406157", BarcodeHelper.GetStandardizedBarcode("0-306-40615-2"));
            Assert.Equal("9780804429573", BarcodeHelper.GetStandardizedBarcode("080442957X"));
            // A UPC-E that fails the EAN-8 checksum is expanded through UPC-A.
            Assert.Equal(BarcodeHelper.BarcodeFormat.UPCE8, BarcodeHelper.GetBarcodeFormat("04252614"));
            Assert.Equal("0042100005264", BarcodeHelper.GetStandardizedBarcode("04252614"));
            // A bad EAN-13 checksum that does not start with 0 is invalid.
            Assert.False(BarcodeHelper.IsBarcodeValid("4006381333932"));
        }

        [Fact]
        public void VariationsCoverEveryFormOfTheCode()
        {
            Assert.Equal(new[] { "042100005264", "4210000526", "0042100005264", "00042100005264", "04252614", "425261" },
                BarcodeHelper.GetBarcodeVariations("042100005264"));
            Assert.Equal(new[] { "9780306406157", "09780306406157", "0306406152" },
                BarcodeHelper.GetBarcodeVariations("9780306406157"));
        }

        [Fact]
        public void BarcodesEqualAcrossFormsOnly()
        {
            Assert.True(BarcodeHelper.BarcodesEqual("036000291452", "0036000291452"));
            Assert.True(BarcodeHelper.BarcodesEqual("0306406152", "9780306406157"));
            Assert.False(BarcodeHelper.BarcodesEqual("036000291452", "036000291453"));
            Assert.False(BarcodeHelper.BarcodesEqual("000000000000", "000000000000"));
            Assert.False(BarcodeHelper.BarcodesEqual("978-0306406157", "9780306406157"));
        }
    }
}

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
        }
    }
}

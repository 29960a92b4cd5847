/*
 * Tests EANParser: Match accepts only the lengths an EAN can have, and GetBarcode classifies
 * 13-digit codes by their leading digits. A "20" prefix means price and "23" means weight, both of
 * which scale the quantity to two decimals. A "26" prefix keeps the quantity unscaled. Anything
 * else is plain.
 */
using SE.BELNOLIO.ScannerLib;
using Xunit;

namespace SE.BELNOLIO.ScannerLib.Tests
{
    public class EANParserTests
    {
        [Fact]
        public void MatchTakesOnlyEanLengths()
        {
            var parser = new EANParser();
            Assert.False(parser.Match(""));
            // 11 and 15 characters are rejected, while 13 is accepted.
            Assert.False(parser.Match("12345678901"));
            Assert.False(parser.Match("123456789012345"));
            Assert.True(parser.Match("5701234567892"));
        }

        [Fact]
        public void GetBarcodeReadsPlainPriceAndWeight()
        {
            var parser = new EANParser();
            Assert.Equal(EanBarcode.BarcodeType.Plain, parser.GetBarcode("5701234567892").TypeOfBarcode);

            var price = parser.GetBarcode("2012345012349");
            Assert.Equal(EanBarcode.BarcodeType.Price, price.TypeOfBarcode);
            Assert.Equal("1234", price.CompanyPrefix);
            Assert.Equal("50", price.Artno);
            Assert.Equal(1.23, price.Quantity);

            var weight = parser.GetBarcode("2312345012349");
            Assert.Equal(EanBarcode.BarcodeType.Weight, weight.TypeOfBarcode);
            Assert.Equal(1.23, weight.Quantity);
            // With the same trailing digits, a "26" prefix gives 1234 instead of 1.23.
            Assert.Equal(1234, parser.GetBarcode("2612345012349").Quantity);
            // A non-digit in the quantity gives 0 instead of throwing.
            Assert.Equal(0, parser.GetBarcode("20123450A2349").Quantity);
        }
    }
}

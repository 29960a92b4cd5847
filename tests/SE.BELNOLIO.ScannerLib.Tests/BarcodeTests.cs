/*
 * Tests Barcode, which reads the AIM symbology identifier at the start of a scan and maps it to
 * symbology types. It also tests the BarcodeHelper lookups. BarcodeHelper.Init fills the shared
 * identifier table that both Barcode.Init and the name lookups read. Each Barcode needs its own
 * Init after construction before Aim, Types, DominatingType or BarcodeWOAim are set.
 */
using SE.BELNOLIO.ScannerLib;
using Xunit;

namespace SE.BELNOLIO.ScannerLib.Tests
{
    public class BarcodeTests
    {
        static BarcodeTests()
        {
            // Init adds to a static table on every call: once for the whole class.
            BarcodeHelper.Init();
        }

        private static Barcode Identify(string scan)
        {
            var barcode = new Barcode(scan);
            barcode.Init();
            return barcode;
        }

        /// <summary>
        /// Each row gives a three-character AIM prefix, the expected identifier name, its
        /// dominating type, and the data left after removing the prefix.
        /// </summary>
        [Theory]
        [InlineData("]E05701234567892", "EAN13", E.BarcodeTypes.D_EAN13, "5701234567892")]
        [InlineData("]C10105701234567899", "EAN128", E.BarcodeTypes.D_EAN128, "0105701234567899")]
        [InlineData("]d20105701234567899", "DATA_MATRIX", E.BarcodeTypes.D_DATA_MATRIX, "0105701234567899")]
        public void InitIdentifiesTheAimIdentifier(string scan, string aimName, E.BarcodeTypes dominating, string data)
        {
            var barcode = Identify(scan);
            Assert.Equal(aimName, barcode.Aim.Name);
            Assert.Equal(dominating, barcode.DominatingType);
            Assert.Equal(data, barcode.BarcodeWOAim);
        }

        [Fact]
        public void InitListsEverySymbologySharingTheIdentifier()
        {
            // One identifier can stand for several symbologies. "]E0" yields EAN13, UPCA and UPCE
            // in that order.
            Assert.Equal(new[] { E.BarcodeTypes.EAN13, E.BarcodeTypes.UPCA, E.BarcodeTypes.UPCE }, Identify("]E05701234567892").Types);
            Assert.DoesNotContain(E.BarcodeTypes.UPCA_P5, Identify("]e0ABC").Types);
        }

        [Fact]
        public void InitWithoutIdentifierFindsNoAim()
        {
            // Without a recognised prefix, BarcodeWOAim stays null instead of holding the raw
            // scan, and Types holds the single entry NA.
            var barcode = Identify("5701234567892");
            Assert.Null(barcode.Aim);
            Assert.Equal(E.BarcodeTypes.NA, barcode.DominatingType);
            Assert.Equal(new[] { E.BarcodeTypes.NA }, barcode.Types);
            Assert.Null(barcode.BarcodeWOAim);
        }

        [Fact]
        public void TypeLookupsByNameAndDominatingType()
        {
            Assert.Equal(E.BarcodeTypes.EAN13, BarcodeHelper.GetBarcodeTypeByName("EAN13"));
            // Name lookup is case-insensitive, and an unknown name gives NA instead of throwing.
            Assert.Equal(E.BarcodeTypes.EAN13, BarcodeHelper.GetBarcodeTypeByName("ean13"));
            Assert.Equal(E.BarcodeTypes.NA, BarcodeHelper.GetBarcodeTypeByName("no such"));
            // An add-on variant maps to its base dominating type. A symbology with no dominating
            // type gives NA.
            Assert.Equal(E.BarcodeTypes.D_EAN13, BarcodeHelper.GetDominatingBarcodeType(E.BarcodeTypes.EAN13_P5));
            Assert.Equal(E.BarcodeTypes.NA, BarcodeHelper.GetDominatingBarcodeType(E.BarcodeTypes.CODE39));
        }
    }
}

/*
 * Checks that AiParser splits a scanned GS1 string into Application Identifier fields and exposes
 * them through GetAiCode and ExtractMatchedData. Init must run before Match, and every read
 * reflects the latest successful Match. A leading AIM identifier or group separator is skipped,
 * and a group separator ends each variable-length field.
 */
using SE.BELNOLIO.ScannerLib;
using Xunit;

namespace SE.BELNOLIO.ScannerLib.Tests
{
    public class AiParserTests
    {
        private static AiParser NewParser()
        {
            var parser = new AiParser();
            parser.Init();
            return parser;
        }

        [Fact]
        public void MatchParsesFixedAndVariableLengthFields()
        {
            var parser = NewParser();
            // "]C1" is stripped. The separator ends the variable batch so that "17" is read as the
            // next AI.
            Assert.True(parser.Match("]C1" + "0105701234567899" + "10ABC123" + "\u001d" + "17251231"));

            var code = parser.GetAiCode();
            // GetAiCode drops the GTIN's leading zero, whereas ExtractMatchedData returns the raw
            // 14 digits.
            Assert.Equal("5701234567899", code.GTIN);
            Assert.Equal("ABC123", code.Batchnr);
            Assert.Equal("251231", code.ExpireDate);
            Assert.Equal(new[] { "05701234567899", "ABC123", "251231" }, parser.ExtractMatchedData());
        }

        [Fact]
        public void MatchSkipsLeadingSeparatorAndReadsTradeMeasureAndCount()
        {
            var parser = NewParser();
            Assert.True(parser.Match("\u001d" + "0105701234567899" + "3102001234" + "3712"));

            var code = parser.GetAiCode();
            // AI 3102 keeps its decimal-count digit in front of the six value digits, so "001234"
            // with 2 decimals is stored as "2001234" and GetNetWeight gives 12.34.
            Assert.Equal("2001234", code.NetWeightKG);
            Assert.Equal(12.34m, code.GetNetWeight());
            Assert.Equal(12, code.ItemCount);

            Assert.True(parser.Match("3160001234"));
            Assert.Equal("0001234", parser.GetAiCode().NetVolumeM3);
            Assert.True(parser.Match("3150001234"));
            // AI 315 is accepted, but it leaves NetVolumeM3 null; only 316 fills it.
            Assert.Null(parser.GetAiCode().NetVolumeM3);
        }

        [Fact]
        public void MatchRejectsEmptyUnknownAndShortData()
        {
            var parser = NewParser();
            Assert.False(parser.Match(""));
            // "05" is not a known AI, and a GTIN with fewer than 14 digits also fails.
            Assert.False(parser.Match("0512345"));
            Assert.False(parser.Match("0105701234"));
        }

        [Fact]
        public void GetAiCodeMapsInternalAis()
        {
            var parser = NewParser();
            Assert.True(parser.Match("91XYZ" + "\u001d" + "92ABC"));

            var code = parser.GetAiCode();
            Assert.Equal("XYZ", code.Internal1);
            Assert.Equal("ABC", code.Internal2);
        }

        [Fact]
        public void AiAdjustedToDecimalMovesTheDecimalPoint()
        {
            // The first digit is the decimal count, so "0001234" has zero decimals and gives 1234.
            // Empty or non-numeric input gives null.
            Assert.Equal(1234m, AiHelper.AiAdjustedToDecimal("0001234"));
            Assert.Null(AiHelper.AiAdjustedToDecimal(""));
            Assert.Null(AiHelper.AiAdjustedToDecimal("2ABC"));
        }
    }
}

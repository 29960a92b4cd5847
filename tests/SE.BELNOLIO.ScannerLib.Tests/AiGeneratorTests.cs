using System;
using SE.BELNOLIO.ScannerLib;
using Xunit;

namespace SE.BELNOLIO.ScannerLib.Tests
{
    public class AiGeneratorTests
    {
        [Fact]
        public void GenerateGTINChecksumGivesCheckDigit()
        {
            Assert.Equal(9, AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN13, "570123456789"));
            Assert.Equal(9, AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN14, "0570123456789"));
            Assert.Throws<ArgumentException>(() => AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN13, "57012345678"));
            Assert.Throws<InvalidCastException>(() => AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN13, "57012345678X"));
        }
    }
}

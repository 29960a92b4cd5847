/*
 * Exercises AiGenerator, which builds GS1 Application Identifier strings from an AiCode. Each test
 * calls Init first and then GenerateAiString before reading any output, because either read
 * without those steps throws. The same generated data can be read two ways: annotated, with the AI
 * in parentheses, or plain, with no parentheses. It can also be read one field at a time by
 * property name. Static GTIN check-digit calculation is covered separately.
 */
using System;
using SE.BELNOLIO.ScannerLib;
using Xunit;

namespace SE.BELNOLIO.ScannerLib.Tests
{
    public class AiGeneratorTests
    {
        private static AiGenerator Generate(AiCode code, bool generateControlDigit = false)
        {
            var generator = new AiGenerator();
            generator.Init(generateControlDigit);
            generator.GenerateAiString(code);
            return generator;
        }

        private static AiCode Sample()
        {
            return new AiCode { GTIN = "05701234567899", Batchnr = "ABC", ExpireDate = "251231", ProdDate = "250101" };
        }

        [Fact]
        public void GenerateAiStringWritesElementsInAiOrder()
        {
            var generator = Generate(Sample());
            // Output follows AI number order (01, 10, 11, 17), not the order the properties were
            // set. A group separator follows the variable-length batch only in the annotated form;
            // the plain form has none.
            Assert.Equal("(01)05701234567899(10)ABC\u001d(11)250101(17)251231", generator.GetAiAnnotatedString());
            Assert.Equal("010570123456789910ABC1125010117251231", generator.GetAiPlainString());
            // Variable-length serial (21) and purchase order (400) each get a trailing separator,
            // including the last element.
            Assert.Equal("(21)S1\u001d(400)PO\u001d", Generate(new AiCode { Serial = "S1", CustomerPurchaseOrderNumber = "PO" }).GetAiAnnotatedString());
        }

        [Fact]
        public void InitWithControlDigitAppendsCheckDigitToPaddedGtin()
        {
            // With the control digit enabled, the 13-digit input becomes a 14-digit GTIN: the
            // given digits followed by the computed check digit 9.
            var generator = Generate(new AiCode { GTIN = "0570123456789" }, true);
            Assert.Equal("(01)05701234567899", generator.GetAiAnnotatedString());
        }

        [Fact]
        public void ComponentLookupsAndErrorPaths()
        {
            var generator = Generate(Sample());
            // Field lookup uses the AiCode property name, matched case-insensitively ("gtin"
            // works); an unknown name returns null instead of throwing.
            Assert.Equal("10ABC", generator.GetAiPlainString("Batchnr"));
            Assert.Equal("(01)05701234567899", generator.GetAiAnnotatedString("gtin"));
            Assert.Null(generator.GetAiPlainString("NoSuchField"));

            // GenerateAiString before Init throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new AiGenerator().GenerateAiString(Sample()));
            var notGenerated = new AiGenerator();
            notGenerated.Init();
            Assert.Throws<ArgumentNullException>(() => notGenerated.GetAiAnnotatedString());
        }

        [Fact]
        public void GenerateGTINChecksumGivesCheckDigit()
        {
            // GS1 mod-10 rule: digits weighted 1,3,1,3… from the left sum to 121, and 130 − 121 =
            // 9. A leading zero for GTIN14 leaves the sum unchanged.
            Assert.Equal(9, AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN13, "570123456789"));
            Assert.Equal(9, AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN14, "0570123456789"));
            // Wrong length for the type throws ArgumentException, while the right length with a
            // non-digit throws InvalidCastException.
            Assert.Throws<ArgumentException>(() => AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN13, "57012345678"));
            Assert.Throws<InvalidCastException>(() => AiGenerator.GenerateGTINChecksum(AiGenerator.GTINType.GTIN13, "57012345678X"));
        }
    }
}

/*
 * Prints, for each command-line argument, what barcode identification finds, then parses the data
 * with the AI parser or, if that does not match, the EAN parser. The helper, parsers and generator
 * are set up once before the loop and reused for every argument. GetAiCode and
 * GetAiAnnotatedString take no arguments, so they read what the preceding Match and
 * GenerateAiString calls left behind.
 */
using System;
using SE.BELNOLIO.ScannerLib;

namespace SE.BELNOLIO.ScannerLib.Example
{
    /// <summary>
    /// The library's one example: identifies each barcode given on the command line and parses its data.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            BarcodeHelper.Init();
            var aiParser = new AiParser();
            aiParser.Init();
            var generator = new AiGenerator();
            generator.Init();
            var eanParser = new EANParser();

            foreach (var arg in args)
            {
                var barcode = new Barcode(arg);
                barcode.Init();
                Console.WriteLine("Barcode: {0}", arg);
                Console.WriteLine("AIM: {0}, dominating type: {1}, without AIM: {2}", barcode.Aim == null ? "none" : barcode.Aim.Name, barcode.DominatingType, barcode.BarcodeWOAim);

                // When BarcodeWOAim is null, the raw argument is parsed unchanged.
                var data = barcode.BarcodeWOAim ?? arg;
                // The EAN parser is tried only when this match fails.
                if (aiParser.Match(data))
                {
                    var aiCode = aiParser.GetAiCode();
                    generator.GenerateAiString(aiCode);
                    Console.Write(aiCode.ToString());
                    Console.WriteLine("Generated: {0}", generator.GetAiAnnotatedString());
                }
                else if (eanParser.Match(data))
                {
                    var ean = eanParser.GetBarcode(data);
                    Console.WriteLine("EAN: {0}, company prefix: {1}, artno: {2}, quantity: {3}", ean.TypeOfBarcode, ean.CompanyPrefix, ean.Artno, ean.Quantity);
                }
                else
                {
                    Console.WriteLine("Neither the AI parser nor the EAN parser took it.");
                }
            }
        }
    }
}

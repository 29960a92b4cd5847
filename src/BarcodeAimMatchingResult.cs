/*
 * Pairs the longest aim prefix found at a barcode's start with its Aim.
 */
namespace SE.BELNOLIO.ScannerLib
{
    public class BarcodeAimMatchingResult
    {
        /// <summary>
        /// Stays empty, with Aim null, when no prefix matched.
        /// </summary>
        public string LongestBarcodeAim { get; set; }
        public Aim Aim { get; set; }
    }
}

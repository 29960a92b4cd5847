/*
 * Wraps one scanned string and, once Init is called, splits it into a symbology identifier prefix
 * and the remaining payload. Init runs three steps in order: it strips carriage returns into
 * BarcodeWithAim, asks BarcodeHelper for every identifier the raw string matches, then keeps the
 * longest match as Aim and BarcodeAim and removes it to give BarcodeWOAim. Until Init runs, every
 * derived property is null, and DominatingType and Types fall back to NA.
 */
using System;
using System.Linq;

namespace SE.BELNOLIO.ScannerLib
{
    public class Barcode
    {
        public Barcode(string srcBarcode)
        {
            this.SrcBarcode = srcBarcode;
        }

        /// <summary>
        /// Order matters here: InitAim reads both BarcodeWithAim and MatchingAims, so the two
        /// earlier steps must run first.
        /// </summary>
        public void Init()
        {
            InitBarcodes();
            MatchAims();
            InitAim();
        }

        private void InitBarcodes()
        {
            this.BarcodeWithAim = this.SrcBarcode.Replace("\r", "");
        }

        private void MatchAims()
        {
            try
            {
                // Matching reads the raw SrcBarcode with its carriage returns; any exception is
                // swallowed and leaves MatchingAims unset.
                this.MatchingAims = BarcodeHelper.GetAims(this.SrcBarcode);
            }
            catch
            {
            }                
        }

        private void InitAim()
        {
            try
            {
                // A failure in either helper call reaches the caller as one wrapping exception,
                // with the original kept as InnerException.
                BarcodeAimMatchingResult brs = this.GetAimWithLongestMatch();
                this.Aim = brs.Aim;
                this.BarcodeAim = brs.LongestBarcodeAim;
                this.BarcodeWOAim = BarcodeHelper.RemoveAim(this.BarcodeWithAim, this.BarcodeAim);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable Set aim data", ex);
            }
        }

        public string SrcBarcode
        {
            get;
            set;
        }
        
        public string BarcodeWithAim
        {
            get;
            set;
        }

        public string BarcodeWOAim
        {
            get;
            set;
        }

        public Aim[] MatchingAims
        {
            get;
            set;
        }

        public Aim Aim
        {
            get;
            set;
        }

        public String BarcodeAim
        {
            get;
            set;
        }

        public E.BarcodeTypes DominatingType
        {
            get
            {
                try
                {
                    if (this.Aim == null)
                        return E.BarcodeTypes.NA;
                    else
                        return this.Aim.DominatingType;
                }
                catch
                {
                    return E.BarcodeTypes.NA;
                }
            }
        }

        public E.BarcodeTypes[] Types
        {
            get
            {
                if (MatchingAims == null || MatchingAims.Count() == 0)
                    return new E.BarcodeTypes[] { E.BarcodeTypes.NA };
                else
                    return this.MatchingAims.Select(x => x.SpecificType).ToArray();
            }
        }

        private BarcodeAimMatchingResult GetAimWithLongestMatch()
        {
            return BarcodeHelper.GetLongestBarcodeAim(this.MatchingAims, this.SrcBarcode);
        }
    }

}

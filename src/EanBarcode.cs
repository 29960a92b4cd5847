using System;

namespace SE.BELNOLIO.ScannerLib
{
    /// <summary>
    /// Denna klassen virker for å dele opp EAN/Strekkoder/serienumre etc. inn i menings felter.
    /// </summary>
    public class EanBarcode
    {
        /// <summary>
        /// Typer av strekkoden 
        /// Plain den betyr stort sett bare en plain streckkod/eller serienummer som skal skannes.
        /// Price er en array beskrivelse av en strekkode som den er tegnert av kj?deindustrien. Viktig metoden for prisskannere.
        /// Weight er en array basert stregkode lignende Price men er beskrivelse av vekt.
        /// </summary>
        public enum BarcodeType{Plain =0, Price =1, Weight =2}
        
        private string barcode = String.Empty;
        /// <summary>
        /// Stays Plain until a parser sets Price or Weight.
        /// </summary>
        private BarcodeType barcodeType = BarcodeType.Plain;
        private double quantity = 0.0;
        private string artno = String.Empty ;
        private string companyprefix = String.Empty ;

        /// <summary>
        /// konstructeren må ha med hele den skannede koden.
        /// </summary>
        /// <param name="source">Sorce teksten som skal brukes.</param>
        public EanBarcode(string source)
        {
            // The source is kept as given. EANParser fills in the other fields.
            barcode = source;
            barcodeType = EanBarcode.BarcodeType.Plain;
        }
        /// <summary>
        /// Type av koden.
        /// </summary>
        public BarcodeType TypeOfBarcode
        {
            get
            {
                return barcodeType;
            }
            set
            {
                barcodeType = value;
            }
        }
        /// <summary>
        /// kvantiteten som er for Price og Weight
        /// </summary>
        public double Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                // Math.Round defaults to round-half-to-even, so 1.125 is stored as 1.12.
                quantity = Math.Round(value,2);
            }
        }
        /// <summary>
        /// Artikkelnummer som denne streckkoden har.
        /// </summary>
        public string Artno
        {
            get
            {
                return artno;
            }
            set
            {
                artno = value;
            }
        }
        /// <summary>
        /// Prefix ( firma koden) på denne artikkelen.
        /// </summary>
        public string CompanyPrefix
        {
            get
            {
                return companyprefix;
            }
            set
            {
                companyprefix = value;
            }
        }
        /// <summary>
        /// artikkelnummer + kundekode.
        /// </summary>
        public string CompositeArtno
        {
            get
            {
                // Prefix "1234" and article "56" give "123456".
                return companyprefix + artno;
            }
        }
        /// <summary>
        /// Full strekkode som denne objektet genererte fra.
        /// </summary>
        public String Barcode
        {
            get
            {
                return barcode;
            }
        }
    }
    
}

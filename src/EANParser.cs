/*
 * Checks whether a scanned string has EAN length and parses in-store codes whose first digit is 2
 * into the price or weight fields of an EanBarcode. The second digit picks both the kind and the
 * decimal scale: 0 to 2 give Price, 3 to 6 give Weight, and anything else leaves the result Plain
 * with no fields filled.
 */
using System;

namespace SE.BELNOLIO.ScannerLib
{
    public class EANParser
    {
        
        public EANParser()
        {
        }
        
        public bool Match(string barcode)
        {
            if (String.IsNullOrEmpty(barcode))
            {
                return false;
            }
            // 9781814879852
            if (barcode.Length < 12)
            {
                return false;
            }
            // Any length from 12 to 14 inclusive passes, and the characters are not checked. Match
            // only guarantees that the fixed substrings in GetBarcode have the 12 characters they
            // need.
            if (barcode.Length > 14)
            {
                return false;
            }
            
            return true;
        }
        
        public EanBarcode GetBarcode(string str)
        {
            EanBarcode b = new EanBarcode(str);                
            if (str[0] == '2')
            {
                int iCode = 7;
                try
                {
                    // A non-digit second character throws here and is caught, which leaves 7, so
                    // the code is treated as Plain.
                    iCode = Convert.ToInt32(str[1].ToString());
                }
                catch
                {
                }
                if (iCode <= 2)
                {
                    b.TypeOfBarcode = EanBarcode.BarcodeType.Price;
                }
                else if (iCode <= 6)
                {
                    b.TypeOfBarcode = EanBarcode.BarcodeType.Weight;
                }
                if (iCode < 7)
                {
                    b.CompanyPrefix = str.Substring(2, 4);
                    b.Artno = str.Substring(6, 2);
                    double am;
                    double.TryParse(str.Substring(8, 4), out am);
                    // Digits 0 and 3 give three decimals, 1 and 4 give two, 2 and 5 give one, and
                    // 6 gives none. For example, "2312340512503" yields Weight, prefix "1234",
                    // Artno "05" and amount 1250 / 1000 = 1.25.
                    switch (iCode)
                    {
                        case 0:
                            b.Quantity =( am / 1000.0);
                            break;
                        case 1:
                            b.Quantity = (am / 100.0);
                            break;
                        case 2:
                            b.Quantity = (am / 10.0);
                            break;
                        case 3:
                            b.Quantity = (am / 1000.0);
                            break;
                        case 4:
                            b.Quantity = (am / 100.0);
                            break;
                        case 5:
                            b.Quantity = (am / 10.0);
                            break;
                        case 6:
                            b.Quantity = am;
                            break;
                        default:
                            b.Quantity =0.0;
                            break;
                    }
                }
            }
            return b;
        }
    }
}

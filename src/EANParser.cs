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
            string s = barcode;
            if (String.IsNullOrEmpty(s))
            {
                return false;
            }
            // 9781814879852
            if (s.Length < 12)
            {
                return false;
            }
            if (s.Length > 14)
            {
                return false;
            }
            
            return true;
        }
        
        public EanBarcode GetBarcode(string str)
        {
            String rStr = str;

            EanBarcode b = new EanBarcode(rStr);                
            if (rStr[0] == '2')
            {
                int iCode = 7;
                try
                {
                    iCode = Convert.ToInt32(rStr[1].ToString());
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
                    b.CompanyPrefix = rStr.Substring(2, 4);
                    b.Artno = rStr.Substring(6, 2);
                    double am;
                    double.TryParse(rStr.Substring(8, 4), out am);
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

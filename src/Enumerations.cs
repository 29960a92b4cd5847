/*
 * Groups the barcode type enumerations used by Barcode and its matched aims. BarcodeTypes numbers
 * each symbology family in steps of 100 and its variants by the last digits, so CODE39 is 901 and
 * its variants run from 902 to 905. Derived types sit at 50001 to 50003, and NA is 10001. The
 * three smaller enums repeat chosen BarcodeTypes members with the same values, so an int cast
 * converts between them without changing meaning.
 */
namespace SE.BELNOLIO.ScannerLib
{
    public class E
    {
        public E()
        {
        }

        public enum BarcodeTypes
        {
            ABC_CODABAR = 101,
            ANKER_PLESSEY = 201,
            AZTEC = 301,
            CHINA_SENSIBLE_CODE = 401,
            CODABAR = 501,
            CODE11 = 601,
            CODE128 = 701,
            CODE32 = 801,
            CODE39 = 901,
            CODE39_CIP = 902,
            CODE39_DANISH_PPT = 903,
            CODE39_LAPOSTE = 904,
            CODE39_PZN = 905,
            CODE93 = 1001,
            DATABAR_14 = 1101,
            DATABAR_14_COMPOSITE = 1102,
            DATABAR_EXPANDED = 1201,
            DATABAR_EXPANDED_COMPOSITE = 1202,
            DATABAR_LIMITED = 1203,
            DATABAR_LIMITED_COMPOSITE = 1204,
            DATA_MATRIX = 1301,
            EAN128 = 1401,
            EAN128_COMPOSITE = 1402,
            EAN13 = 1501,
            EAN13_P2 = 1502,
            EAN13_P5 = 1503,
            EAN13_COMPOSITE = 1504,
            EAN8 = 1601,
            EAN8_P2 = 1602,
            EAN8_P5 = 1603,
            EAN8_COMPOSITE = 1604,
            FOLLET_2OF5 = 1701,
            I2OF5 = 1801,
            IATA_INDUSTRIAL_2OF5 = 1901,
            INDUSTRIAL_2OF5 = 2001,
            ISBN = 2101, 
            ISBT128_CONCAT = 2201,
            ISSN = 2301,            
            MAXICODE = 2401,
            MICRO_QR = 2501,
            MICRO_PDF = 2601,
            MSI = 2701,
            PDF417 = 2801,
            PLESSEY = 2901,
            POSTAL_AUSTRALIAN = 3001,
            POSTAL_IMB = 3002,
            POSTAL_JAPANESE = 3003,
            POSTAL_KIX = 3004,
            POSTAL_PLANET = 3005,
            POSTAL_PORTUGAL = 3006,
            POSTAL_POSTNET_BB = 3007,
            POSTAL_ROYAL_MAIL = 3008,
            POSTAL_SWEDISH = 3009,
            POSTNET = 3101,
            QR_CODE = 3201,
            S25 = 3301,
            TRIOPTIC = 3401,
            UPCA = 3501,
            UPCA_P2 = 3502,
            UPCA_P5 = 3503,
            UPCA_COMPOSITE = 3504,
            UPCE = 3601,
            UPCE_P2 = 3602,
            UPCE_P5 = 3603,
            UPCE_COMPOSITE = 3604,

            //Derived
            D_EAN13 = 50001,
            D_DATA_MATRIX = 50002,
            D_EAN128 = 50003,

            /// <summary>
            /// NA is what Barcode returns when no aim is set or matched. Its value lies between the
            /// family ranges and the derived block, so it cannot clash with either.
            /// </summary>
            NA = 10001
        }

        /// <summary>
        /// The values equal the EAN13 family in BarcodeTypes, 1501 to 1504, add-on and composite
        /// variants included.
        /// </summary>
        public enum BarcodeTypesEAN13
        {
            EAN13 = 1501,
            EAN13_P2 = 1502,
            EAN13_P5 = 1503,
            EAN13_COMPOSITE = 1504,
        }

        /// <summary>
        /// This holds the single Data Matrix value, 1301, the same as BarcodeTypes.DATA_MATRIX.
        /// </summary>
        public enum BarcodeTypesDataMatrix
        {
            DATA_MATRIX = 1301
        }

        /// <summary>
        /// EAN128 and its composite keep 1401 and 1402, so an int cast to BarcodeTypes gives back
        /// the same members.
        /// </summary>
        public enum BarcodeTypesEAN128
        {
            EAN128 = 1401,
            EAN128_COMPOSITE = 1402
        }
    }
}

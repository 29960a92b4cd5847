/*
 * Supplies the symbology identifier prefix expected for each barcode type, one read-only property
 * per type, named AIM_ plus the BarcodeTypes member name. Every getter returns a fixed literal
 * made of ']', a code letter and a modifier digit, so the class holds no state and the values
 * cannot change at runtime. Callers can share the static Default instance, and a separately
 * constructed instance returns the same strings. Several types share one prefix, so a prefix alone
 * does not always identify a single type.
 */
namespace SE.BELNOLIO.ScannerLib
{
    public class SettingsConfig
    {
        /// <summary>
        /// This instance is created once during static initialization and never replaced, so
        /// Default always returns the same reference.
        /// </summary>
        private static SettingsConfig defaultInstance = new SettingsConfig();
        public static SettingsConfig Default
        {
            get
            {
                // Returns the instance built by the static field initializer; there is no lazy
                // creation or locking.
                return defaultInstance;
            }
        }

        public string AIM_ABC_CODABAR
        {
            // ABC Codabar differs from plain Codabar only in the modifier digit, 1 against 0.
            get { return "]F1";}
        }

        public string AIM_ANKER_PLESSEY
        {
            get { return "]N0";}
        }

        public string AIM_AZTEC
        {
            get { return "]z0";}
        }

        public string AIM_CHINA_SENSIBLE_CODE
        {
            get{ return "]h0";}
        }

        public string AIM_CODABAR
        {
            get{ return "]F0";}                                        
        }

        public string AIM_CODE128
        {
            // The Code 128 prefixes differ only in the modifier digit: 0 here, 1 for EAN128 and 4
            // for ISBT128_CONCAT.
            get{ return "]C0";}                                                  
        }

        public string AIM_EAN13
        {
            // EAN13, UPCA and UPCE all return ']E0', so this prefix does not separate those three.
            get { return "]E0"; }
        }

        public string AIM_CODE11
        {
            get{ return "]H0";}                                                                
        }

        public string AIM_CODE32
        {
            // ']X0' is shared by CODE32, FOLLET_2OF5, ISBN, ISSN, TRIOPTIC, POSTNET and every
            // postal type, so no one of these can be told apart by prefix.
            get{ return "]X0";}                                                                          
        }

        public string AIM_CODE39
        {
            // All five Code 39 variants return ']A0', so the prefix cannot distinguish them.
            get{ return "]A0";}                                                                                    
        }

        public string AIM_CODE39_CIP
        {
            get{ return "]A0";}                                                                                              
        }

        public string AIM_CODE39_DANISH_PPT
        {
            get{ return "]A0";}                                                                                                        
        }

        public string AIM_CODE39_LAPOSTE
        {
            get{ return "]A0";}                                                                                                                  
        }

        public string AIM_CODE39_PZN
        {
            get{ return "]A0";}                                                                                                                            
        }

        public string AIM_CODE93
        {
            get{ return "]G0";}                                                                                                                                      
        }

        public string AIM_DATABAR_14
        {
            // Every DataBar type returns ']e0', and so do the EAN13, EAN8, UPCA, UPCE and EAN128
            // composites. Under case-sensitive comparison the lower-case letter keeps it distinct
            // from the ']E' prefixes.
            get{ return "]e0";}                           
        }

        public string AIM_DATABAR_14_COMPOSITE
        {
            get{ return "]e0";}                                     
        }

        public string AIM_DATABAR_EXPANDED
        {
            get{ return "]e0";}                                               
        }

        public string AIM_DATABAR_EXPANDED_COMPOSITE
        {
            get {return "]e0";}                                                         
        }

        public string AIM_DATABAR_LIMITED
        {
            get{ return "]e0";}                                                                    
        }

        public string AIM_DATABAR_LIMITED_COMPOSITE
        {
            get{ return "]e0";}                                                                              
        }

        public string AIM_DATA_MATRIX
        {
            // Data Matrix is the only type here with modifier digit 2.
            get{ return "]d2";}                                                                                            
        }

        public string AIM_EAN128
        {
            get{ return "]C1";}                                                                                                          
        }

        public string AIM_EAN128_COMPOSITE
        {
            // EAN128_COMPOSITE uses the shared ']e0' rather than the ']C1' of EAN128.
            get { return "]e0";}                                                                                                       
        }

        public string AIM_EAN13_P2
        {
            // The add-on variants of EAN13, UPCA and UPCE all share ']E3', separate from the base
            // ']E0'.
            get { return "]E3";}                                                                                                                      
        }

        public string AIM_EAN13_P5
        {
            get{ return "]E3";}                                                                                                                                
        }

        public string AIM_EAN13_COMPOSITE
        {
            get { return "]e0";}                                 
        }

        public string AIM_EAN8
        {
            // All EAN8 variants, add-ons included, return ']E4', unlike EAN13, whose add-ons move
            // to ']E3'.
            get { return "]E4";}                                                                                                                                            
        }

        public string AIM_EAN8_P2
        {
            get { return "]E4";}                                                                                                                                                      
        }

        public string AIM_EAN8_P5
        {
            get { return "]E4";}                                                                                                                                                                
        }

        public string AIM_EAN8_COMPOSITE
        {
            get{ return "]e0";}                                           
        }

        public string AIM_FOLLET_2OF5
        {
            get{ return "]X0";}                                                           
        }

        public string AIM_I2OF5
        {
            // Interleaved 2 of 5 has its own letter, apart from the ']S0' and ']R0' of the other 2
            // of 5 types.
            get{ return "]I0";}                                                                      
        }

        public string AIM_IATA_INDUSTRIAL_2OF5
        {
            // IATA 2 of 5 returns ']R0', while INDUSTRIAL_2OF5 returns ']S0', which S25 also
            // returns.
            get{ return "]R0";}                                                                      
        }

        public string AIM_INDUSTRIAL_2OF5
        {
            get{ return "]S0";}                                                                                                        
        }

        public string AIM_ISBN
        {
            get{ return "]X0";}
        }

        public string AIM_ISBT128_CONCAT
        {
            get { return "]C4";} 
        }

        public string AIM_ISSN
        {
            get{ return "]X0";} 
        }

        public string AIM_MAXICODE
        {
            // MaxiCode's ']U0' is not shared by any other property.
            get{ return "]U0";} 
        }

        public string AIM_MICRO_QR
        {
            // QR_CODE and MICRO_QR both return ']Q1'.
            get{ return "]Q1";} 
        }

        public string AIM_MICRO_PDF
        {
            // MICRO_PDF and PDF417 share ']L0'.
            get{ return "]L0";} 
        }

        public string AIM_MSI
        {
            get{ return "]M0";} 
        }

        public string AIM_PDF417
        {
            get{ return "]L0";}
        }

        public string AIM_PLESSEY
        {
            // PLESSEY uses ']P0', while ANKER_PLESSEY uses ']N0'.
            get{ return "]P0";}
        }

        public string AIM_POSTAL_AUSTRALIAN
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_IMB
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_JAPANESE
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_KIX
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_PLANET
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_PORTUGAL
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_POSTNET_BB
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_ROYAL_MAIL
        {
            get{ return "]X0";}
        }

        public string AIM_POSTAL_SWEDISH
        {
            get{ return "]X0";}
        }

        public string AIM_POSTNET
        {
            get{ return "]X0";}
        }

        public string AIM_QR_CODE
        {
            get{ return "]Q1";}
        }

        public string AIM_S25
        {
            get{ return "]S0";}
        }

        public string AIM_TRIOPTIC
        {
            get{ return "]X0";}
        }

        public string AIM_UPCA
        {
            get{ return "]E0";}
        }

        public string AIM_UPCA_P2
        {
            get{ return "]E3";}
        }

        public string AIM_UPCA_P5
        {
            get{ return "]E3";}
        }

        public string AIM_UPCA_COMPOSITE
        {
            get{ return "]e0";}
        }

        public string AIM_UPCE
        {
            get{ return "]E0";}
        }

        public string AIM_UPCE_P2
        {
            get{ return "]E3";}
        }

        public string AIM_UPCE_P5
        {
            get{ return "]E3";}
        }

        public string AIM_UPCE_COMPOSITE
        {
            // UPCE_COMPOSITE, like the other composites, returns ']e0' rather than an ']E' prefix.
            get{ return "]e0";}
        }
    }
}

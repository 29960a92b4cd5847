using System.Runtime.CompilerServices;

namespace SE.BELNOLIO.ScannerLib
{
    public class SettingsConfig
    {
        private static SettingsConfig defaultInstance = new SettingsConfig();
        public static SettingsConfig Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public string AIM_ABC_CODABAR
        {
            get { return "AIM_ABC_CODABAR";}
        }

        public string AIM_ANKER_PLESSEY
        {
            get { return "AIM_ANKER_PLESSEY";}
        }

        public string AIM_AZTEC
        {
            get { return "AIM_AZTEC";}
        }

        public string AIM_CHINA_SENSIBLE_CODE
        {
            get{ return "AIM_CHINA_SENSIBLE_CODE";}
        }

        public string AIM_CODABAR
        {
            get{ return "AIM_CODABAR";}                                        
        }

        public string AIM_CODE128
        {
            get{ return "AIM_CODE128";}                                                  
        }

        public string AIM_EAN13
        {
            get { return "AIM_EAN13"; }
        }

        public string AIM_CODE11
        {
            get{ return "AIM_CODE11";}                                                                
        }

        public string AIM_CODE32
        {
            get{ return "AIM_CODE32";}                                                                          
        }

        public string AIM_CODE39
        {
            get{ return "AIM_CODE39";}                                                                                    
        }

        public string AIM_CODE39_CIP
        {
            get{ return "AIM_CODE39_CIP";}                                                                                              
        }

        public string AIM_CODE39_DANISH_PPT
        {
            get{ return "AIM_CODE39_DANISH_PPT";}                                                                                                        
        }

        public string AIM_CODE39_LAPOSTE
        {
            get{ return "AIM_CODE39_LAPOSTE";}                                                                                                                  
        }

        public string AIM_CODE39_PZN
        {
            get{ return "AIM_CODE39_PZN";}                                                                                                                            
        }

        public string AIM_CODE93
        {
            get{ return "AIM_CODE93";}                                                                                                                                      
        }

        public string AIM_DATABAR_14
        {
            get{ return "AIM_DATABAR_14";}                           
        }

        public string AIM_DATABAR_14_COMPOSITE
        {
            get{ return "AIM_DATABAR_14_COMPOSITE";}                                     
        }

        public string AIM_DATABAR_EXPANDED
        {
            get{ return "AIM_DATABAR_EXPANDED";}                                               
        }

        public string AIM_DATABAR_EXPANDED_COMPOSITE
        {
            get {return "AIM_DATABAR_EXPANDED_COMPOSITE";}                                                         
        }

        public string AIM_DATABAR_LIMITED
        {
            get{ return "AIM_DATABAR_LIMITED";}                                                                    
        }

        public string AIM_DATABAR_LIMITED_COMPOSITE
        {
            get{ return "AIM_DATABAR_LIMITED_COMPOSITE";}                                                                              
        }

        public string AIM_DATA_MATRIX
        {
            get{ return "AIM_DATA_MATRIX";}                                                                                            
        }

        public string AIM_EAN128
        {
            get{ return "AIM_EAN128";}                                                                                                          
        }

        public string AIM_EAN128_COMPOSITE
        {
            get { return "AIM_EAN128_COMPOSITE";}                                                                                                       
        }

        public string AIM_EAN13_P2
        {
            get { return "AIM_EAN13_P2";}                                                                                                                      
        }

        public string AIM_EAN13_P5
        {
            get{ return "AIM_EAN13_P5";}                                                                                                                                
        }

        public string AIM_EAN13_COMPOSITE
        {
            get { return "AIM_EAN13_COMPOSITE";}                                 
        }

        public string AIM_EAN8
        {
            get { return "AIM_EAN8";}                                                                                                                                            
        }

        public string AIM_EAN8_P2
        {
            get { return "AIM_EAN8_P2";}                                                                                                                                                      
        }

        public string AIM_EAN8_P5
        {
            get { return "AIM_EAN8_P5";}                                                                                                                                                                
        }

        public string AIM_EAN8_COMPOSITE
        {
            get{ return "AIM_EAN8_COMPOSITE";}                                           
        }

        public string AIM_FOLLET_2OF5
        {
            get{ return "AIM_FOLLET_2OF5";}                                                           
        }

        public string AIM_I2OF5
        {
            get{ return "AIM_I2OF5";}                                                                      
        }

        public string AIM_IATA_INDUSTRIAL_2OF5
        {
            get{ return "AIM_IATA_INDUSTRIAL_2OF5";}                                                                      
        }

        public string AIM_INDUSTRIAL_2OF5
        {
            get{ return "AIM_INDUSTRIAL_2OF5";}                                                                                                        
        }

        public string AIM_ISBN
        {
            get{ return "AIM_ISBN";}
        }

        public string AIM_ISBT128_CONCAT
        {
            get { return "AIM_ISBT128_CONCAT";} 
        }

        public string AIM_ISSN
        {
            get{ return "AIM_ISSN";} 
        }

        public string AIM_MAXICODE
        {
            get{ return "AIM_MAXICODE";} 
        }

        public string AIM_MICRO_QR
        {
            get{ return "AIM_MICRO_QR";} 
        }

        public string AIM_MICRO_PDF
        {
            get{ return "AIM_MICRO_PDF";} 
        }

        public string AIM_MSI
        {
            get{ return "AIM_MSI";} 
        }

        public string AIM_PDF417
        {
            get{ return "AIM_PDF417";}
        }

        public string AIM_PLESSEY
        {
            get{ return "AIM_PLESSEY";}
        }

        public string AIM_POSTAL_AUSTRALIAN
        {
            get{ return "AIM_POSTAL_AUSTRALIAN";}
        }

        public string AIM_POSTAL_IMB
        {
            get{ return "AIM_POSTAL_IMB";}
        }

        public string AIM_POSTAL_JAPANESE
        {
            get{ return "AIM_POSTAL_JAPANESE";}
        }

        public string AIM_POSTAL_KIX
        {
            get{ return "AIM_POSTAL_KIX";}
        }

        public string AIM_POSTAL_PLANET
        {
            get{ return "AIM_POSTAL_PLANET";}
        }

        public string AIM_POSTAL_PORTUGAL
        {
            get{ return "AIM_POSTAL_PORTUGAL";}
        }

        public string AIM_POSTAL_POSTNET_BB
        {
            get{ return "AIM_POSTAL_POSTNET_BB";}
        }

        public string AIM_POSTAL_ROYAL_MAIL
        {
            get{ return "AIM_POSTAL_ROYAL_MAIL";}
        }

        public string AIM_POSTAL_SWEDISH
        {
            get{ return "AIM_POSTAL_SWEDISH";}
        }

        public string AIM_POSTNET
        {
            get{ return "AIM_POSTNET";}
        }

        public string AIM_QR_CODE
        {
            get{ return "AIM_QR_CODE";}
        }

        public string AIM_S25
        {
            get{ return "AIM_S25";}
        }

        public string AIM_TRIOPTIC
        {
            get{ return "AIM_TRIOPTIC";}
        }

        public string AIM_UPCA
        {
            get{ return "AIM_UPCA";}
        }

        public string AIM_UPCA_P2
        {
            get{ return "AIM_UPCA_P2";}
        }

        public string AIM_UPCA_P5
        {
            get{ return "AIM_UPCA_P5";}
        }

        public string AIM_UPCA_COMPOSITE
        {
            get{ return "AIM_UPCA_COMPOSITE";}
        }

        public string AIM_UPCE
        {
            get{ return "AIM_UPCE";}
        }

        public string AIM_UPCE_P2
        {
            get{ return "AIM_UPCE_P2";}
        }

        public string AIM_UPCE_P5
        {
            get{ return "AIM_UPCE_P5";}
        }

        public string AIM_UPCE_COMPOSITE
        {
            get{ return "AIM_UPCE_COMPOSITE";}
        }
    }
}

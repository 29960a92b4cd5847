namespace SE.BELNOLIO.ScannerLib
{
    /// <summary>
    /// Används för att mycket enklare deklarera koder och tolka tex. Interleave 2 av 5 pga att streckkoder inte är specificerings
    /// standarden i ascii. KLassen används för att jämföra vilken allmän och speciell betyder datatypen på streckkoden i "]CODE"
    /// strängelementet.
    /// </summary>
    public class Aim
    {
        /// <summary>
        /// Skapa en instance med en specifik streckkodsformat och dess generalisering 
        /// </summary>
        /// <param name="name">BarcodeTypes byggd aimName</param>
        /// <param name="asciiString">Instans ascii isoindexerad värde</param>
        /// <param name="specificType">BarcodeType enumeratorn byggd värde</param>
        /// <param name="dominatingType">BarcodeType enumerator byggd värde</param>
        public Aim(string name, string asciiString, E.BarcodeTypes specificType, E.BarcodeTypes dominatingType)
        {
            Name = name;
            ASCIIControlString = asciiString;
            SpecificType = specificType;
            DominatingType = dominatingType;
        }

        /// <summary>
        /// Skapa en instance som även har ett ascii heltalsvärde
        /// </summary>
        /// <param name="asciiInt">ascii heltalsvärde</param>
        public Aim(string name, string asciiString, int asciiInt, E.BarcodeTypes specificType, E.BarcodeTypes dominatingType)
            : this(name, asciiString, specificType, dominatingType)
        {
            ASCIIInt = asciiInt;
        }
        #region
        public string Name { get; set; }
        /// <summary>
        /// Stays null when the four-argument constructor is used.
        /// </summary>
        public int? ASCIIInt { get; set; }
        /// <summary>
        /// BarcodeHelper uses this both as the dictionary key and inside every search format.
        /// </summary>
        public string ASCIIControlString { get; set; }
        public E.BarcodeTypes SpecificType { get; set; }
        /// <summary>
        /// The group type, such as D_EAN13, or NA when the specific type belongs to no group.
        /// </summary>
        public E.BarcodeTypes DominatingType { get; set; }
        #endregion
    }
}

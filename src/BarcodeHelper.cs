using System;
using System.Collections.Generic;
using System.Linq;

namespace SE.BELNOLIO.ScannerLib
{
    /*			Static helper class for both storing AIM's into a Dictionary<TKey, TValue>
    *			collection and functions for various barcode validations / content string formattings
		    */
    public static class BarcodeHelper
    {

        /*			Use this function to populate/initialize all data related to AIMs / barcode symbology
        *			identifiers
        */
        public static void Init()
        {

            try
            {
                // Every settings property whose name starts with "AIM_" (in any case) becomes an
                // Aim. The rest of the name is the aim name, and the trimmed value is the control
                // string.
                var properties = SettingsConfig.Default.GetType().GetProperties();
                var aimPrefixLength = "AIM_".Length;
                foreach (var p in properties)
                {

                    // switch case alla AIM properties, hämta dem programmatically och stoppa dem i listan.
                    if (p.Name.ToUpper().StartsWith("AIM_"))
                    {

                        // "AIM_EAN13" gives the aim name "EAN13".
                        var aimName = p.Name.Substring(aimPrefixLength, p.Name.Length - aimPrefixLength).ToUpper();
                        var controlString = Convert.ToString(p.GetValue(SettingsConfig.Default, null)).Trim();
                        var specificBarcodetype = E.BarcodeTypes.NA;
                        var dominatingBarcodeType = E.BarcodeTypes.NA;

                        // A name that matches no BarcodeTypes member still becomes an Aim, with
                        // both types left as NA.
                        try
                        {
                            specificBarcodetype = GetBarcodeTypeByName(aimName);
                            try
                            {
                                dominatingBarcodeType = GetDominatingBarcodeType(specificBarcodetype);
                            }
                            catch
                            {

                            }
                        }
                        catch
                        {

                        }

                        var aim = new Aim(aimName, controlString, specificBarcodetype, dominatingBarcodeType);

                        // Several aims may share one control string, so each key holds a list.
                        if (!aimDic.ContainsKey(controlString))
                        {
                            aimDic.Add(controlString, new List<Aim>());
                        }

                        aimDic[controlString].Add(aim);

                    }
                }
            }
            catch
            {
                throw;
            }

        }


        /*!  Checks whether a character is one of the characters an aim prefix can start with */
        public static bool IsStartCharacter(char a)
        {

            try
            {
                return a == 'º' || a == '¨' || a == ']' || a == (char)17 || a == (char)18 || a == 203;               
            }
            catch
            {
                return false;
            }


        }

        /*!  Returns the dominating barcode type that a specific barcode type belongs to */
        public static E.BarcodeTypes GetDominatingBarcodeType(E.BarcodeTypes type)
        {
            var returntype = E.BarcodeTypes.NA;
            // Group membership is decided by name. A type belongs to a group only when a member of
            // the same name exists in that group's enum.
            var typeName = Enum.GetName(typeof(E.BarcodeTypes), type);
            try
            {
                E.BarcodeTypesEAN13 outTypeEAN13;
                if (Enum.TryParse(typeName, out outTypeEAN13))
                {
                    returntype = E.BarcodeTypes.D_EAN13;
                }
                else
                {
                    E.BarcodeTypesDataMatrix outTypeDataMatrix;
                    if (Enum.TryParse(typeName, out outTypeDataMatrix))
                    {
                        returntype = E.BarcodeTypes.D_DATA_MATRIX;
                    }
                    else
                    {
                        E.BarcodeTypesEAN128 outTypeEAN128;
                        if (Enum.TryParse(typeName, out outTypeEAN128))
                        {
                            returntype = E.BarcodeTypes.D_EAN128;
                        }
                    }

                }

            }
            catch
            {

            }

            return returntype;
        }


        /*!  Used by the C-Sharp scanner handlers meant to retrieve all possible aims gotten from the \ref SettingsConfig "Settings Class" that the barcode starts with */
        public static Aim[] GetAims(string barcode)
        {

            if (barcode == null)
            {

                return new Aim[]
                {

                };

            }

            try
            {

                // A key matches when the barcode starts with it in any search format. "{0}" lets a
                // bare control string match too. Distinct removes aims reached through more than
                // one format.
                var aims = (from a in
                                aimDic
                            from b in
                                searchformats
                            where barcode.StartsWith(string.Format(b, a.Key))
                            select a).ToArray();

                return (from a in aims
                                          from b in
                                              a.Value
                                          select b).Distinct().ToArray();
            }
            catch
            {

                return new Aim[]
                {

                };

            }
        }


        /*!  Used by the C-Sharp scanner handlers meant to turn a string version of the enum names in the \ref SettingsConfig "Settings Class" into the actual BarcodeTypes enum */
        public static E.BarcodeTypes GetBarcodeTypeByName(string aimName)
        {
            try
            {

                try
                {
                    // Tries the name as given, then with spaces turned into underscores. Anything
                    // else maps to NA.
                    return (E.BarcodeTypes)Enum.Parse(typeof(E.BarcodeTypes), aimName.ToUpper());
                }
                catch
                {
                    return (E.BarcodeTypes)Enum.Parse(typeof(E.BarcodeTypes), aimName.Replace(" ", "_").ToUpper());
                }

            }
            catch
            {

                return E.BarcodeTypes.NA;
            }
        }


        /*!  Used by the C-Sharp scanner handlers meant to remove an Aim string from the barcodestring if found. */
        public static string RemoveAim(string str, string aim)
        {
            try
            {

                if (str == null || string.IsNullOrEmpty(aim))
                {
                    return null;
                }
                var returnstr = str;
                // Strips by length only and does not compare the characters. A str shorter than
                // aim is returned unchanged.
                if (returnstr.Length >= aim.Length)
                    returnstr = returnstr.Substring(aim.Length);
                return returnstr;
            }
            catch
            {
                return null;
            }
        }


        /*!  Used by the C-Sharp scanner handlers meant to retrieve consistent information of aim strings after having found the longest corresponding aim string, for this an aim is returned as well with the longest string. */
        internal static BarcodeAimMatchingResult GetLongestBarcodeAim(Aim[] aims, string barcode)
        {

            // Starts empty, so the first non-empty match is always taken. Later aims replace it
            // only when one of their matches is strictly longer.
            string longest = string.Empty;

            Aim aimObj = null;

            foreach (var aim in aims)
            {

                var list = GetBarcodeAims(barcode, aim);

                if (list.Count() > 0)
                {

                    if (list.Any(x => x.Length > longest.Length))
                    {

                        longest = list.Max(x => x);

                        aimObj = aim;
                    }

                }


            }

            return new BarcodeAimMatchingResult()
            {

                Aim = aimObj,

                LongestBarcodeAim = longest

            };

        }


        /*!  Used by internal functions tied to longest matches of aims from barcode strings */
        private static string[] GetBarcodeAims(string barcode, Aim aim)
        {

            List<string> barcodeAims = new List<string>();

            List<string> formats = new List<string>();

            foreach (var aimformat in searchformats)
            {
                formats.Add(string.Format(aimformat, aim.ASCIIControlString));
            }

            foreach (string f in formats)
            {

                if (barcode.StartsWith(f))
                {

                    barcodeAims.Add(f);

                }

            }


            return barcodeAims.ToArray();

        }

        /// <summary>
        /// Filled only by Init. GetAims returns an empty array until then.
        /// </summary>
        private static Dictionary<string, List<Aim>> aimDic = new Dictionary<string, List<Aim>>();

        /*!  Used by internal matters within the library, is used to construct longest string comparison */
        private static string[] searchformats = new string[]
        {
                        "{0}",
                        "¨{0}",
                        "¨{0}1",
                        "[{0}",
                        "[{0}1",
                        "]{0}",
                        "]{0}1",
                        "]{0}0",
                        "]{0}2",
                        "¨{0}1",
                        "¨{0}2"
        };

    }
}

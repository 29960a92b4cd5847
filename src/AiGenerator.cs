using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SE.BELNOLIO.ScannerLib
{
    /// <summary>
    /// Klassen anvands for att na ut givna varden fran Application Identifiern eller fran variablerna som man kan tilldela varena pa
    /// </summary>
    public class AiGenerator
    {
        #region Fields
        Dictionary<string, AiComponent> dic;
        private List<AiComponentResult> components;
        #endregion
        #region Methods
        /// <summary>
        /// Går ut på att skapa en lista som innehåller hur och hur olika saker ska räknas ut
        /// </summary>
        /// <param name="generateControlDigit"></param>
        public void Init(bool generateControlDigit = false)
        {
            // Init replaces any earlier table. Keys are upper-cased because GenerateAiString
            // upper-cases property names before looking them up. Dictionary.Add throws on a
            // duplicate key.
            dic = new Dictionary<string, AiComponent>();
            dic.Add("SSCC".ToUpper(),new AiComponent("00", "SSCC".ToUpper()));
            // Only GTIN carries the control-digit flag and a type, so only GTIN values are padded
            // and can get a check digit appended.
            dic.Add("GTIN".ToUpper(), new AiComponent("01", "GTIN".ToUpper(), generateControlDigit,GTINType.GTIN14));
            dic.Add("Content".ToUpper(), new AiComponent("02", "Content".ToUpper()));
            dic.Add("Batchnr".ToUpper(), new AiComponent("10", "Batchnr".ToUpper()));
            dic.Add("ProdDate".ToUpper(), new AiComponent("11", "ProdDate".ToUpper()));
            dic.Add("DueDate".ToUpper(), new AiComponent("12", "DueDate".ToUpper()));
            dic.Add("PackDate".ToUpper(), new AiComponent("13", "PackDate".ToUpper()));
            dic.Add("BestByDate".ToUpper(), new AiComponent("15", "BestByDate".ToUpper()));
            dic.Add("ExpireDate".ToUpper(), new AiComponent("17", "ExpireDate".ToUpper()));
            dic.Add("Serial".ToUpper(), new AiComponent("21", "Serial".ToUpper()));
            dic.Add("CustomerPurchaseOrderNumber".ToUpper(), new AiComponent("400", "CustomerPurchaseOrderNumber".ToUpper()));
            dic.Add("Internal1".ToUpper(), new AiComponent("91", "Internal1".ToUpper()));
            dic.Add("Internal2".ToUpper(), new AiComponent("92", "Internal2".ToUpper()));
            dic.Add("Internal3".ToUpper(), new AiComponent("93", "Internal3".ToUpper()));
            dic.Add("Internal4".ToUpper(), new AiComponent("94", "Internal4".ToUpper()));
            dic.Add("Internal5".ToUpper(), new AiComponent("95", "Internal5".ToUpper()));
            dic.Add("Internal6".ToUpper(), new AiComponent("96", "Internal6".ToUpper()));
            dic.Add("Internal7".ToUpper(), new AiComponent("97", "Internal7".ToUpper()));
            dic.Add("Internal8".ToUpper(), new AiComponent("98", "Internal8".ToUpper()));
            dic.Add("Internal9".ToUpper(), new AiComponent("99", "Internal9".ToUpper()));
        }
        /// <summary>
        /// genererar listan med alla sträng resultat
        /// </summary>
        /// <param name="aicode"></param>
        public void GenerateAiString(AiCode aicode)
        {
            // GenerateAiString must come after Init, because the lookup table is null until then.
            if (dic == null)
            {
                throw new ArgumentException("Dictionary not initialized, call Init()");
            }

            // Each call discards the results from the previous AiCode.
            components = new List<AiComponentResult>();
            // Every public property of the AiCode is a candidate. A property is encoded only when
            // its value is non-null and its upper-cased name is a key in the table, so renaming a
            // property drops it from the output.
            var props = aicode.GetType().GetProperties();

            foreach (var prop in props)
            {
                var val = prop.GetValue(aicode, null);
                if (val == null) continue;
                var name = prop.Name;
                if(!dic.ContainsKey(name.ToUpper()))
                    continue;

                var codedef = dic[name.ToUpper()];
                var code = codedef.GS1Code;
                // GetValue throws ArgumentException when a value fails validation, which ends the
                // whole call.
                var value = codedef.GetValue(val.ToString());
                var comp = new AiComponentResult(code, value, null);
                // Results with these codes get a trailing group separator (U+001D) in the
                // annotated form. Other codes in the table get none.
                string[] check = { "10", "21", "400", "90", "91", "92", "93", "94", "95", "96", "97", "98", "99" };
                if (check.Contains(code))
                {
                    comp.StopChar = '\u001D';
                }
                components.Add(comp);
            }
        }
        /// <summary>
        /// returnerar listan med koder innan den är listad på sammansatt med annotationer
        /// </summary>
        /// <returns></returns>
        public AiComponentResult[] GetAiComponents()
        {
            // Throws NullReferenceException until GenerateAiString has run. The array is new, but
            // the results in it are the same objects.
            return components.ToArray();
        }
        /// <summary>
        /// returnerar en sammansatt lista med alla koder med annotationer
        /// </summary>
        /// <returns></returns>
        public string GetAiAnnotatedString()
        {
            if (components == null)
            {
                throw new ArgumentNullException("No components generated");
            }

            var sb = new StringBuilder();
            // Sorting compares codes as strings, so "10" comes before "21", "21" before "400", and
            // "400" before "91".
            var sorted = SortList(components.ToArray());

            foreach (var c in sorted)
            {
                sb.Append(c.ToAnnotatedString());
            }
            return sb.ToString();
        }
        /// <summary>
        /// returerna en sammansatt sträng utan annotationer med en viss data
        /// </summary>
        /// <param name="componentName"></param>
        /// <returns></returns>
        public string GetAiPlainString(string componentName)
        {
            // Returns null for an unknown name, and also when that component was not generated for
            // the last AiCode.
            if (!dic.ContainsKey(componentName.ToUpper()))
            {
                return null;
            }

            var componentdef = dic[componentName.ToUpper()];
            foreach (var c in components)
            {
                // Matches on the GS1 code, and the first result with that code is returned.
                if (c.Code.ToUpper() == componentdef.GS1Code.ToUpper())
                {
                    return c.ToPlainString();
                }
            }
            return null;
        }

        /// <summary>
        /// The plain form drops both the parentheses and the separator, so a variable-length value
        /// runs straight into the next code.
        /// </summary>
        public string GetAiPlainString()
        {
            if (components == null)
            {
                throw new ArgumentNullException("No components generated");
            }

            var sb = new StringBuilder();
            var sorted = SortList(components.ToArray());

            foreach (var c in sorted)
            {
                sb.Append(c.ToPlainString());
            }
            return sb.ToString();
        }
        /// <summary>
        /// returnerar en sammansatt sträng med annotationer med en viss data.
        /// </summary>
        /// <param name="componentName"></param>
        /// <returns></returns>
        public string GetAiAnnotatedString(string componentName)
        {
            if (!dic.ContainsKey(componentName.ToUpper()))
            {
                return null;
            }

            var componentdef = dic[componentName.ToUpper()];
            foreach (var c in components)
            {
                if (c.Code.ToUpper() == componentdef.GS1Code.ToUpper())
                {
                    return c.ToAnnotatedString();
                }
            }
            return null;
        }
        #endregion
        #region Helpers
        /// <summary>
        /// sorterar listan med alla AiCode beroende på Code värdet på alla tilldelade objekten i List
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        AiComponentResult[] SortList(AiComponentResult[] values)
        {
            if (values == null)
            {
                throw new ArgumentNullException("Values are empty");
            }
            // OrderBy is stable, so results with equal codes keep their insertion order.
            return values.OrderBy(x => x.Code).ToArray();
        }
        
        

        /// <summary>
        /// Each value is the full digit count including the check digit. GenerateGTINChecksum and
        /// GetValue both rely on this.
        /// </summary>
        public enum GTINType
        {
            GTIN8 = 8,
            GTIN12 = 12,
            GTIN13 = 13,
            GTIN14 = 14,
            SSCC = 18
        }
        /// <summary>
        /// Tar alla värden innan sista siffran i strängen var den förändras enligt algoritmen
        /// </summary>
        /// <param name="type">Mäste ha rätt längd på värde</param>
        /// <param name="val">Med alla siffror i sträng format</param>
        /// <returns>returnerar med checksumma</returns>
        public static int GenerateGTINChecksum(GTINType type, string val)
        {
            // val must hold the digits without the check digit. For example, GTIN13 expects
            // exactly 12 characters.
            var length = (int)type;
            if (length != (val.Length + 1))
            {
                throw new ArgumentException("Invalid characters for type");
            }
            // Digits are right-aligned into an 18-slot buffer, so shorter types get leading zeros.
            // The rightmost data digit always gets weight 3, and slot 17 (weight 0) is the
            // check-digit position.
            var multipliers = Enumerable.Repeat(0, 18).ToArray();
            var mulfact = new[] { 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 1, 3, 0 };
            
            var cs = val.ToCharArray();
            // j starts at slot 16, just left of the check-digit slot.
            var j = multipliers.Length - 2;
            for (var i = cs.Length - 1; i >= 0; i--)
            {
                int charval;
                if (!int.TryParse(cs[i].ToString(), out charval))
                {
                    throw new InvalidCastException("Values in string are not integers");
                }

                multipliers[j--] = charval;
            }

            var total = 0;
            for (var i = 0; i < mulfact.Length; i++)
            {
                total += multipliers[i] * mulfact[i];
            }

            // Rounds the total up to the next multiple of ten. For "629104150021" (GTIN13) the
            // total is 57, giving 60 and check digit 3. A total already divisible by ten gives 0.
            var c = total%10 == 0 ? total : (total / 10 + 1)*10;
            return c - total;
        }
        #endregion
    }

    /// <summary>
    /// One encoded element: the AI code, the formatted value and an optional trailing separator.
    /// </summary>
    public class AiComponentResult
    {
        public string Code { get; set; }
        public string Value { get; set; }
        public char? StopChar { get; set; }

        public string ToPlainString()
        {
            return string.Format("{0}{1}", Code, Value);
        }

        public string ToAnnotatedString()
        {
            // Code "10" with value "ABC" gives "(10)ABC", followed by the separator when one is
            // set.
            if (StopChar == null)
            {
                return string.Format("({0}){1}", Code, Value);
            }

            return string.Format("({0}){1}{2}", Code, Value, StopChar.Value);
        }

        public AiComponentResult(string code, string value, char? StopChar)
        {
            Code = code;
            Value = value;
        }
    }

    /// <summary>
    /// Definition of one AI: its code, optional length limits and optional GTIN padding and check
    /// digit.
    /// </summary>
    public class AiComponent
    {
        #region Fields
        public string GS1Code { get; set; }
        public string PropertyName { get; set; }

        public int? MinLength { get; set; }
        public int? MaxLength { get; set; }
        public string Terminal { get; set; }
        /// <summary>
        /// Null means no padding and no check digit. False pads to the full type length, and true
        /// pads one shorter and appends the check digit.
        /// </summary>
        public bool? GenerateControlDigit { get; set; }
        public AiGenerator.GTINType Type { get; set; }
        #endregion
        #region Methods
        public AiComponent()
        {
            MaxLength = null;
            MinLength = null;
            Terminal = null;
        }

        public AiComponent(string code,string propName) : this()
        {
            GS1Code = code;
            PropertyName = propName;
        }

        public AiComponent(string code, string propName, bool controlDigit,AiGenerator.GTINType type) : this(code,propName)
        {
            GenerateControlDigit = controlDigit;
            Type = type;
        }

        /// <summary>
        /// Null always fails. The length limits apply only when they are set, and with MinLength
        /// set an empty string also fails.
        /// </summary>
        public bool Validate(string val)
        {
            if (val == null)
            {
                return false;
            }

            if (MaxLength != null && val.Length > MaxLength)
            {
                return false;   
            }

            if (MinLength != null && (val.Length < MinLength || val.Length < 1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks validation with a set MinLength and MaxLength, truncates the value and appends the control digit if set
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string GetValue(string val)
        {
            if (!Validate(val))
            {
                throw new ArgumentException("Argument not valid according to rules");
            }

            if (GenerateControlDigit != null)
            {// A GTIN keeps its leading zeros: pad to the type's length, less the check digit when it is appended
                val = val.PadLeft((int)Type - (GenerateControlDigit.Value ? 1 : 0), '0');
            }

            var sb = new StringBuilder();
            if (MaxLength != null)
            {
                sb.Append(StringHelper.Truncate(val, MaxLength.Value));
            }
            else
            {
                sb.Append(val);
            }

            if (GenerateControlDigit != null && GenerateControlDigit.Value)
            {
                // The checksum is taken from the padded value. For GTIN14, "12345" becomes
                // "0000000012345" and gets check digit 7. PadLeft never shortens, so more than 13
                // digits make the checksum throw.
                sb.Append(AiGenerator.GenerateGTINChecksum(Type, val));
            }

            return sb.ToString();
        }
        #endregion
    }
    public static class AiHelper
    {
        /// <summary>
        /// Takes of the first char from the string and gives it as an decimal adjustment to the rest of the string so the decimal can be adjusted
        /// </summary>
        /// <param name="str"> a string to be adjust by</param>
        /// <returns>A nullable decimal to validate if anything was retrived or the decimal</returns>
        public static decimal? AiAdjustedToDecimal(this string str)
        {
            // The first character is the number of decimal places. "2012345" keeps "0012345",
            // which is 12345, and becomes 123.45. Any failure returns null.
            if (string.IsNullOrWhiteSpace(str)) return null;
            try
            {
                var cs = str.ToCharArray();
                var afterdecimal = Convert.ToInt32(cs[0].ToString());
                // Setting the first character to zero, rather than removing it, keeps the
                // remaining digits at the same numeric value.
                cs[0] = '0';
                decimal tryadjvalue;
                if (!decimal.TryParse(new string(cs), out tryadjvalue))
                {
                    return null;
                }

                for (var i = 0; i < afterdecimal; i++)
                {
                    // Each step rounds to four places, so more than four decimal places lose
                    // digits.
                    tryadjvalue = Math.Round(tryadjvalue / 10, 4);
                }

                return tryadjvalue;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Takes the first number and uses it as a decimal adjustment for the rest of the string
        /// </summary>
        /// <param name="p">a string to be converted into a decimal with a decimal placement at the start</param>
        /// <returns>returns an adjusted decimal but null if a exception</returns>
        public static decimal? NetWeightToDecimal(string p)
        {
            // "3001250" gives 3 decimals and "001250", so 1250 / 1000 = 1.25. The whole string is
            // parsed only to check that it is numeric. Null or empty input returns null through
            // the catch.
            try
            {
                var furthestdecimal = int.Parse(p.Substring(0, 1));
                var adjustVal = p.Substring(1);
                decimal trynetweightdecimal;
                if (decimal.TryParse(p, out trynetweightdecimal))
                {
                    return decimal.Parse(adjustVal) / (decimal)Math.Pow(10, furthestdecimal);
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
}
}

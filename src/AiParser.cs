/*
 * Parses GS1 application-identifier barcode strings into an AiCode. Init fills a list and a
 * Hashtable keyed by AI code with one parser object per identifier. Match walks the scanned string
 * and skips "]C1" markers and GS separators. It finds each AI by trying two, three and then four
 * leading characters, and lets that object's Parse cut out the value and set how many characters
 * the element consumed. Fixed-length elements, separator-terminated ones (AiDynamicParseObject)
 * and measure ones (AiTradeParseObject) each work out that length differently. The parser objects
 * are reused and keep the value from their latest parse, so Init must come before Match, and Match
 * before GetAiCode or ExtractMatchedData.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace SE.BELNOLIO.ScannerLib
{
	public class AiParser
	{
		/// <summary>
		/// Filled by Init in table order and then copied into thetable, which is what Match uses
		/// for lookups.
		/// </summary>
		protected List<AiParseObject> TheList { get; set; }
		/// <summary>
		/// Elements found by the latest Match, in barcode order; replaced at the start of each
		/// Match and read by ExtractMatchedData.
		/// </summary>
		List<AiParseObject> resultList =null ;
        /// <summary>
        /// The same elements keyed by AI code, read by GetAiCode; Add throws when one AI appears
        /// twice in a barcode, and that makes Match return false.
        /// </summary>
        Hashtable theResultTable = null;


        /// <summary>
        /// Copied into each AiCode that GetAiCode builds; the AiCode setter reparses a numeric
        /// prefix as a long, which drops leading zeros.
        /// </summary>
        private string gtinprefix = string.Empty;
        /// <summary>
        /// GTIN prefix is a Danish-specific prefix-id that tells which Company the barcode is issued by.
        /// </summary>
        public string GTINPrefix
        {
            get { return gtinprefix; }
            set { gtinprefix = value; }
        }

		/// <summary>
		/// One fixed-length AI. size is the whole element length including the AI digits, so the
		/// value is size minus the AI length characters long. Parse stores its value on the object
		/// itself, so an instance holds only the result of its latest parse.
		/// </summary>
		public class AiParseObject
		{
			protected string aicode = null;
			protected string title = null;
			protected int size = 0;
			protected string desc = null;
			/// <summary>
			/// Value cut out by the most recent Parse; null until then.
			/// </summary>
			protected string parsedObject = null;

			public AiParseObject(string aicode, string desc, int size, string title)
			{
				this.aicode = aicode;
				this.size = size;
				this.title = title;
			}

			public string AiCode
			{
				get { return aicode; }
				set { aicode = value; }
			}
			public string ParsedObject
			{
				get { return parsedObject; }
			}

			/// <summary>
			/// Converts to real size from the barcode. Is only differing from size in dynamic codes.
			/// </summary>
			public int ActualSize
			{
				// For fixed codes this is the size given to the constructor; subclasses that
				// rewrite size in Parse make it the number of characters the element used, which
				// Match adds to its position.
				get { return size; }
			}

			public override int GetHashCode()
			{
				// "02" hashes to 2 and "240" to 240; a non-numeric code throws FormatException.
				// Both Hashtables key on the AiCode string, not on these objects.
				return Int32.Parse(aicode);
			}

			/// <summary>
			/// parses objects. 
			/// In static codes the object is just parsing the complete object including and excluding the object itself
			/// </summary>
			/// <param name="str">the data barcode as string to parse</param>
			/// <returns>Returns if the true parse did work if false all is rolled back.</returns>
			public virtual bool Parse(string str)
			{
				int correction = 0;
				// Too short for the fixed length: returning false makes Match reject the whole
				// barcode. For example, "01" needs at least 16 characters.
				if (str.Length < size)
					return false;

				// A leading "]C1" moves the start of the value three places and shortens it by
				// three, so the value still ends at index size.
				if (str.StartsWith("]C1"))
					correction = 3;

				/*start index indicate how far to trim compared to the barcode data*/
				parsedObject = str.Substring(aicode.Length + correction, size - aicode.Length-correction);
				// Example for "01" with size 16: "0105701234567899" gives the 14-digit value
				// "05701234567899".
				return true;
			}
		}

		/// <summary>
		/// Must run before Match. It rebuilds both the list and the lookup table, so calling it
		/// again replaces every parser object. Hashtable.Add throws on a repeated key, so each AI
		/// code added below must be unique.
		/// </summary>
		public void Init()
		{
			thetable = new Hashtable();
			TheList = new List<AiParseObject>();
			//http://www.gs1.org/docs/gsmp/barcodes/Application_Identifiers_Data_Formats_Figure1.pdf

			#region AI codes specified by GS1 measure codes
			TheList.Add(new AiParseObject("00", "Serial Shipping Container Code", 20, "SSCC"));
			// For fixed entries the size counts the AI too: 16 is two AI digits plus fourteen
			// value digits.
			TheList.Add(new AiParseObject("01", "Global Trade Item Number™", 16, "GTIN™"));
			TheList.Add(new AiParseObject("02", "GTIN of Trade Items Contained in a logistic unit", 16, "CONTENT"));
			// For dynamic entries the number is the largest element length including the AI, so
			// "10" allows at most 20 value characters before a separator.
			TheList.Add(new AiDynamicParseObject("10", "BATCH/LOT", 22, "Batch or lot number "));

			TheList.Add(new AiParseObject("11", "Production date (YYMMDD)", 8, "PROD DATE"));
			TheList.Add(new AiParseObject("12", "Due date (YYMMDD)", 8, "DUE DATE"));
			TheList.Add(new AiParseObject("13", "Packaging date (YYMMDD)", 8, "PACK DATE"));
			TheList.Add(new AiParseObject("15", "Best before date (YYMMDD)", 8, "BEST BEFORE or SELL BY"));
			TheList.Add(new AiParseObject("17", "Expiration date (YYMMDD)", 8, "USE BY OR EXPIRY"));
			TheList.Add(new AiParseObject("20", "Product variant", 4, "VARIANT"));
			TheList.Add(new AiDynamicParseObject("21", "Serial number", 22, "SERIAL"));
			TheList.Add(new AiDynamicParseObject("22", "Secondary data for specific health industry products", 31, "QTY/DATE/BATCH"));
			TheList.Add(new AiDynamicParseObject("240", "Additional product identification assigned by the manufacturer", 33, "ADDITIONAL ID"));
			TheList.Add(new AiDynamicParseObject("241", "Customer part number", 33, "CUST. PART NO."));
			TheList.Add(new AiDynamicParseObject("242", "Made to order Variation number", 9, "MTO VARIANT"));
			TheList.Add(new AiDynamicParseObject("250", "Secondary serial number", 9, "SECONDARY SERIAL"));
			TheList.Add(new AiParseObject("251", "Reference to source entity", 33, "REF. TO SOURCE"));
			TheList.Add(new AiParseObject("252", "Global Identifier Serialised for Trade (GIST)", 30, "GIST"));
			TheList.Add(new AiDynamicParseObject("253", "Global Document Type Identifier (GDTI)", 33, "DOC. ID"));
			TheList.Add(new AiDynamicParseObject("254", "GLN Extension Component", 23, "GLN EXTENSION"));
			TheList.Add(new AiDynamicParseObject("30", "Variable count", 10, "VAR. COUNT"));
			// Measure entries always take ten characters: three AI digits, one decimal-position
			// digit and six value digits. The unit text is stored in the object but Parse does not
			// use it.
			TheList.Add(new AiTradeParseObject("310", "Net weight", "Kilograms", "NET WEIGHT (kg)"));
			TheList.Add(new AiTradeParseObject("311", @"Length or first dimension, trade", "Metres", "LENGTH (m)"));
			TheList.Add(new AiTradeParseObject("312", "Width, diameter, or second dimension, trade", "Metres","WIDTH (m)"));
			TheList.Add(new AiTradeParseObject("313", "Depth, thickness, height, or third dimension, trade", "Metres", "HEIGHT (m)"));
			TheList.Add(new AiTradeParseObject("314", "Area, trade", "Square metres", "AREA (m2)"));
			TheList.Add(new AiTradeParseObject("315", @"Net volume", "Litres", "NET VOLUME (l)"));
			TheList.Add(new AiTradeParseObject("316", "Net volume","Cubic metres", "NET VOLUME (m3)"));

			TheList.Add(new AiTradeParseObject("330", "Gross weight", "Kilograms", "GROSS WEIGHT (kg)"));
			TheList.Add(new AiTradeParseObject("331", "Length or first dimension, logistics", "Metres", "LENGTH (m), log"));
			TheList.Add(new AiTradeParseObject("332", "Width, diameter, or second dimension, logistics", "Metres", "WIDTH (m), log"));
			TheList.Add(new AiTradeParseObject("333", "Depth, thickness, height, or third dimension, logistics", "Metres", "HEIGHT (m), log"));
			TheList.Add(new AiTradeParseObject("334", "Area, logistics", "Square metres", "AREA (m2), log"));
			TheList.Add(new AiTradeParseObject("335", "Gross volume","Litres", "VOLUME (l), log"));
			TheList.Add(new AiTradeParseObject("336", "Gross volume","Cubic metres", "VOLUME (m3), log"));

			TheList.Add(new AiTradeParseObject("320", "Net weight","Pounds", "NET WEIGHT (lb)"));
			TheList.Add(new AiTradeParseObject("321", "Length or first dimension, trade", "Inches", "LENGTH (i)"));
			TheList.Add(new AiTradeParseObject("322", "Length or first dimension, trade","Feet","LENGTH (f)"));
			TheList.Add(new AiTradeParseObject("323", "Length or first dimension, trade","Yards", "LENGTH (y)"));
			TheList.Add(new AiTradeParseObject("324", "Width, diameter, or second dimension, trade", "Inches", "WIDTH (i)"));
			TheList.Add(new AiTradeParseObject("325", "Width, diameter, or second dimension, trade", "Feet", "WIDTH (f)"));
			TheList.Add(new AiTradeParseObject("326", "Width, diameter, or second dimension, trade", "Yards", "WIDTH (y)"));
			TheList.Add(new AiTradeParseObject("327", "Depth, thickness, height, or third dimension, trade","Inches", "HEIGHT (i)"));
			TheList.Add(new AiTradeParseObject("328", "Depth, thickness, height, or third dimension, trade","Feet","HEIGHT (f)"));
			TheList.Add(new AiTradeParseObject("329", "Depth, thickness, height, or third dimension, trade","Yards", "HEIGHT (y)"));
			TheList.Add(new AiTradeParseObject("350", "Area, trade","Square inches","AREA (i2)"));
			TheList.Add(new AiTradeParseObject("351", "Area, trade", "Square feet", "AREA (f2)"));
			TheList.Add(new AiTradeParseObject("352", "Area, trade", "Square yards", "AREA (y2)"));
			TheList.Add(new AiTradeParseObject("356", "Net weight","Troy ounces", "NET WEIGHT (t)"));
			TheList.Add(new AiTradeParseObject("357", "Net volume (or weight)","Ounces (U.S.)", "NET VOLUME (oz)"));
			TheList.Add(new AiTradeParseObject("360", "Net volume","Quarts", "NET VOLUME (lb)"));
			TheList.Add(new AiTradeParseObject("361", "Net volume","Gallons (U.S.)","NET VOLUME (g)"));
			TheList.Add(new AiTradeParseObject("364", "Net volume","Cubic inches","NET VOLUME (i3)"));
			TheList.Add(new AiTradeParseObject("365", "Net volume","Cubic feet","NET VOLUME (f3)"));
			TheList.Add(new AiTradeParseObject("366", "Net volume","Cubic yards","NET VOLUME (y3)"));
			TheList.Add(new AiTradeParseObject("340", "Gross weight","Pounds","GROSS WEIGHT (lb)"));
			TheList.Add(new AiTradeParseObject("341", "Length or first dimension, logistics","Inches","LENGTH (i), log"));
			TheList.Add(new AiTradeParseObject("342", "Length or first dimension, logistics","Feet","LENGTH (f), log"));
			TheList.Add(new AiTradeParseObject("343", "Length or first dimension, logistics","Yards","LENGTH (y), log"));
			TheList.Add(new AiTradeParseObject("344", "Width, diameter, or second dimension, logistics","Inches","WIDTH (i), log"));
			TheList.Add(new AiTradeParseObject("345", "Width, diameter, or second dimension, logistics","Feet","WIDTH (f), log"));
			TheList.Add(new AiTradeParseObject("346", "Width, diameter, or second dimension, logistics","Yards","WIDTH (y), log"));
			TheList.Add(new AiTradeParseObject("347", "Depth, thickness, height, or third dimension, logistics","Inches","HEIGHT (i), log"));
			TheList.Add(new AiTradeParseObject("348", "Depth, thickness, height, or third dimension, logistics","Feet","HEIGHT (f), log"));
			TheList.Add(new AiTradeParseObject("349", "Depth, thickness, height, or third dimension, logistics","Yards","HEIGHT (y), log"));
			TheList.Add(new AiTradeParseObject("353", "Area, logistics","Square inches","AREA (i2), log"));
			TheList.Add(new AiTradeParseObject("354", "Area, logistics","Square feet","AREA (f2), log"));
			TheList.Add(new AiTradeParseObject("355", "Area, logistics","Square yards","AREA (y2), log"));
			TheList.Add(new AiTradeParseObject("362", "Gross volume","Quarts","VOLUME (q), log"));
			TheList.Add(new AiTradeParseObject("363", "Gross volume","Gallons (U.S.)","VOLUME (g), log"));
			TheList.Add(new AiTradeParseObject("367", "Gross volume","Cubic inches","VOLUME (i3), log"));
			TheList.Add(new AiTradeParseObject("368", "Gross volume","Cubic feet","VOLUME (f3), log"));
			TheList.Add(new AiTradeParseObject("369", "Gross volume","Cubic yards","VOLUME (y3), log"));

			// "337" is a fixed ten-character element, unlike the 31x to 36x measure entries.
			// Because "33" is not a key, Match reaches it on the three-character try, while a
			// barcode starting "37" matches "37" on the first try.
			TheList.Add(new AiParseObject("337", "Kilograms per square metre", 10, "KG PER m²"));
			TheList.Add(new AiDynamicParseObject("37", "Count of trade items contained in a logistic unit", 10, "COUNT"));

			TheList.Add(new AiDynamicParseObject("390", "Amount payable – single monetary area", 19, "AMOUNT"));
			TheList.Add(new AiDynamicParseObject("391", "Amount payable – with ISO currency code", 22, "AMOUNT"));
			TheList.Add(new AiDynamicParseObject("392", "Amount payable for a Variable Measure Trade Item – single monetary unit", 19, "PRICE"));
			TheList.Add(new AiDynamicParseObject("393", "Amount payable for a Variable Measure Trade Item – with ISO currency code", 22, "PRICE"));
			TheList.Add(new AiDynamicParseObject("400", "Customer's purchase order number", 33, "ORDER NUMBER"));
			TheList.Add(new AiDynamicParseObject("401", "Consignment number", 33, "CONSIGNMENT"));
			TheList.Add(new AiParseObject("402", "Shipment Identification Number", 20, "SHIPMENT NO."));
			TheList.Add(new AiDynamicParseObject("403", "Routing code", 33, "ROUTE"));
			TheList.Add(new AiParseObject("410", "Ship to - deliver to EAN.UCC Global Location Number", 16, "SHIP TO LOC"));
			TheList.Add(new AiParseObject("411", "Bill to - invoice to EAN.UCC Global Location Number", 16, "BILL TO"));
			TheList.Add(new AiParseObject("412", "Purchased from EAN.UCC Global Location Number", 16, "PURCHASE FROM"));
			TheList.Add(new AiParseObject("413", "Ship for - deliver for - forward to EAN.UCC Global Location Number", 16, "SHIP FOR LOC"));
			TheList.Add(new AiParseObject("414", "Identification of a physical location EAN.UCC Global Location Number", 16, "LOC No"));
			TheList.Add(new AiParseObject("415", "EAN.UCC Global Location Number of the Invoicing Party", 16, "PAY TO"));
			TheList.Add(new AiDynamicParseObject("420", "Ship to - deliver to postal code within a single postal authority", 23, "SHIP TO POST"));
			TheList.Add(new AiDynamicParseObject("421", "Ship to - deliver to postal code with Three-Digit ISO country code", 15, "SHIP TO POST"));
			TheList.Add(new AiParseObject("422", "Country of origin of a trade item", 6, "ORIGIN"));
			TheList.Add(new AiDynamicParseObject("423", "Country of initial processing", 18, "COUNTRY - INITIAL PROCESS."));
			TheList.Add(new AiParseObject("424", "Country of processing", 6, "COUNTRY - PROCESS."));
			TheList.Add(new AiParseObject("425", "Country of disassembly", 6, "COUNTRY - DISASSEMBLY"));
			TheList.Add(new AiParseObject("426", "Country covering full process chain", 6, "COUNTRY – FULL PROCESS"));
			TheList.Add(new AiParseObject("7001", "NATO stock number", 17, "NSN"));
			TheList.Add(new AiDynamicParseObject("7002", "UN/ECE meat carcasses and cuts classification", 34, "MEAT CUT"));
			TheList.Add(new AiParseObject("7003", "Expiration Date and time", 14, "EXPIRY TIME"));
			TheList.Add(new AiDynamicParseObject("703", "Approval number of processor with ISO country code", 34, "PROCESSOR # s4"));
			TheList.Add(new AiParseObject("8001", "Roll products - width, length, core diameter, direction, and splices", 18, "DIMENSIONS"));
			TheList.Add(new AiDynamicParseObject("8002", "Electronic serial identifier for cellular mobile telephones", 24, "CMT No"));
			TheList.Add(new AiDynamicParseObject("8003", "EAN.UCC Global Returnable Asset Identifier", 34, "GRAI"));
			TheList.Add(new AiDynamicParseObject("8004", "EAN.UCC Global Individual Asset Identifier", 34, "GIAI"));
			TheList.Add(new AiParseObject("8005", "Price per unit of measure", 10, "PRICE PER UNIT"));
			TheList.Add(new AiParseObject("8006", "Identification of the component of a trade item", 22, "GCTIN"));
			TheList.Add(new AiDynamicParseObject("8007", "International Bank Account Number", 34, "IBAN"));
			TheList.Add(new AiDynamicParseObject("8008", "Date and time of production", 16, "PROD TIME"));
			TheList.Add(new AiParseObject("8018", "EAN.UCC Global Service Relation Number", 22, "GSRN"));
			TheList.Add(new AiDynamicParseObject("8020", "Payment Slip Reference Number", 29, "REF No"));
			TheList.Add(new AiParseObject("8100", "UCC/EAN-128 Coupon Extended Code - NSC + Offer Code", 10, string.Empty));
			TheList.Add(new AiParseObject("8101", "UCC/EAN-128 Coupon Extended Code - NSC + Offer Code + end of offer code", 14, string.Empty));
			TheList.Add(new AiParseObject("8102", "UCC/EAN-128 Coupon Extended Code – NSC", 6, string.Empty));
			TheList.Add(new AiDynamicParseObject("8110", "Coupon Code Identification for Use in North America", 34, string.Empty));

			// AIs 91 to 99 are copied into Internal1 to Internal9 by GetAiCode; 90 is parsed but
			// has no AiCode property to land in.
			TheList.Add(new AiDynamicParseObject("90", "Information mutually agreed between trading partners (including FACT DIs)", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("91", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("92", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("93", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("94", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("95", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("96", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("97", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("98", "Company internal information", 32, "INTERNAL"));
			TheList.Add(new AiDynamicParseObject("99", "Company internal information", 32, "INTERNAL"));
			#endregion

			// Keys are the AI strings, so FindItem needs the exact digits, leading zeros included.
			foreach (AiParseObject possibleAi in TheList)
			{
				thetable.Add(possibleAi.AiCode, possibleAi);
			}
		}

		/// <summary>
		/// Tries to match incoming barcode to specification.
		/// </summary>
		/// <param name="barcode">the barcode string read from a 2D barcode scanner</param>
		/// <returns>true if succeded in parsing</returns>
		public bool Match(string barcode)
		{
            // Every "ñ" is removed before parsing. A null barcode throws here, outside the try,
            // instead of returning false.
            barcode = barcode.Replace("ñ", string.Empty);
            bool retVal=false;
			try
			{
				// Index of the next unread character; every branch below advances it, which is
				// what ends the loop.
				int skipcount = 0;
				resultList = new List<AiParseObject>();
                theResultTable = new Hashtable();

				while (skipcount < barcode.Length)
				{
					// "]C1" is skipped wherever it appears at an element boundary, not only at the
					// start.
					if (barcode.Substring(skipcount).StartsWith(@"]C1"))
					{// Skip C1 marker in barcode
						skipcount += 3;
					}
					else if (barcode[skipcount] == '\u001d')
					{// Skip FNC1 sent as GS where an AI begins
						// GS characters that a dynamic parser did not already consume as its
						// terminator, such as one before the first AI, are stepped over here.
						skipcount += 1;
					}
					else
					{

						AiParseObject item = null;
						// Two digits are tried before three and four. This is sound because no
						// two- or three-digit key in the table is the start of a longer key. Near
						// the end of the string Substring throws when the length does not fit, and
						// the catch turns that into false.
						for (int ailen = 2; ailen <= 4; ailen++)
						{
							string aiNo = barcode.Substring(skipcount, ailen);
							item = FindItem(aiNo);
							if (item != null) 
								break;
						}
						// No two-, three- or four-character prefix is a known AI; the exception
						// just jumps to the catch.
						if (item == null) throw new Exception("Parse error: No code");
						// The parser gets the rest of the barcode starting at its AI and sets
						// ActualSize for the skip below.
						if (!item.Parse(barcode.Substring(skipcount))) 
							throw new Exception("Parse error: item parse error");

						resultList.Add(item);
                        // A second occurrence of the same AI makes Add throw and fails the whole
                        // match.
                        theResultTable.Add(item.AiCode, item);
						// Example: after "0105701234567899" the index moves 16 characters to the
						// start of the next AI.
						skipcount += item.ActualSize;
					}
				}
				// An empty input, or one made only of markers, separators or "ñ", yields no
				// elements and fails.
				if (resultList.Count == 0) throw new Exception("Parse error: No items");

				retVal=true;
			}
			catch
			{
				// Elements added before the failure stay in resultList and theResultTable, so
				// callers must check the return value before reading results.
				retVal=false;
			}
            return retVal;
		}

		/// <summary>
		/// Create the Ai code based upon the incoming barcode
		/// </summary>
		/// <returns>The AI Code result</returns>
		/// <remarks>Please remember to call match before using this function</remarks>
        public AiCode GetAiCode()
		{

            // Reads theResultTable, so Match must have run first; before any Match the table is
            // null and the first lookup throws.
            AiCode result = new AiCode();
			Type aicodeType = typeof(AiCode);
			
			// Set properties according to the barcode.
			SetAiPropertyByDefault(result, aicodeType, "00", "SSCC");
			// The GTIN setter reparses the digits as a long, so "05701234567899" is stored as
			// "5701234567899"; a value that is not a number is kept as read.
			SetAiPropertyByDefault(result, aicodeType, "01", "GTIN");
			SetAiPropertyByDefault(result, aicodeType, "02", "Content");
			SetAiPropertyByDefault(result, aicodeType, "10", "Batchnr");
			SetAiPropertyByDefault(result, aicodeType, "11", "ProdDate");
			SetAiPropertyByDefault(result, aicodeType, "12", "DueDate");
			SetAiPropertyByDefault(result, aicodeType, "13", "PackDate");
			SetAiPropertyByDefault(result, aicodeType, "15", "BestByDate");
			SetAiPropertyByDefault(result, aicodeType, "17", "ExpireDate");
			SetAiPropertyByDefault(result, aicodeType, "21", "Serial");
			// Fallback to 21/240 for serial numbers, Ups 2D label v1.5 seems to use this approach.
			SetAiPropertyByDefault(result, aicodeType, "240", "Serial");
			SetAiPropertyByDefault(result, aicodeType, "400", "CustomerPurchaseOrderNumber");
			// The count goes through double.Parse with the current culture and is rounded to two
			// places; a non-numeric value throws out of GetAiCode, since nothing here catches it.
			SetAiPropertyByDouble(result, aicodeType, "37", "ItemCount");
			// The stored string keeps the leading decimal-position digit from AiTradeParseObject.
			// AiCode.GetTradeMasure reads that digit as the number of decimal places: "2001250"
			// gives 1250 / 100 = 12.5.
			SetAiPropertyByDefault(result, aicodeType, "310", "NetWeightKG");
			SetAiPropertyByDefault(result, aicodeType, "311", "LengthMeters");
			SetAiPropertyByDefault(result, aicodeType, "316", "NetVolumeM3");
			// i from 1 to 9 maps AI "91" to Internal1 and so on up to "99" to Internal9.
			for (int i = 1; i <= 9; i++)
				SetAiPropertyByDefault(result, aicodeType, "9" + i, "Internal" + i);
			// Copied even when empty; the AiCode setter keeps the raw string when it does not
			// parse as a number.
			result.GTINPrefix = gtinprefix;

			return result;
		}

		/// <summary>
		/// Dumps the matched ai codes into an array.
		/// </summary>
		/// <returns>string array of AI code data</returns>
		public string[] ExtractMatchedData()
		{
			// Values come out in barcode order with no AI codes attached. resultList is null
			// before the first Match, so the loop throws then.
			List<string> result = new List<string>();
			foreach (AiParseObject theAiParser in resultList)
			{
				result.Add(theAiParser.ParsedObject);
			}
			return result.ToArray();
		}

		private AiParseObject FindItem(string code)
		{
			// The Hashtable indexer gives null for an unknown key instead of throwing, which lets
			// Match go on to the next prefix length.
			return (AiParseObject)thetable[code];
		}

		private Hashtable thetable = null;

        /// <summary>
        /// propname must name a public property of AiCode exactly; otherwise GetProperty returns
        /// null and the call below throws. An AI that was not matched leaves the property as it
        /// was.
        /// </summary>
        private void SetAiPropertyByDefault(AiCode result, Type reflectionType, string aicode, string propname)
        {
            AiParseObject aipobj = (AiParseObject)theResultTable[aicode];
            if (aipobj != null)
            {
                reflectionType.GetProperty(propname).SetValue(result, aipobj.ParsedObject, null);
            }
        }

        private void SetAiPropertyByDouble(AiCode result, Type reflectionType, string aicode, string propname)
        {
            AiParseObject aipobj = (AiParseObject)theResultTable[aicode];
            if (aipobj != null)
            {
                double val = double.Parse(aipobj.ParsedObject);
                val=Math.Round(val, 2);
				reflectionType.GetProperty(propname).SetValue(result, val, null);
            }
        }

		#region dynamic base class
		private class AiDynamicParseObject : AiParseObject
		{
			/// <summary>
			/// GS is searched first. "w" is searched only when the remaining string holds no GS at
			/// all, and in that case any "w" in a value ends it.
			/// </summary>
			private string[] stopchars = { char.ConvertFromUtf32(0x1d), "w" };
			/// <summary>
			/// Largest element length including the AI digits; the base size starts at 0 and Parse
			/// sets it on each call.
			/// </summary>
			private int maxsize = 0;
			public AiDynamicParseObject(string aicode, string desc, int maxsize, string title)
				: base(aicode, desc, 0, title)
			{//local handling of size
				this.maxsize = maxsize;
			}

			public override bool Parse(string str)
			{
				// pos counts from the start of the AI, so it equals the AI length plus the value
				// length.
				int pos = -1;
				for (int i = 0; i < stopchars.Length; i++)
				{
					pos = str.IndexOf(stopchars[i], StringComparison.Ordinal);
					if (pos != -1)
						break;
				}

				// No termination code within distance.
				if (-1 == pos)
				{
					// No terminator found. A longer remainder is cut at maxsize and the next
					// element is taken to start right after it; a shorter one is used up to the
					// end. Example: "21ABC" with maxsize 22 gives "ABC" and size 5.
					if (str.Length > maxsize)
					{
						parsedObject = str.Substring(aicode.Length, maxsize - aicode.Length);//Remove trailing FNC1   
						size = aicode.Length + parsedObject.Length;
						return true;
					}
					else
					{
						parsedObject = str.Substring(aicode.Length);
						size = aicode.Length+parsedObject.Length;
						return true;
					}
				}
				else if (pos > maxsize)
				{// We dont want it !!
					// A terminator past maxsize rejects the element, and Match then fails the
					// whole barcode.
					return false;
				}
				else
				{
					// Example: "10ABC123" followed by GS gives pos 8, the value "ABC123" and size
					// 9. The extra one steps over the terminator, so Match does not see it.
					parsedObject = str.Substring(aicode.Length, pos - aicode.Length);
					size = aicode.Length + parsedObject.Length + 1;
					return true;
				}
				
			}
		}
		#endregion

		#region specific codes

		/// <summary>
		/// Weight, dimension, area and volume codes. Each always spans ten characters, from the
		/// size passed to the base constructor.
		/// </summary>
		private class AiTradeParseObject : AiParseObject
		{
			private string unit = null;
			/// <summary>
			/// Decimal-position digit from the latest parse. It is kept on the object, but Parse
			/// does not read it.
			/// </summary>
			private int indicator = 0;
			public AiTradeParseObject(string aicode, string desc, string unit, string title)
				: base(aicode, desc, 10, title)
			{
				this.unit = unit;
			}

			public override bool Parse(string str)
			{
				if (str.Length < size)
					return false;

				// Convert.ToInt32 throws FormatException when this character is not a digit, and
				// Match turns that into false.
				indicator = Convert.ToInt32(str.Substring(aicode.Length, 1));
				// The value keeps the indicator digit in front: "3102001250" gives "2001250",
				// which is seven characters.
				parsedObject = str.Substring(aicode.Length, size-aicode.Length);
				return true;
			}
		}
		#endregion
	}
}

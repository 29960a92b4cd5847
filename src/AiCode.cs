using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace SE.BELNOLIO.ScannerLib
{
	/// <summary>
	/// Data holder for AI barcode
	/// </summary>
	public class AiCode
	{
		private string sscc = null;
		/// <summary>
		/// Serial Shipping Container Code for logistic unit handling
		/// </summary>
		public string SSCC
		{
			get { return sscc; }
			set { sscc = value;  }
		}


		private string gtin = null;
        /// <summary>
        /// GS1 specific EAN code - Conbination of GTIN Prefix and Content
        /// </summary>
		public string GTIN
		{
			get { return gtin; }
			set { 
                // A numeric value is stored without leading zeros, so "05701234567892" becomes
                // "5701234567892". Null, non-numeric values or values beyond the long range fall
                // into the catch and are stored unchanged.
                long end=0;
                try
                {
                    end = long.Parse(value);
                    gtin = end.ToString();
                }
                catch
                {
                    gtin = value; 
                }
            
            }
		}

		private string gtinprefix = null;
        /// <summary>
        /// Danish GTIN prefix identifies the company code. Necessary to attain GTIN
        /// </summary>
		public string GTINPrefix
		{
			get { return gtinprefix; }
			set { 
                // Same normalisation as GTIN, e.g. "057" becomes "57". The parser's default empty
                // prefix fails long.Parse and stays empty.
                long end=0;
                try
                {
                    end = long.Parse(value);
                    gtinprefix = end.ToString();
                }
                catch
                {
                    gtinprefix = value; 
                }
            }
		}

        /// <summary>
        /// The GTIN when present, otherwise the content. Setting it sets the GTIN.
        /// </summary>
		public string GTINorContent
		{
			get
			{
				// Falls back to Content only when GTIN is null or empty. If both are empty the
				// GTIN value, null or empty, is returned.
				if (!string.IsNullOrEmpty(gtin))
					return gtin;
				else if (!string.IsNullOrEmpty(articlenumber))
					return articlenumber;
				else
					return gtin;
			}
			// Writes GTIN, never Content, so reading back returns the normalised GTIN.
			set
			{
                long end=0;
                try
                {
                    end = long.Parse(value);
                    gtin = end.ToString();
                }
                catch
                {
                    gtin = value; 
                }
			}
		}


		private string articlenumber = null;
        /// <summary>
        /// Content is historcially the same as article number. Content is also available as 02/GTIN
        /// </summary>
		public string Content
		{
			get { return articlenumber; }
			set { articlenumber = value; }
		}

		private string batchnr = null;
        /// <summary>
        /// Batch number of the produced good.
        /// </summary>
		public string Batchnr
		{
			get { return batchnr; }
			set { batchnr = value; }
		}


		private string bestbydate = null;
        /// <summary>
        /// The best before date of food products - where the ingredient do not kill off the food.
        /// </summary>
		public string BestByDate
		{
			get { return bestbydate; }
			set { bestbydate = value; }
		}

		private string expiredate = null;
        /// <summary>
        /// Date where the ingredients will effect health
        /// </summary>
        /// <remarks>expire and due date are the same</remarks>
		public string ExpireDate
		{
			get { return expiredate; }
			set { expiredate = value; }
		}

		private string duedate = null;
        /// <summary>
        /// Date where the medicine or ingredients will not function anymore
        /// </summary>
        /// <remarks>expire and due date are the same</remarks>
		public string DueDate
		{
			get { return duedate; }
			set { duedate = value; }
		}

		private string packdate = null;
        /// <summary>
        /// Date the good was packaged
        /// </summary>
		public string PackDate
		{
			get { return packdate; }
			set { packdate = value; }
		}

		private string proddate = null;
        /// <summary>
        /// Date the good was produced
        /// </summary>
		public string ProdDate
		{
			get { return proddate; }
			set { proddate = value; }
		}

		/// <summary>
		/// Holds the raw AI 310 data as set by the parser: a decimal-place digit followed by six
		/// digits, e.g. "3001250".
		/// </summary>
		private string netweightkg = null;
		/// <summary>
		/// Net weight in kg
		/// </summary>
		public string NetWeightKG
		{
			get { return netweightkg; }
			set 
			{ 
				netweightkg = value; 
			}
		}

		/// <summary>
		/// Net weight in kg
		/// </summary>
		public Decimal? GetNetWeight()
		{
			return AiHelper.AiAdjustedToDecimal(netweightkg);
		}

		/// <summary>
		/// Length in meters.
		/// </summary>
		public Decimal? GetLengthMeters()
		{
			return AiHelper.AiAdjustedToDecimal(lengthmeters);
		}

		private string volumem3 = null;
		/// <summary>
		/// Net Volume in m3
		/// </summary>
		public string NetVolumeM3
		{
			get { return volumem3; }
			set { volumem3 = value; }
		}


		/// <summary>
		/// Filled from AI 21, then replaced by AI 240 when both are present, because the parser
		/// sets 240 after 21.
		/// </summary>
		private string serial = null;
        /// <summary>
        /// Serial number
        /// </summary>
		public string Serial
		{
			get { return serial; }
			set { serial = value; }
		}

		/// <summary>
		/// Holds the raw AI 311 data in the same indicator-plus-six-digits form as NetWeightKG.
		/// </summary>
		private string lengthmeters = null;
        /// <summary>
        /// Stick length in meters.
        /// </summary>
		public string LengthMeters
		{
			get { return lengthmeters; }
			set { lengthmeters = value; }
		}

		/// <summary>
		/// A double defaults to 0, so ToString always lists ItemCount even when no AI 37 was read.
		/// </summary>
		private double itemCount = 0;
        /// <summary>
        /// Item count
        /// </summary>
		public double ItemCount
		{
			get { return itemCount; }
			set { itemCount = value; }
		}

        private string customerpurchaseorderno = null;
        public string CustomerPurchaseOrderNumber
        {
            get { return customerpurchaseorderno; }
            set { customerpurchaseorderno = value; }
        }

		#region defined helper parsers

		/// <summary>
		/// Method to convert the weird measures into a normal double value represented meter/kg/volume/etc.
		/// </summary>
		/// <param name="str">string to transform into double</param>
		/// <returns>a double based upon the first number specifying how many placed the decimal point have been moved, with leading zero's missing</returns>
		public double GetTradeMasure(string str)
		{
			// Empty input yields 0, while null is not caught and fails on the Length check. The
			// first digit is the number of decimal places and the rest are the digits: "3001250"
			// puts 3 places on 1250, giving 1.25. A single character throws FormatException, as
			// does a non-digit first character.
			if (string.Empty == str) 
				return 0;

			double result = 0;
			if (str.Length > 1)
			{
				int decplace = Convert.ToInt32(str.Substring(0, 1));
				result = Convert.ToDouble(str.Substring(1));
				// Repeated division in double can leave small binary rounding errors in the
				// result.
				for (int i = 0; i < decplace; i++)
				{
					result = result / 10.0;
				}
			}
			else
			{
				throw new FormatException("Invalid format");
			}
			return result;
		}

		#endregion

		/// <summary>
		/// the AI code to string, put into member of feel fit according to the result.
		/// </summary>
		/// <returns>a string representation of the AiCode</returns>
		public override string ToString()
		{

			try
			{
				List<KeyValuePair<string, string>> members = new List<KeyValuePair<string, string>>();
				// Reflects every public property, including GTINorContent, so the GTIN usually
				// appears twice. Null values are skipped and a throwing getter is left out.
				PropertyInfo[] fields = this.GetType().GetProperties();
				foreach (PropertyInfo pinf in fields)
				{
					try
					{
						object tmp = pinf.GetValue(this, null);
						if (tmp != null)
						{
							members.Add(new KeyValuePair<string, string>(pinf.Name, tmp.ToString()));
						}
					}
					catch
					{
					}
				}

				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> membersTmp in members)
				{
					// Each line is "Name - Value " followed by a newline.
					sb.AppendFormat("{0} - {1} {2}", membersTmp.Key, membersTmp.Value, Environment.NewLine);
				}
				return sb.ToString();
			}
			catch
			{
				return string.Empty;
			}
		}

        /// <summary>
        /// Internal1 to Internal9 receive the data of AIs 91 to 99 by name, and AI 90 has no
        /// property. Renaming them breaks that lookup.
        /// </summary>
        public string Internal1 { get; set; }
        public string Internal2 { get; set; }
        public string Internal3 { get; set; }
        public string Internal4 { get; set; }
        public string Internal5 { get; set; }
        public string Internal6 { get; set; }
        public string Internal7 { get; set; }
        public string Internal8 { get; set; }
        public string Internal9 { get; set; }

    }
}

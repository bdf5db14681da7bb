/*
 * Parses the identity bytes into seventeen entries laid out by TYPES and exposes each as a
 * property that reads it by index. ValidFrom and ValidTo are parsed with the nl-BE culture.
 * BirthDate goes through toDate, which reads a day, a month abbreviation and a year.
 */
using System;





namespace eidExtractData

{
	/// <summary>

	/// Summary description for EID_IDData.

	/// </summary>

	public class EID_IDData : SimpleTLVFile

	{

		/// <summary>
		/// Entry i is the type of the value that the getter with index i reads, so reordering this
		/// table shifts every property's field.
		/// </summary>
		static string[] TYPES = 

				{"A", "B", "A", "A", "U", "A", "U", "U", "U", "U", "U",

				 "U", "A", "U", "A", "A", "B", 

				};



		private byte[] value;

		static System.Globalization.CultureInfo CARD_CULTURE = new System.Globalization.CultureInfo("nl-BE");



		/// <summary>
		/// One row per month, holding alternative abbreviations; a match in row m gives month m+1.
		/// </summary>
		public static string[][] MONTHS = new string[][]

			{
				new string[] {"JAN", "JAN",  "JAN"}, new string[] {"FEV",   "FEB", "FEB"},
				new string[] {"MARS", "MAAR", "MÄR"}, new string[] {"AVR",   "APR", "APR"},
				new string[] {"MAI",  "MEI",  "MAI"}, new string[] {"JUIN",  "JUN", "JUN"},
				new string[] {"JUIL", "JUL",  "JUL"}, new string[] {"AOUT",  "AUG", "AUG"},
				new string[] {"SEPT", "SEP",  "SEP"}, new string[] {"OCT",   "OKT", "OKT"},
				new string[] {"NOV",  "NOV",  "NOV"}, new string[] {"DEC",   "DEC", "DEZ"},
			};

		

		/// <summary>
		/// Parsing runs in the constructor, so malformed bytes throw a TLVException or an array
		/// index error here, not when a property is read.
		/// </summary>
		public EID_IDData(byte[] value)

		{

			this.value = value;

			parseBytes(value);

		}



		//## getter methodes ##



		public string CardNumber

		{

			get { return (getValueAsString(0)); }

		}



		public byte[] ChipNumber

		{

			get { return (getValueAsByte(1)); }

		}



		public System.DateTime ValidFrom

		{

			// Parsed day first, as the card writes its dates, whatever the machine's regional
			// settings.
			get { return (System.DateTime.Parse(getValueAsString(2), CARD_CULTURE)); }

		}



		public System.DateTime ValidTo

		{

			get { return (System.DateTime.Parse(getValueAsString(3), CARD_CULTURE)); }

		}



		public string DeliveryMunicipality

		{

			get { return (getValueAsString(4)); }

		}



		public string NationalNumber

		{

			get { return (getValueAsString(5)); }

		}



		public string Name

		{

			get

			{

				return (getValueAsString(6));

			}

		}



		public string FirstName

		{

			get { return (getValueAsString(7)); }

		}



		public string MiddleName

		{

			get { return (getValueAsString(8)); }

		}



		public string Nationality

		{

			get { return (getValueAsString(9)); }

		} 



		public string BirthLocation

		{

			get { return (getValueAsString(10)); }

		}



		public System.DateTime BirthDate

		{

			get 

			{	

				

				return (toDate(getValueAsString(11))); 

			}

		}



		public string Sex

		{

			get

			{

				return (getValueAsString(12));

			}

		}



		public string NobleCondition

		{

			get

			{

				return (getValueAsString(13));

			}

		}



		public string DocumentType

		{

			get 

			{ 

				return (getValueAsString(14));

			}

		}



		public string SpecialStatus

		{

			get { return (getValueAsString(15)); }

		}



		public byte[] PhotoHash

		{

			get { return (getValueAsByte(16)); }

		}



		public byte[] Value

		{

			get

			{

				return ((byte[])value.Clone());

			}

		}



		protected override string[] getTypes()

		{

			return (TYPES);

		}

		

		/// <summary>
		/// "12 JAN 1980" splits on spaces into 12, JAN and 1980 and returns 12 January 1980;
		/// "12.JAN.1980" splits on dots the same way.
		/// </summary>
		public static System.DateTime toDate(string str)

		{

			System.DateTime dt;

			string[] parts;



			if (str.IndexOf(".") >= 0)

				parts = str.Split(new char[] {'.'});

			else

				parts = str.Split(new char[] {' '});

			int day = -1;

			int month = -1;

			int year = -1;



			int i=0;

			day = System.Int32.Parse(parts[i]);

			i++;

			string mm = parts[i];



			// Both loops stop at the first match, because month then stops being negative.
			for (int m=0; month < 0 && m<MONTHS.Length; m++)

			{

				for (int n=0; month < 0 && n<MONTHS[m].Length; n++)

				{

					if (mm == MONTHS[m][n])

						month = m+1;

				}

			}

			i++;

			mm = parts[i];

			// An empty part, as two spaces in "12 MAI  1980" produce, is skipped once to reach the
			// year.
			if (mm == null || mm.Length == 0)

				i++;

			mm = parts[i];

			year = System.Int32.Parse(mm);

			if (year >= 0 && day >= 0 && month >= 0)

			{

				dt = new DateTime(year, month, day);

				return(dt);

			}

			// Reached when no month abbreviation matched; the result is DateTime's default value,
			// in year 1.
			return (new DateTime());

		}





	}

}

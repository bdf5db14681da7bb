/*
 * Parses the address bytes into three entries, in the order street, zip code and municipality, set
 * by the three-entry TYPES table. Each property reads its entry by index, and Value hands back a
 * copy of the raw bytes.
 */
namespace eidExtractData

{
	/// <summary>

	/// Summary description for EID_AddressData.

	/// </summary>

	public class EID_AddressData : SimpleTLVFile

	{

		private byte[] value;

		private string[] TYPES = {"U", "A", "U" };



		public EID_AddressData(byte[] value)

		{

			this.value = value;

			parseBytes(value);

		}



		public byte[] Value

		{

			get

			{

				return ((byte[])value.Clone());

			}

		}



		public string Street

		{

			get { return (getValueAsString(0)); }

		}



		public string ZipCode

		{

			get { return (getValueAsString(1)); }

		}



		public string Municipality

		{

			get { return (getValueAsString(2)); }

		}



		protected override string[] getTypes()

		{

			return (TYPES);

		}

	}

}

/*
 * Base parser for a flat record whose layout comes from the subclass's getTypes table. parseBytes
 * walks the table from index 0, creates one value object per entry and lets each consume bytes
 * from a running offset. The getValueAs methods then read those cached objects by index, so
 * parseBytes must run first: values stays null until it does.
 */
using System;





namespace eidExtractData

{
	public class SimpleTLVFile

	{	

		/// <summary>
		/// One slot per type entry, filled by parseBytes and reused by the getters.
		/// </summary>
		SimpleTLVValue[] values;



		public SimpleTLVFile () 

		{

		}



		/// <summary>
		/// Returns zero before parseBytes has run.
		/// </summary>
		public int getNumberValues()

		{

			if (values != null)

				return (values.Length);

			else

				return (0);

		}



		/// <summary>
		/// An index past the last entry throws a TLVException naming that index.
		/// </summary>
		public String getValueAsString (int number)

		{

			if (number >= values.Length)

				throw new TLVException("Value not known : " + number);



			SimpleTLVValue value = getSimpleTLVValue(number);



			return (value.getValueAsString());

		}



		// returns the value if it is an U or A value

		public int getValueAsInt (int number)

		{

			if (number >= values.Length)

				throw new TLVException("Value not known : " + number);



			SimpleTLVValue value = getSimpleTLVValue(number);

			return (value.getValueAsInt());

		}



		public byte[] getValueAsByte (int number)

		{

			if (number >= values.Length)

				throw new TLVException("Value not known : " + number);



			SimpleTLVValue value = getSimpleTLVValue(number);

			return (value.getValueAsByte());

		}



		// The derived classes must overrule this method,

		// since they know their file type.

		protected virtual String[] getTypes()

		{

			return (null);

		}



		/// <summary>
		/// Returns the cached object for an index, or builds one from the type letter and stores it
		/// for later calls.
		/// </summary>
		private SimpleTLVValue getSimpleTLVValue (int number)

		{

			SimpleTLVValue value = values[number];

			if (value != null)

				return value;



			String[] types = getTypes();



			if (types == null)

				throw new TLVException("No types defined for the file.");



			if (number >= types.Length)

				throw new TLVException("Value not known : " + number);



			String type = types[number];



			if ("A".Equals(type))

				value = SimpleTLVValue.newTLVValue(SimpleTLVValue.TLVValueType.TYPE_A, false);

			else if ("U".Equals(type))

				value = SimpleTLVValue.newTLVValue(SimpleTLVValue.TLVValueType.TYPE_A, false);

			else if ("B".Equals(type))

				value = SimpleTLVValue.newTLVValue(SimpleTLVValue.TLVValueType.TYPE_B, false);

			else if ("H".Equals(type))

				value = SimpleTLVValue.newTLVValue(SimpleTLVValue.TLVValueType.TYPE_H, false);

			else 

				throw new TLVException("Type not known : " + type);

			// Lets the value set up its size from the type table; the base version does nothing.
			value.initType(types, number);



			values[number] = value;



			return value;

		}





		/// <summary>
		/// Each set call returns the bytes it consumed: an entry of two bytes plus an 0xff
		/// terminator returns 3, so the next entry starts at offset 3.
		/// </summary>
		protected void parseBytes(byte[] data)

		{



			String[] types = getTypes();

			if (types == null)

				throw new TLVException("No types defined for the file.");



			// Sized from the table, so every index below types.Length has a slot.
			values = new SimpleTLVValue[types.Length];



			int offset = 0;

			for (int i=0; i<types.Length; i++)

			{

				String type = types[i];

				if ("A".Equals(type))

				{

					SimpleTLVValue value = getSimpleTLVValue(i);



					int length = value.set(data, offset);

					offset += length;

				}

				else if ("U".Equals(type))

				{

					SimpleTLVValue value = getSimpleTLVValue(i);

					int length = value.set(data, offset);

					offset += length;

				}

				else if ("B".Equals(type))

				{

					SimpleTLVValue value = getSimpleTLVValue(i);

					int length = value.set(data, offset);

					offset += length;

				}

				else if ("H".Equals(type))

				{

					SimpleTLVValue value = getSimpleTLVValue(i);

					int length = value.set(data, offset);

					offset += length;

				}

				else 

					throw new TLVException("Type not known : " + type);

			}

		}

	}

}

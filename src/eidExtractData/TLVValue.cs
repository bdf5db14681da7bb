using System;


using System.Text;



namespace eidExtractData

{
	public interface TLVValue

	{

		/**

		 * Returns the length of the tag in number of bytes

		 */

		int set (byte[] data, int offset);



		/**

		 * Returns the length of the tag in number of bytes

			*/

		int getTagLength ();



		/**

		 * Returns the value of the tag

			*/

		int getValueAsInt ();



		/**

		 * Returns the bytes of the value

		 */

		byte[] getValueAsByte ();



		/**

		 * This method returns the value type of the value tag

			* thus A, B, U, Number, ...

		 */

		String getValueType ();



		/**

		 * This method converts the value tag in a String.

		 */

		String getValueAsString ();



		// The value of the tag

		int getTagValue ();



		/**

		 * Returns the length of the value in number of bytes.

		 * Note that this method must return 0 if the length state is false or

		 * undefined.

		 */

		int getValueLength ();



		/**

		 * Sets the length of the value in number of bytes

		 * Note that if the value length is changed the length state must be 

		 * changed as well.

		 */ 

		void setLength (int length);



		/**

		 * Sets the value of the tag

		 */

		void setValue (String value);

	}



	public class SimpleTLVValue : TLVValue

	{

		protected byte[] value;



		public enum TLVValueType

		{

			TYPE_A, TYPE_U, TYPE_B, TYPE_H

		};



		public static SimpleTLVValue newTLVValue(TLVValueType type, bool vt)

		{

			switch (type)

			{

				case TLVValueType.TYPE_A:

#if DEBUG

					Console.WriteLine("new V_TLVValue_A");

#endif

					if (vt)

						return (new V_TLVValue_A());

					else

						return (new TLVValue_A());

					

				case TLVValueType.TYPE_U:

#if DEBUG

					Console.WriteLine("new U_TLVValue_U");

#endif

					if (vt)

						return (new V_TLVValue_U());

					else

						return (new TLVValue_U());

				case TLVValueType.TYPE_B:

#if DEBUG

					Console.WriteLine("new B_TLVValue_B");

#endif

					if (vt)

						return (new V_TLVValue_B());

					else

					

						return (new TLVValue_B());

				case TLVValueType.TYPE_H:

#if DEBUG

					Console.WriteLine("new H_TLVValue_U");

#endif



					if (vt)

						return (new V_TLVValue_H());

					else

						return (new TLVValue_H());

			}

			throw new TLVException("Unknown SimpleTLVValue type.");

		}



		public virtual void initType (String[] values, int index)

		{

		}



		public virtual int set (byte[] data, int offset)

		{

			String msg = "Cannot call set (byte[],int) method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual int getTagLength ()

		{

			String msg = "Cannot call getTagLength() method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual int getValueAsInt ()

		{

			String msg = "Cannot call getValueAsInt() method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual byte[] getValueAsByte ()

		{

			byte[] val = new byte[value.Length];

			System.Array.Copy(value, 0, val, 0, value.Length);

			return (val);

		}



		public virtual String getValueType ()

		{

			String msg = "Cannot call getValueType() method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual String getValueAsString ()

		{

			String msg = "Cannot call getValueAsString() method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual int getTagValue ()

		{

			String msg = "Cannot call getTagValue() method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual int getValueLength ()

		{

			String msg = "Cannot call getValueLength() method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual void setLength (int length)

		{

			String msg = "Cannot call setLength method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}



		public virtual void setValue (String value)

		{

			String msg = "Cannot call setValue method of abstract class 'SimpleTLVValue'";

			throw new TLVException (msg);

		}

	}



	public class TLVValue_A : SimpleTLVValue

	{

		public TLVValue_A ()

		{

		}



		public override int set (byte[] data, int offset)

		{

			int length = 0;

			int index;



			index = offset;

			while ((index < data.Length) && (data[index] != 0xff))

			{

				length++;

				index++;

			}



			this.value = new byte[length];

			System.Array.Copy(data, offset, value, 0, length);



			return (index < data.Length ? length + 1 : length);

		}



		public override int getTagLength ()

		{

			return (value.Length);

		}



		public override int getValueAsInt ()

		{

			String msg = "Method getValueAsInt not allowed for A type values";

			throw new TLVException (msg);

		}



		public override String getValueType ()

		{

			return ("A");

		}



		public override String getValueAsString ()

		{

			if (value == null)

				return (null);



			String output = System.Text.Encoding.Unicode.GetString(value);

			return (output);

		}



		public override int getTagValue ()

		{

			String msg = "Method getTagValue not allowed for A type values";

			throw new TLVException (msg);

		}



		public override int getValueLength ()

		{

			String msg = "Method getValueLength not allowed for A type values";

			throw new TLVException (msg);

		}



		public override void setLength (int length)

		{

			String msg = "Method setLength not allowed for A type values";

			throw new TLVException (msg);

		}



		public override void setValue (String value)

		{

			String msg = "Method setValue not allowed for A type values";

			throw new TLVException (msg);

		}



		public override String ToString()

		{

			return (getValueAsString());

		}

	}



	public class V_TLVValue_A : TLVValue_A

	{

		public override int set (byte[] data, int offset)

		{

			int length = getLength(data, offset);

			this.value = new byte[length];

			// The value follows the 4-byte length header.
			System.Array.Copy(data, offset + 4, value, 0, length);



			return (length + 4);

		}



		protected int getLength (byte[] data, int offset)

		{

			int number;

			int length = 0;

	

			number = data[offset];

			length = number << 24;

	

			offset++;

			number = data[offset];

			length += number << 16;

			offset++;

			number = data[offset];

			length += number << 8;

			offset++;

			number = data[offset];

			length += number;



			return (length);

		}

	}



	public class TLVValue_U : SimpleTLVValue

	{

		protected new long value;

		// this array must have the same values as the SmartCardArray

		// uint64 - BIGINT

		public static readonly long[] POWERS10__10 = 

				{10000000000, 1000000000, 100000000, 10000000, 1000000, 100000, 10000, 1000, 100, 10, 1}; 

		public static readonly long[] POWERS10__9 = 

				{10000000000,  100000000,  10000000,  1000000,  10000,  1000,  100, 10, 1}; 

		public static readonly long[] POWERS10__8 = 

				{10000000000,   10000000,   1000000,    10000,   100, 1}; 

		public static readonly long[] POWERS10__6 = 

				{10000000000,   100000,   1000, 1};



		protected long[] powers;



		public TLVValue_U ()

		{

		}



		public override void initType (String[] values, int index)

		{

			// U10

			if (values[index].Length == 3 && values[index][2].CompareTo('0') == 0)

				powers = POWERS10__10;

			// U9

			else if (values[index].Length == 2 && values[index][1].CompareTo('9') == 0)

				powers = POWERS10__9;

			// U18, U16, U14 or U13

			else if ((values[index].Length == 3 && '3' <= values[index][2] && values[index][2] <= '8')

				|| (values[index].Length == 2 && values[index][1].CompareTo('8') == 0))

				powers = POWERS10__8;

			// U6

			else if (values[index].Length == 2 && values[index][1].CompareTo('6') == 0)

				powers = POWERS10__6;

			else

				throw new TLVException("Unknown TLV Value U type : " + values[index]);

		}



		public override int set (byte[] data, int offset)

		{

			value = 0;



			if (powers == null)

				throw new TLVException("No size definitions for this type.");



			for (int i=0; i<powers.Length; i++)

			{

				int digit = data[offset];



				value += digit*powers[i];

				offset++;

	 		}



			return (powers.Length);

		}



		public override int getTagLength ()

		{

			if (powers == null)

				throw new TLVException("No size definitions for this type.");



			return (powers.Length);

		}



		public override int getValueAsInt ()

		{

			return ((int)this.value);

		}



		public override String getValueType ()

		{

			return ("U");

		}



		public override String getValueAsString ()

		{

			return ("" + value);

		}



		public override int getTagValue ()

		{

			String msg = "Method getTagValue not allowed for U type values";

			throw new TLVException (msg);

		}



		public override int getValueLength ()

		{

			String msg = "Method getValueLength not allowed for U type values";

			throw new TLVException (msg);

		}



		public override void setLength (int length)

		{

			String msg = "Method setLength not allowed for U type values";

			throw new TLVException (msg);

		}



		public override void setValue (String value)

		{

			String msg = "Method setValue not allowed for U type values";

			throw new TLVException (msg);

		}



		public override String ToString()

		{

			String output = "" + value;

			return (output);

		}

	}



	public class V_TLVValue_U : TLVValue_U

	{

		public override void initType (String[] values, int index)

		{

		}



		public override int set (byte[] data, int offset)

		{

			int length = data[offset];

			value = 0;

	 

			for (int i=1; i<length; i++)

			{

				value = value << 8;

				value += data[offset+i];

			}



			return (length);

		}



		public override int getTagLength ()

		{

			return (2);

		}

	}



	public class TLVValue_B : SimpleTLVValue

	{

		private new bool value;



		public TLVValue_B ()

		{

		}



		public override int set (byte[] data, int offset)

		{

			value = false;

			base.value = new byte[] { data[offset] };

			if (data[offset] != 0)

				value = true;



			return (1);

		}



		public override int getTagLength ()

		{

			return (1);

		}



		public override int getValueAsInt ()

		{

			if (this.value)

				return (1);

			else

				return (0);

		}

			

		public override String getValueType ()

		{

			return ("B");

		}



		public override String getValueAsString ()

		{

			if (value)

				return ("True");

			else

				return ("False");



		}



		public override int getTagValue ()

		{

			String msg = "Method getTagValue not allowed for B type values";

			throw new TLVException (msg);

		}



		public override int getValueLength ()

		{

			String msg = "Method getValueLength not allowed for B type values";

			throw new TLVException (msg);

		}



		public override void setLength (int length)

		{

			String msg = "Method setLength not allowed for B type values";

			throw new TLVException (msg);

		}



		public override void setValue (String value)

		{

			String msg = "Method setValue not allowed for B type values";

			throw new TLVException (msg);

		}



		public override String ToString()

		{

			return (getValueAsString());

		}

	}



	public class V_TLVValue_B : TLVValue_B

	{

		public override int set (byte[] data, int offset)

		{

			if (data[offset] != 0)

				return (base.set(data, offset));



			throw new TLVException("No valid valued B.");

		}



		public override int getTagLength ()

		{

			return (1);

		}

	}

	

	public class TLVValue_H : SimpleTLVValue

	{

		public TLVValue_H()

		{

		}





		public override int set (byte[] data, int offset)

		{

			this.value = new byte[28];

			System.Array.Copy(data, offset, value, 0, 28);



			return (28);

		}





		public override int getTagLength ()

		{

			return (28);

		}



		public override int getValueAsInt()

		{

			throw new TLVException("getValueAsInt not defined for this type.");

		}



		public override String getValueType ()

		{

			return ("H");

		}



		public override String getValueAsString ()

		{

			return("");

		}



		public override int getTagValue ()

		{

			String msg = "Method getTagValue not allowed for A type values";

			throw new TLVException (msg);

		}



		public override int getValueLength ()

		{

			String msg = "Method getValueLength not allowed for A type values";

			throw new TLVException (msg);

		}



		public override void setLength (int length)

		{

			String msg = "Method setLength not allowed for A type values";

			throw new TLVException (msg);

		}



		public override void setValue (String value)

		{

			String msg = "Method setValue not allowed for A type values";

			throw new TLVException (msg);

		}



		public override String ToString()

		{

			return (getValueAsString());

		}



	}



	public class V_TLVValue_H : TLVValue_H

	{

		public override int set (byte[] data, int offset)

		{

			int length = data[offset];



			this.value = new byte[length];

			System.Array.Copy(data, offset, value, 0, length);



			return (length);

		}



		public override int getTagLength ()

		{

			return (2);

		}



	}

}

using System;





namespace eid

{
	/*

	 * an interface between the pc and the smart card

	 */

	public class SmartCard

	{

		/*

		 * constructor 

		 */

		public SmartCard()

		{

		}



		/*

		 * process the specified apdu on the card, 

		 * @param APDU and its length

		 */

		public void process (ref byte [] data, out int lOut)

		{

			// Always reports a two-byte reply, whatever the input.
			lOut = 2;

			if (data != null)

			{

				try

				{

					// Throws into the catch when data has fewer than two bytes; those shorter
					// buffers are left as they were.
					data[0] = 0x6E;

					data[1] = 0x00;

				}

				catch (Exception)

				{

					

				}

			}

		}

	}

}

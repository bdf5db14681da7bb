/*
 * Exception type for library status codes. Codes 1 to 20 map to fixed English messages and any
 * other code maps to "Unknown"; the string constructor takes a message directly.
 */
using System;





namespace eid

{
	class BEIDException : Exception

	{

		public BEIDException(string msg) : base(msg)

		{}



		/// <summary>
		/// Looks up the message and throws a second BEIDException built from it, so new
		/// BEIDException(code) never returns. The exception that reaches the caller is the
		/// string-built one, whose Message is the looked-up text.
		/// </summary>
		public BEIDException(int errorcode)

		{

			string msg = getError(errorcode);

			throw (new BEIDException(msg));

		}



		/// <summary>
		/// A plain switch lookup: 17 gives "Library not initialized", while 0 or 21 fall to the
		/// default.
		/// </summary>
		private string getError(int errorcode)

		{

			switch (errorcode)

			{

				case 1:

					return "Unknown system error (see system error code)";		

				case 2:

					return "Unknown PC/SC error (see PC/SC error code)";

				case 3:

					return "Unknown card error (see card status word)";

				case 4:

					return "Invalid parameter (NULL pointer, out of bound, etc.)";

				case 5:

					return "An internal consistency check failed";

				case 6:

					return "The supplied handle was invalid";

				case 7:

					return ("The data buffer to receive returned data is too small for the returned data");

				case 8:

					return "An internal communications error has been detected";

				case 9:

					return "A specified timeout value has expired";

				case 10:

					return "Unknown card detected";

				case 11:

					return "Input on pinpad cancelled"; 

				case 12:

					return "Timout returned from pinpad";	

				case 13:

					return "The two PINs did not match";

				case 14:

					return "Message too long on pinpad";

				case 15:

					return "Invalid PIN length";

				case 16:

					return "Error in a signature verification or a certificate validation";

				case 17:

					return "Library not initialized";

				case 18:

					return "An internal error has been detected, but the source is unknown";

				case 19:

					return "Function is not supported";

				case 20:

					return "Incorrect library version";

				default:

					return "Unknown"; 



			}



		}



	}

}

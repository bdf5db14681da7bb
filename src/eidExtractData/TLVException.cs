/*
 * Raised for parsing and lookup errors, carrying only a message.
 */
using System;





namespace eidExtractData

{
	public class TLVException : Exception

	{

		public TLVException(String msg) : base(msg)

		{}

	}

}

/*
 * Loads the card library, copies its raw data block into one marshalled structure and unloads the
 * library, all inside the constructor. The properties then hand out copies of single buffers, cut
 * to their reported lengths. Each native call returns a status whose General field is checked, and
 * a nonzero value becomes a BEIDException carrying the matching message text. The data is read
 * only at construction, so reading a card again needs a new instance.
 */
using System;





namespace eid

{
	internal class BEID

	{

		/// <summary>
		/// Sequential layout with fixed-size inline arrays lets the marshaller copy the native
		/// block field by field. Each byte buffer except RFU is followed by an int giving how many
		/// of its bytes are filled.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]

		public struct BEID_Raw 

		{

			/// <summary>
			/// SizeConst fixes this buffer at 1024 bytes; idLength, not the array size, tells how
			/// much of it is meaningful.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray,SizeConst = 1024,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] idData;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int idLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] idSigData;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int idSigLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 512,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] addrData;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int addrLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] addrSigData;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int addrSigLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4096,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] pictureData;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int pictureLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 284,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] cardData;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int cardDataLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] tokenInfo;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int tokenInfoLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2048,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] certRN;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int certRNLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] challenge;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int challengeLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] response;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]

			public int responseLength;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6,ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]

			public byte[] RFU;

		};



		/// <summary>
		/// Only General is tested in this class, and zero means success; the remaining fields are
		/// marshalled but not read here.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]

		public struct BEID_Status

		{

			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]

			public int General;

			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]

			public int System;

			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]

			public int PCSC;

			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)]

			public Int16 CSW;

			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)]

			public Int16 RFU1;

			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)]

			public Int16 RFU2;

			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I2)]

			public Int16 RFU3;

		};



		/*

		 * status functions

		 * @return BEID_Status

		 */

		[System.Runtime.InteropServices.DllImport("Eidlib.dll", EntryPoint = "BEID_InitEx", SetLastError=true)]

		static internal extern BEID.BEID_Status BEID_InitEx(string readerName, int ocsp, int crl, out System.IntPtr cardHandle,int interfaceVersion, int interfaceCompVersion);

		[System.Runtime.InteropServices.DllImport("Eidlib.dll", EntryPoint = "BEID_Exit", SetLastError=true)]

		static internal extern BEID.BEID_Status BEID_Exit();

		/// <summary>
		/// Filled through an out parameter, so on return the marshaller allocates each array at its
		/// SizeConst length.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("Eidlib.dll", EntryPoint = "BEID_GetRawData", SetLastError = true)] 

		private static extern BEID.BEID_Status BEID_GetRawData(out BEID.BEID_Raw RawData);	



		/// <summary>
		/// Each buffer property goes through trimData, which allocates a new array, so callers can
		/// change the result without touching rawdata.
		/// </summary>
		public byte[] IDData

		{

			get { return trimData(rawdata.idData, rawdata.idLength); }

		}



		public byte[] IDDataSig

		{

			get { return trimData(rawdata.idSigData, rawdata.idSigLength); }

		}

			

		public byte[] AddressData

		{

			get { return trimData(rawdata.addrData, rawdata.addrLength); }

		}



		public byte[] AddressDataSig

		{

			get { return trimData(rawdata.addrSigData, rawdata.addrSigLength); }

		}



		public byte[] PictureData

		{

			get { return trimData(rawdata.pictureData, rawdata.pictureLength); }

		}

		

		public byte[] CertRN

		{

			get { return trimData(rawdata.certRN, rawdata.certRNLength); }

		}



		/// <summary>
		/// Set once by the constructor's BEID_GetRawData call; every buffer property reads from it.
		/// </summary>
		private BEID.BEID_Raw rawdata;



		/// <summary>
		/// Init, read and exit run in this fixed order. rawdata is usable only if construction
		/// finished without throwing.
		/// </summary>
		public BEID()

		{

			System.IntPtr cardHandle;



			BEID.BEID_Status status;

			// A nonzero General code throws here, before any data is read.
			status = BEID_InitEx(null, 0,0,out cardHandle, 1,1);

			if (status.General != 0)

				throw (new BEIDException(status.General));



			status = BEID_GetRawData(out rawdata);

			if (status.General != 0)

			{

				// The exit status is discarded here, so the code reported is the one from the
				// failed read.
				BEID_Exit();

				throw (new BEIDException(status.General));

			}



			// Called only after the data has been copied into rawdata, since the buffers are not
			// needed from the library afterwards; a failed read exits the library before it throws.
			status = BEID_Exit();



			// A failing exit throws even though rawdata is already filled, so the caller never
			// gets the data that was read.
			if (status.General != 0)

				throw (new BEIDException(status.General));

		}



		/// <summary>
		/// Copies the first length bytes of a fixed buffer: with idLength 200, the 1024-byte idData
		/// yields a 200-byte array. A length above the buffer size makes Array.Copy throw, and a
		/// length of zero yields an empty array.
		/// </summary>
		private byte[] trimData(byte[] data, int length)

		{

			byte[] value = new byte[length];

			System.Array.Copy(data, value, length);

			return (value);

		}

	}

}

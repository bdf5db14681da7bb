/*
 * Console check of the parsing path: reads the card once through BEID, parses its identity and
 * address bytes, and prints only the first name under a banner line.
 */
using System;



using eidExtractData;


using eid;



namespace eidDataTest

{
    class Program

    {

        static void Main(string[] args)

        {



            BEID theBEID;

            EID_IDData theIDData;

            EID_AddressData theAddressData;





            theBEID = new BEID();



            theIDData = new EID_IDData(theBEID.IDData);

            theAddressData = new EID_AddressData(theBEID.AddressData);


            Console.WriteLine("********** firstname **********");

            Console.WriteLine(theIDData.FirstName);

        }

    }

}

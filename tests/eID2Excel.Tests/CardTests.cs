/*
 * Tests that read the sample card through the EIDLIB_CARD variable, click the form's read button,
 * call the eidDataTest program's Main by reflection and parse the identity and address files
 * directly. They change process-wide state (the EIDLIB_CARD variable, Console.Out and the current
 * culture), so the assembly attribute turns off parallel runs to keep each test from seeing
 * another's settings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using eID2Excel;
using eidExtractData;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eID2Excel.Tests
{
    // The sample card in stubs/card, read through the Eidlib stand-in that EIDLIB_CARD points at.
    public class CardTests
    {
        /// <summary>
        /// Resolved against the base directory so it does not depend on the current directory,
        /// which FormTests changes.
        /// </summary>
        static readonly string card = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "card");

        [Fact]
        public void ReadButtonFillsTheTenBoxes()
        {
            // Set in each test, since another test points the variable at a folder with no card.
            Environment.SetEnvironmentVariable("EIDLIB_CARD", card);
            using (mainForm form = new mainForm())
            {
                // The form is shown first because PerformClick only raises Click when the button
                // can be selected, which needs it visible.
                form.Show();
                form.readEidButton.PerformClick();
                Assert.Equal(new[] { "Jan Karel", "Peeters", "M", "Belg", "Brugge", new DateTime(1975, 3, 12).ToShortDateString(), "M", "Kerkstraat 12", "9000", "Gent" },
                    new[] { form.firstNameTextBox.Text, form.nameTextBox.Text, form.middleNameTextBox.Text, form.nationalityTextBox.Text, form.birthLocationTextBox.Text,
                        form.birthDateTextBox.Text, form.sexTextBox.Text, form.addressTextBox.Text, form.zipCodeTextBox.Text, form.cityTextBox.Text });
            }
        }

        /// <summary>
        /// Runs the eidDataTest program's non-public static Main and returns everything it wrote to
        /// the console; Console.Out is restored in finally even when Main throws.
        /// </summary>
        static string RunDataTest()
        {
            MethodInfo main = Assembly.Load("eidDataTest").GetType("eidDataTest.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The empty args array is wrapped in an object array so Invoke passes it as Main's
                // single parameter.
                main.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void DataTestPrintsTheFirstName()
        {
            Environment.SetEnvironmentVariable("EIDLIB_CARD", card);
            Assert.EndsWith("********** firstname **********" + Environment.NewLine + "Jan Karel" + Environment.NewLine, RunDataTest());
        }

        [Fact]
        public void WithNoCardReadingFailsWithTheStatusMessage()
        {
            Environment.SetEnvironmentVariable("EIDLIB_CARD", Path.GetTempPath());
            eid.BEIDException noCard = Assert.Throws<eid.BEIDException>(() => new eid.BEID());
            Assert.Equal("Unknown PC/SC error (see PC/SC error code)", noCard.Message);
            // Invoke wraps what Main throws in a TargetInvocationException, so the card error is
            // compared through InnerException.
            TargetInvocationException fromDataTest = Assert.Throws<TargetInvocationException>(() => RunDataTest());
            Assert.Equal(noCard.Message, fromDataTest.InnerException.Message);
        }

        [Fact]
        public void IdentityAndAddressFilesGiveAllTheirFields()
        {
            // A month-first culture must still read the card's day-first dates.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            EID_IDData id = new EID_IDData(File.ReadAllBytes(Path.Combine(card, "idData")));
            // Fifteen values in field order; NobleCondition is expected empty, and the three dates
            // come back as DateTime values.
            Assert.Equal(new object[] { "591234567890", new DateTime(2015, 3, 12), new DateTime(2025, 3, 12), "Gent", "75031212345", "Peeters", "Jan Karel",
                    "M", "Belg", "Brugge", new DateTime(1975, 3, 12), "M", "", "1", "0" },
                new object[] { id.CardNumber, id.ValidFrom, id.ValidTo, id.DeliveryMunicipality, id.NationalNumber, id.Name, id.FirstName,
                    id.MiddleName, id.Nationality, id.BirthLocation, id.BirthDate, id.Sex, id.NobleCondition, id.DocumentType, id.SpecialStatus });
            Assert.Equal(new byte[] { 0x5a }, id.ChipNumber);
            Assert.Equal(new byte[] { 0xc3 }, id.PhotoHash);
            EID_AddressData address = new EID_AddressData(File.ReadAllBytes(Path.Combine(card, "addrData")));
            Assert.Equal(new[] { "Kerkstraat 12", "9000", "Gent" }, new[] { address.Street, address.ZipCode, address.Municipality });
            CultureInfo.CurrentCulture = culture;
        }

        [Fact]
        public void ToDateReadsDotsAndSpacesAndGivesTheDefaultForAnUnknownMonth()
        {
            // Day, month name and year may be split by dots or by one or more spaces: 12.MAAR.1975
            // gives 12 March 1975.
            Assert.Equal(new DateTime(1975, 3, 12), EID_IDData.toDate("12.MAAR.1975"));
            Assert.Equal(new DateTime(1986, 5, 15), EID_IDData.toDate("15 MAI  1986"));
            // An unrecognised month name gives default(DateTime) instead of throwing.
            Assert.Equal(new DateTime(), EID_IDData.toDate("15 XYZ 1986"));
        }

        [Fact]
        public void ValueTypesTakeTheirOwnLayout()
        {
            SimpleTLVValue u18 = SimpleTLVValue.newTLVValue(SimpleTLVValue.TLVValueType.TYPE_U, false);
            u18.initType(new[] { "U18" }, 0);
            Assert.Equal(6, u18.getTagLength());
            SimpleTLVValue lengthPrefixed = SimpleTLVValue.newTLVValue(SimpleTLVValue.TLVValueType.TYPE_A, true);
            // With the length-prefix flag set, the first four bytes give 4, so set consumes 4 + 4
            // = 8 bytes, leaving the trailing 0xff unread; the four value bytes read as Hi.
            Assert.Equal(8, lengthPrefixed.set(new byte[] { 0, 0, 0, 4, (byte)'H', 0, (byte)'i', 0, 0xff }, 0));
            Assert.Equal("Hi", lengthPrefixed.getValueAsString());
            SimpleTLVValue flag = SimpleTLVValue.newTLVValue(SimpleTLVValue.TLVValueType.TYPE_B, true);
            flag.set(new byte[] { 1 }, 0);
            Assert.Equal("True", flag.getValueAsString());
        }

        [Fact]
        public void NumberBeyondTheFieldsThrowsTLVException()
        {
            EID_AddressData address = new EID_AddressData(File.ReadAllBytes(Path.Combine(card, "addrData")));
            // Index 3 is beyond the address fields and fails with a TLVException whose message
            // names the index.
            Assert.Equal("Value not known : 3", Assert.Throws<TLVException>(() => address.getValueAsString(3)).Message);
        }
    }
}

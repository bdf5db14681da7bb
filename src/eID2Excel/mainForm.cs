/*
 * Reads a card and shows its identity and address fields in the form's read-only text boxes; a
 * second click writes those boxes as one workbook row. The text boxes are the only state the two
 * click handlers share. Saving before a read therefore sends empty strings, and an empty birth
 * date makes Convert.ToDateTime throw before any workbook is opened.
 */
using System;






using System.Windows.Forms;

using eidExtractData;

using eidExcelDoc;


namespace eID2Excel

{
    public partial class mainForm : Form

    {



        public mainForm()

        {

            InitializeComponent();

        }



        private void readEidButton_Click(object sender, EventArgs e)
        {
            EID_IDData idData;
            EID_AddressData address;
            eid.BEID theBEID;

            theBEID = new eid.BEID();

            idData = new EID_IDData(theBEID.IDData);

            address = new EID_AddressData(theBEID.AddressData);

            this.firstNameTextBox.Text = idData.FirstName;

            this.nameTextBox.Text = idData.Name;

            this.middleNameTextBox.Text = idData.MiddleName;

            this.nationalityTextBox.Text = idData.Nationality;

            this.birthLocationTextBox.Text = idData.BirthLocation;

            // Formatted with the current culture's short date pattern, which Convert.ToDateTime
            // parses back on save under the same culture.
            this.birthDateTextBox.Text = idData.BirthDate.ToShortDateString();

            this.sexTextBox.Text = idData.Sex;

            this.addressTextBox.Text = address.Street;

            this.zipCodeTextBox.Text = address.ZipCode;

            this.cityTextBox.Text = address.Municipality;

        }
        private void writeExcelButton_Click(object sender, EventArgs e)

        {

            // Converted before Excel is started, so a bad date leaves no hidden Excel behind.
            DateTime birthDate = Convert.ToDateTime(birthDateTextBox.Text);

            // A relative name, resolved against the process's current directory.
            EidExcelDoc excel = new EidExcelDoc("mydoc2.xlsx");



            excel.addRow(nameTextBox.Text,

                firstNameTextBox.Text,

                middleNameTextBox.Text,

                nationalityTextBox.Text,

                birthLocationTextBox.Text,

                birthDate,

                sexTextBox.Text,

                 addressTextBox.Text,

                 zipCodeTextBox.Text,

                cityTextBox.Text);

            excel.saveAndClose();

        }
    }

}

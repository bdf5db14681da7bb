/*
 * Drives a hidden Excel instance that appends card records to the first sheet of one workbook. The
 * constructor either opens an existing file and places the next row after its used rows, or
 * creates a new workbook with a bold header row. addRow writes ten columns per call, and
 * saveAndClose must come last: it saves, quits Excel and releases the COM objects.
 */
using System;



using Excel = Microsoft.Office.Interop.Excel;

using System.Windows.Forms;



namespace eidExcelDoc

{
    class EidExcelDoc

    {

        private Excel.Application app;

        private Excel.Workbook workbook;

        private Excel.Worksheet worksheet;

        private Excel.Range workSheet_range;

        /// <summary>
        /// Chooses SaveAs for a new file and Save for one that already existed.
        /// </summary>
        private bool isNew;

        private string fileName;

        /// <summary>
        /// One-based row where the next write lands; each header or data row moves it down by one.
        /// </summary>
        private int currentRow = 1;



        public EidExcelDoc(string fileName)

        {

            // A full path, so Excel opens and saves the same file that File.Exists checks.
            fileName = System.IO.Path.GetFullPath(fileName);

            this.fileName = fileName;

            if (System.IO.File.Exists(fileName))

            {

                isNew = false;

                openDoc(fileName);

                // If the sheet's used range spans five rows, writing resumes at row 6.
                currentRow = worksheet.UsedRange.Rows.Count + 1;

            }

            else

            {

                isNew = true;

                createNewDoc();

                createHeader();

            }

        }



        private void openDoc(string fileName)

        {

            app = new Excel.ApplicationClass();

            app.Visible = false;



            // The third argument, false, opens the file for writing, which the later Save relies
            // on.
            workbook = app.Workbooks.Open(fileName, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);



            // Sheet indexes are one-based in Excel's object model.
            worksheet = (Excel.Worksheet)workbook.Sheets[1];

        }



        private void createNewDoc()

        {

            app = new Excel.ApplicationClass();

            app.Visible = false;



            workbook = app.Workbooks.Add(1);

            worksheet = (Excel.Worksheet)workbook.Sheets[1];



        }



        private void createHeader()

        {



            worksheet.Cells[currentRow, 1] = "naam";

            worksheet.Cells[currentRow, 2] = "voornamen";

            worksheet.Cells[currentRow, 3] = "2e naam";

            worksheet.Cells[currentRow, 4] = "nationaliteit";

            worksheet.Cells[currentRow, 5] = "geboorteplaats";

            worksheet.Cells[currentRow, 6] = "geboortedatum";

            worksheet.Cells[currentRow, 7] = "geslacht";

            worksheet.Cells[currentRow, 8] = "straat";

            worksheet.Cells[currentRow, 9] = "postnummer";

            worksheet.Cells[currentRow, 10] = "stad";



            // A1 to J1 spans the ten header columns written above.
            workSheet_range = worksheet.get_Range("A1", "J1");

            workSheet_range.ColumnWidth = 17;

            workSheet_range.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlContinuous;

            workSheet_range.Font.Bold = true;

            // Data rows in a new file therefore start at row 2.
            currentRow++;

        }



        public void addRow(string name, string firstName, string middleName, string nationality, string birthLocation, DateTime birthDate, string sex, string street, string zipCode, string city)

        {

            worksheet.Cells[currentRow, 1] = name;

            worksheet.Cells[currentRow, 2] = firstName;

            worksheet.Cells[currentRow, 3] = middleName;

            worksheet.Cells[currentRow, 4] = nationality;

            worksheet.Cells[currentRow, 5] = birthLocation;

            // Passed as a DateTime, so Excel stores a date value rather than text.
            worksheet.Cells[currentRow, 6] = birthDate;

            worksheet.Cells[currentRow, 7] = sex;

            worksheet.Cells[currentRow, 8] = street;

            worksheet.Cells[currentRow, 9] = zipCode;

            worksheet.Cells[currentRow, 10] = city;

            currentRow++;


        }



        public void saveAndClose()

        {

            if (isNew)

            {

                // xlOpenXMLWorkbook writes the .xlsx format, which matches the file name the form
                // passes.
                workbook.SaveAs(fileName, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange,

                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                isNew = false;

            }

            else

            {

                workbook.Save();

            }



            workbook.Close(true, Type.Missing, Type.Missing);

            app.Quit();



            // Released child first: the worksheet, then the workbook, then the application, after
            // Excel has been told to quit.
            releaseObject(worksheet);

            releaseObject(workbook);

            releaseObject(app);

        }



        /// <summary>
        /// Drops the COM wrapper's reference so this object does not keep the Excel process alive.
        /// A failure is shown in a message box instead of propagating, and a full garbage
        /// collection runs after every release.
        /// </summary>
        private void releaseObject(object obj)

        {

            try

            {

                if (System.Runtime.InteropServices.Marshal.IsComObject(obj))

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);

                obj = null;

            }

            catch (Exception ex)

            {

                obj = null;

                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());

            }

            finally

            {

                GC.Collect();

            }

        }

    }

}

/*
 * Drives mainForm in-process: checks the window title, then fills some boxes, clicks the Excel
 * button twice and reads mydoc2.xlsx back with ClosedXML. It checks the bold, bordered header, the
 * column widths, a date cell and that the second click appends a row, working in a fresh temp
 * folder set as the current directory.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using eID2Excel;
using Xunit;

namespace eID2Excel.Tests
{
    public class FormTests
    {
        [Fact]
        public void WindowOpens()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.Equal("eID data to Excel", form.Text);
            }
        }

        [Fact]
        public void SaveWritesHeaderAndRowThenAppendsToTheFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string current = Environment.CurrentDirectory;
            // The workbook is looked for in this folder, so the form writes it relative to the
            // current directory.
            Environment.CurrentDirectory = folder;
            try
            {
                using (mainForm form = new mainForm())
                {
                    form.Show();
                    form.nameTextBox.Text = "Peeters";
                    form.cityTextBox.Text = "Gent";
                    form.birthDateTextBox.Text = new DateTime(1975, 3, 12).ToShortDateString();
                    form.writeExcelButton.PerformClick();

                    using (XLWorkbook workbook = new XLWorkbook(Path.Combine(folder, "mydoc2.xlsx")))
                    {
                        IXLWorksheet sheet = workbook.Worksheet(1);
                        Assert.Equal(2, sheet.LastRowUsed().RowNumber());
                        Assert.Equal("naam", sheet.Cell("A1").GetString());
                        Assert.Equal("stad", sheet.Cell("J1").GetString());
                        Assert.True(sheet.Range("A1:J1").Cells().All(cell => cell.Style.Font.Bold));
                        // A1:J1 spans ten columns, and each but the last gets a thin right border:
                        // 10 − 1 = 9.
                        Assert.Equal(9, sheet.Range("A1:J1").Cells().Count(cell => cell.Style.Border.RightBorder == XLBorderStyleValues.Thin));
                        Assert.Equal(10, sheet.Columns(1, 10).Count(column => column.Width == 17));
                        // The short date typed into the box is stored as a date value, not as
                        // text.
                        Assert.Equal(new DateTime(1975, 3, 12), sheet.Cell("F2").GetDateTime());
                    }

                    form.nameTextBox.Text = "Janssens";
                    form.writeExcelButton.PerformClick();
                }
                using (XLWorkbook appended = new XLWorkbook(Path.Combine(folder, "mydoc2.xlsx")))
                    Assert.Equal(new[] { "naam", "Peeters", "Janssens", "" }, appended.Worksheet(1).Range("A1:A4").Cells().Select(cell => cell.GetString()));
            }
            finally
            {
                Environment.CurrentDirectory = current;
                // Runs even when an assertion fails, so no temp folder is left behind.
                Directory.Delete(folder, true);
            }
        }
    }
}

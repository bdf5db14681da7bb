using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using eID2Excel;
using Xunit;

namespace eID2Excel.Tests
{
    public class FormTests
    {
        static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";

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

                    XElement workbook = XDocument.Load(Path.Combine(folder, "mydoc2.xlsx")).Root;
                    XElement[] rows = workbook.Descendants(ss + "Row").ToArray();
                    Assert.Equal(2, rows.Length);
                    XElement[] header = rows[0].Elements(ss + "Cell").ToArray();
                    Assert.Equal("naam", header[0].Value);
                    Assert.Equal("stad", header[9].Value);
                    XElement firstStyle = workbook.Descendants(ss + "Style").Single(style => (string)style.Attribute(ss + "ID") == (string)header[0].Attribute(ss + "StyleID"));
                    Assert.Equal("1", (string)firstStyle.Element(ss + "Font").Attribute(ss + "Bold"));
                    Assert.Equal("Continuous", (string)firstStyle.Descendants(ss + "Border").Single().Attribute(ss + "LineStyle"));
                    Assert.Equal(10, workbook.Descendants(ss + "Column").Count(column => (double)column.Attribute(ss + "Width") == (17 * 7 + 5) * 0.75));
                    XElement birthDate = rows[1].Elements(ss + "Cell").ElementAt(5).Element(ss + "Data");
                    Assert.Equal("DateTime", (string)birthDate.Attribute(ss + "Type"));
                    Assert.Equal("1975-03-12T00:00:00.000", birthDate.Value);

                    form.nameTextBox.Text = "Janssens";
                    form.writeExcelButton.PerformClick();
                }
                XElement appended = XDocument.Load(Path.Combine(folder, "mydoc2.xlsx")).Root;
                Assert.Equal(new[] { "naam", "Peeters", "Janssens" },
                    appended.Descendants(ss + "Row").Select(row => row.Elements(ss + "Cell").First().Value));
                Assert.Equal("3", (string)appended.Descendants(ss + "Row").Last().Attribute(ss + "Index"));
                Assert.Equal(10, appended.Descendants(ss + "Column").Count());
            }
            finally
            {
                Environment.CurrentDirectory = current;
                Directory.Delete(folder, true);
            }
        }
    }
}

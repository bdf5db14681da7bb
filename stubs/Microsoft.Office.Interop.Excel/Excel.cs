// Stand-in for Microsoft Excel, reached through Microsoft.Office.Interop.Excel (Excel is a host program
// that is not on these machines). It holds only the members that src/eidExcelDoc calls, and keeps its
// workbooks as XML Spreadsheet 2003 files: SaveAs and Save write them, Workbooks.Open reads them back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlWindows }
    public enum XlFileFormat { xlXMLSpreadsheet }
    public enum XlSaveAsAccessMode { xlNoChange }
    public enum XlBordersIndex { xlInsideVertical }
    public enum XlLineStyle { xlContinuous }

    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            Workbook workbook = new Workbook();
            workbook.Sheets.Add(new Worksheet());
            return workbook;
        }

        public Workbook Open(string fileName, params object[] options)
        {
            Workbook workbook = new Workbook { path = Path.GetFullPath(fileName) };
            workbook.Read();
            return workbook;
        }
    }

    public class Sheets : List<Worksheet>
    {
        // Sheets are numbered from 1.
        public new object this[int index] => base[index - 1];
    }

    public class Workbook
    {
        static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
        internal string path;

        public Sheets Sheets { get; } = new Sheets();

        public void SaveAs(string fileName, XlFileFormat fileFormat, params object[] options)
        {
            path = Path.GetFullPath(fileName);
            Save();
        }

        public void Save()
        {
            List<string> styles = new List<string>();
            XElement[] worksheets = Sheets.Select((sheet, index) => WorksheetElement(sheet, "Sheet" + (index + 1), styles)).ToArray();
            new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss), new XAttribute("xmlns", ss),
                    new XElement(ss + "Styles", styles.Select(StyleElement)),
                    worksheets)).Save(path);
        }

        // Column widths are kept in characters and written in points.
        static XElement WorksheetElement(Worksheet sheet, string name, List<string> styles)
        {
            return new XElement(ss + "Worksheet", new XAttribute(ss + "Name", name),
                new XElement(ss + "Table",
                    sheet.widths.Select(width => new XElement(ss + "Column", new XAttribute(ss + "Index", width.Key),
                        new XAttribute(ss + "Width", (width.Value * 7 + 5) * 0.75))),
                    sheet.cells.GroupBy(cell => cell.Key.row).Select(row => new XElement(ss + "Row", new XAttribute(ss + "Index", row.Key),
                        row.Select(cell => CellElement(cell.Key.column, cell.Value, styles))))));
        }

        static XElement StyleElement(string style, int index)
        {
            return new XElement(ss + "Style", new XAttribute(ss + "ID", "s" + index),
                style[0] == '1' ? new XElement(ss + "Font", new XAttribute(ss + "Bold", 1)) : null,
                style[1] == '1' ? new XElement(ss + "Borders", new XElement(ss + "Border", new XAttribute(ss + "Position", "Right"),
                    new XAttribute(ss + "LineStyle", "Continuous"), new XAttribute(ss + "Weight", 1))) : null,
                style[2] == '1' ? new XElement(ss + "NumberFormat", new XAttribute(ss + "Format", "Short Date")) : null);
        }

        // A cell's style is named by its three flags: bold, right border, date.
        static XElement CellElement(int column, Cell cell, List<string> styles)
        {
            bool isDate = cell.Value is DateTime;
            string style = (cell.Bold ? "1" : "0") + (cell.RightBorder ? "1" : "0") + (isDate ? "1" : "0");
            if (!styles.Contains(style))
                styles.Add(style);
            return new XElement(ss + "Cell", new XAttribute(ss + "Index", column), new XAttribute(ss + "StyleID", "s" + styles.IndexOf(style)),
                cell.Value == null ? null : new XElement(ss + "Data", new XAttribute(ss + "Type", isDate ? "DateTime" : "String"),
                    isDate ? ((DateTime)cell.Value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) : cell.Value.ToString()));
        }

        internal void Read()
        {
            XElement workbook = XDocument.Load(path).Root;
            Dictionary<string, XElement> styles = workbook.Descendants(ss + "Style").ToDictionary(style => (string)style.Attribute(ss + "ID"));
            foreach (XElement table in workbook.Elements(ss + "Worksheet").Select(sheet => sheet.Element(ss + "Table")))
            {
                Worksheet sheet = new Worksheet();
                Sheets.Add(sheet);
                int column = 0, row = 0;
                foreach (XElement width in table.Elements(ss + "Column"))
                {
                    column = (int?)width.Attribute(ss + "Index") ?? column + 1;
                    sheet.widths[column] = ((double)width.Attribute(ss + "Width") / 0.75 - 5) / 7;
                }
                foreach (XElement rowElement in table.Elements(ss + "Row"))
                {
                    row = (int?)rowElement.Attribute(ss + "Index") ?? row + 1;
                    column = 0;
                    foreach (XElement cellElement in rowElement.Elements(ss + "Cell"))
                    {
                        column = (int?)cellElement.Attribute(ss + "Index") ?? column + 1;
                        Cell cell = sheet.Cell(row, column);
                        XElement data = cellElement.Element(ss + "Data");
                        if (data != null)
                            cell.Value = (string)data.Attribute(ss + "Type") == "DateTime" ? DateTime.Parse(data.Value, CultureInfo.InvariantCulture) : (object)data.Value;
                        XElement style;
                        if (styles.TryGetValue((string)cellElement.Attribute(ss + "StyleID") ?? "", out style))
                        {
                            cell.Bold = (string)style.Element(ss + "Font")?.Attribute(ss + "Bold") == "1";
                            cell.RightBorder = style.Descendants(ss + "Border").Any(border => (string)border.Attribute(ss + "Position") == "Right");
                        }
                    }
                }
            }
        }

        public void Close(params object[] options) { }
    }

    internal class Cell
    {
        public object Value;
        public bool Bold;
        public bool RightBorder;
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<(int row, int column), Cell> cells = new SortedDictionary<(int row, int column), Cell>();
        // Column widths in characters.
        internal readonly SortedDictionary<int, double> widths = new SortedDictionary<int, double>();

        public Range Cells => new Range(this, 1, 1, 1048576, 16384);

        public Range UsedRange => cells.Count == 0 ? new Range(this, 1, 1, 1, 1)
            : new Range(this, cells.Keys.Min(key => key.row), cells.Keys.Min(key => key.column), cells.Keys.Max(key => key.row), cells.Keys.Max(key => key.column));

        // Takes two cell names such as "A1" and "J1".
        public Range get_Range(object cell1, object cell2)
        {
            int[] first = CellAddress((string)cell1), last = CellAddress((string)cell2);
            return new Range(this, first[0], first[1], last[0], last[1]);
        }

        static int[] CellAddress(string name)
        {
            string letters = new string(name.TakeWhile(char.IsLetter).ToArray()).ToUpperInvariant();
            return new[] { int.Parse(name.Substring(letters.Length)), letters.Aggregate(0, (column, letter) => column * 26 + letter - 'A' + 1) };
        }

        internal Cell Cell(int row, int column)
        {
            Cell cell;
            if (!cells.TryGetValue((row, column), out cell))
                cells[(row, column)] = cell = new Cell();
            return cell;
        }
    }

    public class Range
    {
        readonly Worksheet sheet;
        readonly int firstRow, firstColumn, lastRow, lastColumn;

        internal Range(Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        // Row and column count from 1 within this range.
        public object this[int row, int column]
        {
            set { sheet.Cell(firstRow + row - 1, firstColumn + column - 1).Value = value; }
        }

        public Range Rows => new Range(sheet, firstRow, firstColumn, lastRow, firstColumn);

        public int Count => (lastRow - firstRow + 1) * (lastColumn - firstColumn + 1);

        public object ColumnWidth
        {
            set
            {
                for (int column = firstColumn; column <= lastColumn; column++)
                    sheet.widths[column] = Convert.ToDouble(value);
            }
        }

        public Font Font => new Font(this);

        public Borders Borders => new Borders(this);

        internal void ForEachCell(Action<Cell, int> action)
        {
            for (int row = firstRow; row <= lastRow; row++)
                for (int column = firstColumn; column <= lastColumn; column++)
                    action(sheet.Cell(row, column), column);
        }

        internal int LastColumn => lastColumn;
    }

    public class Font
    {
        readonly Range range;
        internal Font(Range range) { this.range = range; }

        public object Bold
        {
            set { range.ForEachCell((cell, column) => cell.Bold = (bool)value); }
        }
    }

    public class Borders
    {
        readonly Range range;
        internal Borders(Range range) { this.range = range; }

        public Border this[XlBordersIndex index] => new Border(range);
    }

    // The inside vertical borders: a line right of each of the range's cells but the last column's.
    public class Border
    {
        readonly Range range;
        internal Border(Range range) { this.range = range; }

        public object LineStyle
        {
            set { range.ForEachCell((cell, column) => cell.RightBorder |= column < range.LastColumn); }
        }
    }
}

// Stand-in for Microsoft Excel, reached through Microsoft.Office.Interop.Excel (Excel is a host program
// that is not on these machines). It holds only the members that src/eidExcelDoc calls, and hands the
// workbook to ClosedXML: SaveAs and Save write an .xlsx file, Workbooks.Open reads one back.
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlWindows }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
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
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return new Workbook(book);
        }

        public Workbook Open(string fileName, params object[] options)
        {
            return new Workbook(new XLWorkbook(Path.GetFullPath(fileName)));
        }
    }

    public class Sheets
    {
        readonly XLWorkbook book;
        internal Sheets(XLWorkbook book) { this.book = book; }

        // Sheets are numbered from 1.
        public object this[int index] => new Worksheet(book.Worksheet(index));
    }

    public class Workbook
    {
        readonly XLWorkbook book;
        internal Workbook(XLWorkbook book) { this.book = book; }

        public Sheets Sheets => new Sheets(book);

        public void SaveAs(string fileName, XlFileFormat fileFormat, params object[] options)
        {
            book.SaveAs(Path.GetFullPath(fileName));
        }

        public void Save() { book.Save(); }

        public void Close(params object[] options) { book.Dispose(); }
    }

    public class Worksheet
    {
        readonly IXLWorksheet sheet;
        internal Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }

        public Range Cells => new Range(sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));

        public Range UsedRange => new Range(sheet.RangeUsed() ?? sheet.Range(1, 1, 1, 1));

        // Takes two cell names such as "A1" and "J1".
        public Range get_Range(object cell1, object cell2)
        {
            return new Range(sheet.Range((string)cell1, (string)cell2));
        }
    }

    public class Range
    {
        readonly IXLRange range;
        internal Range(IXLRange range) { this.range = range; }

        // Row and column count from 1 within this range.
        public object this[int row, int column]
        {
            set { range.Cell(row, column).Value = value; }
        }

        public Range Rows => new Range(range.FirstColumn().AsRange());

        public int Count => range.RowCount() * range.ColumnCount();

        public object ColumnWidth
        {
            set { range.Worksheet.Columns(range.FirstColumn().ColumnNumber(), range.LastColumn().ColumnNumber()).Width = Convert.ToDouble(value); }
        }

        public Font Font => new Font(range);

        public Borders Borders => new Borders(range);
    }

    public class Font
    {
        readonly IXLRange range;
        internal Font(IXLRange range) { this.range = range; }

        public object Bold
        {
            set { range.Style.Font.Bold = (bool)value; }
        }
    }

    public class Borders
    {
        readonly IXLRange range;
        internal Borders(IXLRange range) { this.range = range; }

        public Border this[XlBordersIndex index] => new Border(range);
    }

    // The inside vertical borders: a line right of each of the range's columns but the last.
    public class Border
    {
        readonly IXLRange range;
        internal Border(IXLRange range) { this.range = range; }

        public object LineStyle
        {
            set
            {
                foreach (IXLRangeColumn column in range.Columns().Take(range.ColumnCount() - 1))
                    column.Style.Border.RightBorder = XLBorderStyleValues.Thin;
            }
        }
    }
}

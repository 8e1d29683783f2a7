// Stand-in for the DevExpress spreadsheet control and API: ExcelDataReader reads the file, and the
// control shows the active sheet's values in a plain read-only grid. Not DevExpress.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using ExcelDataReader;

namespace DevExpress.Spreadsheet
{
    public class CellValue
    {
        private readonly object value;

        public CellValue(object value) { this.value = value; }

        public static readonly CellValue Empty = new CellValue(null);

        public bool IsEmpty { get { return value == null; } }
        public bool IsText { get { return value is string; } }
        public bool IsNumeric { get { return value is double; } }
        public bool IsBoolean { get { return value is bool; } }
        public bool IsDateTime { get { return value is DateTime; } }
        public string TextValue { get { return value as string; } }
        public double NumericValue { get { return IsNumeric ? (double)value : 0; } }
        public bool BooleanValue { get { return IsBoolean && (bool)value; } }
        public DateTime DateTimeValue { get { return IsDateTime ? (DateTime)value : DateTime.MinValue; } }
        public override string ToString() { return Convert.ToString(value); }
    }

    public class Cell
    {
        public int ColumnIndex { get; internal set; }
        public CellValue Value { get; internal set; }
    }

    /// <summary>A rectangle of a sheet; [row, column] are offsets inside it, [i] counts row by row.</summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int top, left;

        internal Range(Worksheet sheet, int top, int left, int rowCount, int columnCount)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int RowCount { get; private set; }
        public int ColumnCount { get; private set; }

        public Cell this[int i] { get { return this[i / ColumnCount, i % ColumnCount]; } }

        public Cell this[int row, int column]
        {
            get
            {
                if (row < 0 || column < 0)
                    throw new ArgumentOutOfRangeException();
                return new Cell { ColumnIndex = left + column, Value = new CellValue(sheet.Value(top + row, left + column)) };
            }
        }
    }

    public class Worksheet
    {
        internal readonly List<object[]> Rows;

        internal Worksheet(string name, List<object[]> rows)
        {
            Name = name;
            Rows = rows;
        }

        public string Name { get; private set; }

        internal object Value(int row, int column)
        {
            return row < Rows.Count && column < Rows[row].Length ? Rows[row][column] : null;
        }

        private Range usedRange;

        /// <summary>From the first to the last non-empty row and column, or the first cell; found once, as
        /// the rows do not change after loading and the form asks for it for every cell it reads.</summary>
        public Range GetUsedRange()
        {
            if (usedRange != null)
                return usedRange;
            var used = Rows.SelectMany((cells, row) => cells.Select((v, column) => new { v, row, column })).Where(c => c.v != null).ToList();
            if (used.Count == 0)
                return usedRange = new Range(this, 0, 0, 1, 1);
            int top = used.Min(c => c.row), left = used.Min(c => c.column);
            return usedRange = new Range(this, top, left, used.Max(c => c.row) - top + 1, used.Max(c => c.column) - left + 1);
        }

        public override string ToString() { return Name; }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        private Worksheet active;
        internal event Action ActiveChanged;

        public Worksheet ActiveWorksheet
        {
            get { return active; }
            set { active = value; if (ActiveChanged != null) ActiveChanged(); }
        }
    }

    public class Workbook
    {
        public readonly WorksheetCollection Worksheets = new WorksheetCollection();
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : UserControl
    {
        /// <summary>
        /// Shows the sheet in a read-only grid, unlike the DevExpress SpreadsheetControl, which
        /// gives a full spreadsheet view where the user can edit cells.
        /// </summary>
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public SpreadsheetControl()
        {
            Controls.Add(grid);
            SetDocument(new List<Worksheet> { new Worksheet("Sheet1", new List<object[]>()) });
        }

        public Workbook Document { get; private set; }

        public Worksheet ActiveWorksheet { get { return Document.Worksheets.ActiveWorksheet; } }

        public void LoadDocument(string fileName)
        {
            // Only cell values are read, through ExcelDataReader, so the formatting and formulas
            // that DevExpress loads are dropped. CreateReader also takes xls and xlsx files but
            // not csv files, which DevExpress opens.
            var sheets = new List<Worksheet>();
            using (FileStream stream = File.OpenRead(fileName))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var cells = new object[reader.FieldCount];
                        for (int i = 0; i < cells.Length; i++)
                            cells[i] = reader.GetValue(i);
                        rows.Add(cells);
                    }
                    sheets.Add(new Worksheet(reader.Name, rows));
                } while (reader.NextResult());
            }
            SetDocument(sheets);
        }

        private void SetDocument(List<Worksheet> sheets)
        {
            Document = new Workbook();
            Document.Worksheets.AddRange(sheets);
            Document.Worksheets.ActiveChanged += ShowActiveSheet;
            Document.Worksheets.ActiveWorksheet = sheets[0];
        }

        private void ShowActiveSheet()
        {
            grid.Rows.Clear();
            grid.ColumnCount = ActiveWorksheet.Rows.Select(r => r.Length).DefaultIfEmpty().Max();
            foreach (object[] cells in ActiveWorksheet.Rows)
                grid.Rows.Add(cells);
        }
    }
}

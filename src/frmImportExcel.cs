/*
 * Imports member rows from an Excel workbook into an association. The user picks a file and a
 * sheet in the left-hand configuration control, maps sheet columns to the customer fields with six
 * pickers, and processes the sheet into TempCustList, which the grid in the right-hand details
 * control shows. Saving walks that list, finds or creates a customer for each usable ID number,
 * and then adds an AssociationMember row for AssID. The calls must come in that order: open file,
 * pick sheet and columns, process, save, because each step reads state the one before it left in
 * the spreadsheet control, the pickers or TempCustList.
 */
#region Using Directives

using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace LanraRel
{
    public partial class frmImportExcel : DevExpress.XtraEditors.XtraForm
    {
        #region Fields

        /// <summary>
        /// Set by GetCustomerNumber to the pool entry that was last handed out.
        /// </summary>
        public int PoolID;
        /// <summary>
        /// Data context that is queried and written to only when association members are saved.
        /// </summary>
        private MelvinixDataContext FDB = new MelvinixDataContext();
        /// <summary>
        /// Left-hand control with the file button, the sheet list, the row-start editor, the column
        /// pickers and the company name box.
        /// </summary>
        private MelvinixCore.ctrlTempCustExcelAdd ExcelAddCTL = new MelvinixCore.ctrlTempCustExcelAdd();
        /// <summary>
        /// Right-hand control that holds the spreadsheet and the grid bound through bsTempCust.
        /// </summary>
        private MelvinixCore.ctrlTempCustExcelDetails ExcelDetCTL = new MelvinixCore.ctrlTempCustExcelDetails();
        /// <summary>
        /// Rebuilt by each Process click and read by Save; the same list instance is kept for the
        /// life of the form.
        /// </summary>
        private List<clsAssociations.TempClient> TempCustList = new List<clsAssociations.TempClient>();

        #endregion Fields

        /// <summary>
        /// Copied into the company name box on load; Save refuses to run while that box is empty.
        /// </summary>
        public string AssociationName = "";
        public int AssID = 0;
        /// <summary>
        /// Overwritten for every saved item with either a new or an existing customer number.
        /// </summary>
        public string NewCustNumber = "";

        public frmImportExcel()
        {
            // The child controls are created by the field initialisers, so their buttons can be
            // wired here, before the form loads.
            InitializeComponent();
            ExcelAddCTL.btnOpenFile.Click += btnOpenFile_Click;
            ExcelAddCTL.lstExcelIndex.SelectedIndexChanged += lstExcelIndex_SelectedIndexChanged;
            ExcelAddCTL.btnProcessFile.Click += btnProcessFile_Click;
            ExcelDetCTL.btnSaveFile.Click += btnSaveFile_Click;
        }

        private void frmImportExcel_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < pnlList.Controls.Count; i++)
            {
                pnlList.Controls.RemoveAt(i);
            }
            for (int i = 0; i < pnlDetails.Controls.Count; i++)
            {
                pnlDetails.Controls.RemoveAt(i);
            }
            // Both controls fill their host panels, so the designer's layout decides the split
            // between list and details.
            ExcelAddCTL.Dock = DockStyle.Fill;
            pnlList.Controls.Add(ExcelAddCTL);
            ExcelDetCTL.Dock = DockStyle.Fill;
            pnlDetails.Controls.Add(ExcelDetCTL);
            pnlList.Text = "Excel Configuration";
            ExcelAddCTL.txtCompName.Text = AssociationName;
        }

        #region Methods

        #region Excel Stuff

        /// <summary>
        /// UI, to pick Excel file and sheet name
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The sheet list is filled straight after loading, so it reflects the document now in
            // the spreadsheet control.
            LoadExcelDocument();
            PopulateSheetListBox();
        }

        /// <summary>
        /// Loads an Excel document into a spreadsheet control
        /// </summary>
        public void LoadExcelDocument()
        {
            // Show File Open dialog.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The dialog result is not checked; a cancelled dialog leaves FileName empty and
                // falls through to the error message.
                dlg.ShowDialog();
                if (!string.IsNullOrEmpty(dlg.FileName))
                {
                    // Load the specified document into SpreadsheetControl.
                    ExcelDetCTL.ExclControl.LoadDocument(dlg.FileName);
                    // Returning here is what keeps a successful load from also showing the error
                    // message.
                    return;
                }
            }
            XtraMessageBox.Show("Error Loading Document");
        }

        /// <summary>
        /// Populates ListBoxControl with available sheet names
        /// </summary>
        public void PopulateSheetListBox()
        {
            // Binds the document's worksheet collection, so the list shows one entry per sheet.
            BindingSource bsSheets = new BindingSource();
            bsSheets.DataSource = ExcelDetCTL.ExclControl.Document.Worksheets;
            ExcelAddCTL.lstExcelIndex.DataSource = bsSheets;
            // A workbook always has at least one sheet, so index 0 is present; the selection
            // handler is what fills the column pickers.
            ActiveSheet = ExcelDetCTL.ExclControl.Document.Worksheets[0];
            ExcelAddCTL.lstExcelIndex.Refresh();
            ExcelAddCTL.lstExcelIndex.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads and writes the active worksheet of the document held by the details control.
        /// </summary>
        private Worksheet ActiveSheet
        {
            get { return ExcelDetCTL.ExclControl.Document.Worksheets.ActiveWorksheet; }
            set { ExcelDetCTL.ExclControl.Document.Worksheets.ActiveWorksheet = value; }
        }

        /// <summary>
        /// Recomputed on every read, so it always follows whichever sheet is active at that moment.
        /// </summary>
        private Range CurRange
        {
            get { return ExcelDetCTL.ExclControl.ActiveWorksheet.GetUsedRange(); }
        }

        private void lstExcelIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are the bound Worksheet objects, so the cast gives the sheet to activate.
            if (ExcelAddCTL.lstExcelIndex.SelectedItem != null)
                ActiveSheet = ExcelAddCTL.lstExcelIndex.SelectedItem as Worksheet;

            // Pickers are cleared first so that switching sheets never leaves columns from the
            // previous sheet.
            ExcelAddCTL.cmbMailField.Properties.Items.Clear();
            ExcelAddCTL.cmbIDField.Properties.Items.Clear();
            ExcelAddCTL.cmbNameField.Properties.Items.Clear();
            ExcelAddCTL.cmbSurnameField.Properties.Items.Clear();
            ExcelAddCTL.cmbCell.Properties.Items.Clear();
            ExcelAddCTL.cmbMember.Properties.Items.Clear();
            // Reads the first row of the used range as header captions; item i matches column
            // offset i, so a picker's SelectedIndex can later be used directly as a column offset.
            for (int i = 0; i < CurRange.ColumnCount; i++)
            {
                ExcelAddCTL.cmbMailField.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));
                ExcelAddCTL.cmbIDField.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));
                ExcelAddCTL.cmbNameField.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));
                ExcelAddCTL.cmbSurnameField.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));
                ExcelAddCTL.cmbCell.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));
                ExcelAddCTL.cmbMember.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));
            }
        }

        /// <summary>
        /// Turns a zero-based column index into letters. For 0 the loop adds A, then computes (0 -
        /// 1) / 26, which is below zero, so it stops. For 25 it gives Z. For 26 it first adds A,
        /// then the quotient 25/26 adds A again, giving AA. When a quotient keeps a fraction, the
        /// char cast drops it.
        /// </summary>
        private static string ExcelColumnFromNumber(int column)
        {
            string columnString = "";
            decimal columnNumber = column;
            while (columnNumber >= 0)
            {
                decimal currentLetterNumber = columnNumber % 26;
                char currentLetter = (char)(currentLetterNumber + 'A');
                columnString = currentLetter + columnString;
                columnNumber = (columnNumber - (currentLetterNumber + 1)) / 26;
            }
            return columnString;
        }

        private void btnProcessFile_Click(object sender, EventArgs e)
        {
            // Row offsets are counted from the top of the used range, where row 0 holds the
            // headers, so a start of 1 skips them.
            int RowStart = (int)ExcelAddCTL.seRowStart.Value;
            TempCustList.Clear();
            for (int i = RowStart; i < CurRange.RowCount; i++)
            {
                // Row and column are offsets into the used range, not absolute sheet positions. A
                // picker with no selection gives an empty cell.
                CellValue Surname = ExcelAddCTL.cmbSurnameField.SelectedIndex < 0 ? CellValue.Empty : CurRange[i, ExcelAddCTL.cmbSurnameField.SelectedIndex].Value;
                CellValue Name = ExcelAddCTL.cmbNameField.SelectedIndex < 0 ? CellValue.Empty : CurRange[i, ExcelAddCTL.cmbNameField.SelectedIndex].Value;
                CellValue Email = ExcelAddCTL.cmbMailField.SelectedIndex < 0 ? CellValue.Empty : CurRange[i, ExcelAddCTL.cmbMailField.SelectedIndex].Value;
                CellValue ID = ExcelAddCTL.cmbIDField.SelectedIndex < 0 ? CellValue.Empty : CurRange[i, ExcelAddCTL.cmbIDField.SelectedIndex].Value;
                CellValue Cell = ExcelAddCTL.cmbCell.SelectedIndex < 0 ? CellValue.Empty : CurRange[i, ExcelAddCTL.cmbCell.SelectedIndex].Value;
                CellValue Member = ExcelAddCTL.cmbMember.SelectedIndex < 0 ? CellValue.Empty : CurRange[i, ExcelAddCTL.cmbMember.SelectedIndex].Value;
                // Rows with no text in the mapped e-mail column are left out, so that column has
                // to be mapped for anything to be imported.
                if (!string.IsNullOrEmpty(Email.TextValue))
                {
                    // Each value is turned into text in this order: boolean as True or False, date
                    // as a short date, empty as an empty string, number through ToString, text as
                    // it is, and any other kind of value as an empty string.
                    TempCustList.Add(new clsAssociations.TempClient { CustIDNo = ID.IsBoolean ? ID.BooleanValue.ToString() : ID.IsDateTime ? ID.DateTimeValue.ToShortDateString() : ID.IsEmpty ? "" : ID.IsNumeric ? ID.NumericValue.ToString() : ID.IsText ? ID.TextValue : string.Empty, CustSurname = Surname.IsBoolean ? Surname.BooleanValue.ToString() : Surname.IsDateTime ? Surname.DateTimeValue.ToShortDateString() : Surname.IsEmpty ? "" : Surname.IsNumeric ? Surname.NumericValue.ToString() : Surname.IsText ? Surname.TextValue : string.Empty, CustMail = Email.IsBoolean ? Email.BooleanValue.ToString() : Email.IsDateTime ? Email.DateTimeValue.ToShortDateString() : Email.IsEmpty ? "" : Email.IsNumeric ? Email.NumericValue.ToString() : Email.IsText ? Email.TextValue : string.Empty, CustName = Name.IsBoolean ? Name.BooleanValue.ToString() : Name.IsDateTime ? Name.DateTimeValue.ToShortDateString() : Name.IsEmpty ? "" : Name.IsNumeric ? Name.NumericValue.ToString() : Name.IsText ? Name.TextValue : string.Empty, CustCellNo = Cell.IsBoolean ? Cell.BooleanValue.ToString() : Cell.IsDateTime ? Cell.DateTimeValue.ToShortDateString() : Cell.IsEmpty ? "" : Cell.IsNumeric ? Cell.NumericValue.ToString() : Cell.IsText ? Cell.TextValue : string.Empty, MemberNumber = Member.IsBoolean ? Member.BooleanValue.ToString() : Member.IsDateTime ? Member.DateTimeValue.ToShortDateString() : Member.IsEmpty ? "" : Member.IsNumeric ? Member.NumericValue.ToString() : Member.IsText ? Member.TextValue : string.Empty });
                }
            }
            ExcelDetCTL.bsTempCust.DataSource = TempCustList;
            // The list is the same object on every run, so the grid is told that its rows changed.
            ExcelDetCTL.bsTempCust.ResetBindings(false);
        }

        #endregion Excel Stuff

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            // An empty company name stops the whole save and only shows a warning.
            if (ExcelAddCTL.txtCompName.Text != string.Empty)
            {
                foreach (clsAssociations.TempClient item in TempCustList)
                {
                    // IDs of five characters or fewer after trimming are skipped completely, both
                    // for customer creation and for membership.
                    if (item.CustIDNo.Trim().Length > 5)
                    {
                        // The trimmed ID is used to look up an existing customer; when none is
                        // found, a new number comes from the pool and the customer is inserted
                        // with fixed placeholder fields.
                        if (!Customers.CheckIfCustomerExist(item.CustIDNo.Trim()))
                        {
                            NewCustNumber = GetCustomerNumber();
                            Customers.InsertNewCust(item.CustName, item.CustCellNo, item.CustMail, "NA", item.CustIDNo, "", "", NewCustNumber, "", "", "", item.CustSurname);
                        }
                        else
                        {
                            NewCustNumber = Customers.GetCustomerNumberByID(item.CustIDNo.Trim());
                        }
                        // Prevents duplicate membership rows for the same association and ID when
                        // the same list is saved again.
                        if (!FDB.AssociationMembers.Any(x => x.AssId == AssID && x.CustID == item.CustIDNo))
                        {
                            AssociationMember assmbr = new AssociationMember();
                            assmbr.AssId = AssID;
                            assmbr.CustomerNumber = NewCustNumber;
                            // Null fields are stored as NA in place of null.
                            assmbr.Name = item.CustName == null ? "NA" : item.CustName;
                            assmbr.Surname = item.CustSurname == null ? "NA" : item.CustSurname;
                            assmbr.CustID = item.CustIDNo == null ? "NA" : item.CustIDNo;
                            assmbr.Cell = item.CustCellNo == null ? "NA" : item.CustCellNo;
                            assmbr.Email = item.CustMail == null ? "NA" : item.CustMail;
                            assmbr.IsCust = true;
                            assmbr.AllowDisc = true;
                            assmbr.MemberNumber = item.MemberNumber == null ? "NA" : item.MemberNumber;
                            FDB.AssociationMembers.InsertOnSubmit(assmbr);
                            // Changes are submitted once per member, so rows written before a
                            // failure remain saved.
                            FDB.SubmitChanges();
                        }
                    }
                }
            }
            else
                XtraMessageBox.Show("Please insert a Company Name before saving the list", "Company Name Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private string GetCustomerNumber()
        {
            //First get the next number from the number pool for the customer
            NumberPool.CheckPool(NumberPool.PrefixField.Customer, NumberPool.NumberField.Client, NumberPool.NumberType.Debtor);
            // The reply holds the customer number and the pool ID separated by a comma. For
            // example, "1001,7" gives the number 1001 and PoolID 7.
            NewCustNumber = NumberpoolDLLinq.GetNextItemNumber(NumberpoolDLLinq.NumberType.Debtor);
            string[] custnum = NewCustNumber.Split(new char[] { ',' });
            NewCustNumber = custnum[0];
            PoolID = Convert.ToInt32(custnum[1]);
            // The pool entry is marked as used at once, so the next call is given a different
            // number.
            NumberPool.SetAsUsedPoolNumber(PoolID, NumberPool.NumberType.Debtor);
            return NewCustNumber;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Dispose runs before Close, so Close is called on a form that has already been
            // disposed.
            this.Dispose();
            this.Close();
        }

        #endregion Methods
    }
}

/*
 * Drives frmImportExcel end to end on the file members.xlsx. Private fields are read by reflection
 * to reach its two user controls, the second sheet is picked and the six column pickers are set in
 * order. Then the buttons are pressed and the bound preview grid is checked, and after a save the
 * rows in the configured database. The save test empties the member and customer tables but leaves
 * the number pool as it is, so pool counts are compared before and after rather than against fixed
 * values.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanraRel;
using MelvinixCore;
using MelvinixDataLib;
using Xunit;

// One class, so the tests that share the database run one after another.
public class ImportExcelTests
{
    /// <summary>
    /// GetField gives null for a renamed or missing field, and GetValue on it then throws
    /// NullReferenceException.
    /// </summary>
    private static T Get<T>(frmImportExcel form, string field)
    {
        return (T)typeof(frmImportExcel).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>Loads as Open does after its dialog, picks the Members sheet and columns, and processes.</summary>
    private static frmImportExcel OpenAndProcess()
    {
        var form = new frmImportExcel { AssID = 7, AssociationName = "Sunrise Golf Club" };
        // Showing the form makes its buttons visible, which Button.PerformClick needs before it
        // raises Click.
        form.Show();
        Get<ctrlTempCustExcelDetails>(form, "ExcelDetCTL").ExclControl.LoadDocument("members.xlsx");
        form.PopulateSheetListBox();
        var add = Get<ctrlTempCustExcelAdd>(form, "ExcelAddCTL");
        add.lstExcelIndex.SelectedIndex = 1;
        ComboBox[] pickers = { add.cmbIDField, add.cmbNameField, add.cmbSurnameField, add.cmbMailField, add.cmbCell, add.cmbMember };
        // Picker i takes item i. So the ID gets "B [ID]" and the member number gets item 5, "G
        // [Member No]", by the list checked below.
        for (int i = 0; i < pickers.Length; i++)
            pickers[i].SelectedIndex = i;
        add.btnProcessFile.PerformClick();
        return form;
    }

    private static clsAssociations.TempClient[] Preview(frmImportExcel form)
    {
        var grid = Get<ctrlTempCustExcelDetails>(form, "ExcelDetCTL").Controls.OfType<DataGridView>().Single();
        // DataBoundItem is the TempClient that bsTempCust binds to the row.
        return grid.Rows.Cast<DataGridViewRow>().Select(r => (clsAssociations.TempClient)r.DataBoundItem).ToArray();
    }

    [Theory]
    [InlineData(0, "A"), InlineData(25, "Z"), InlineData(26, "AA"), InlineData(27, "AB")]
    public void ExcelColumnFromNumber_GivesSpreadsheetLetters(int column, string letters)
    {
        MethodInfo method = typeof(frmImportExcel).GetMethod("ExcelColumnFromNumber", BindingFlags.NonPublic | BindingFlags.Static);
        Assert.Equal(letters, method.Invoke(null, new object[] { column }));
    }

    [Fact]
    public void OpenPickAndProcess_PreviewsRowsWithAnEmail()
    {
        using (frmImportExcel form = OpenAndProcess())
        {
            var add = Get<ctrlTempCustExcelAdd>(form, "ExcelAddCTL");
            Assert.Equal(new[] { "Notes", "Members" }, add.lstExcelIndex.Items.Cast<object>().Select(s => s.ToString()));
            Assert.Equal(new[] { "B [ID]", "C [Name]", "D [Surname]", "E [E-mail]", "F [Cell]", "G [Member No]" },
                add.cmbMember.Properties.Items.Cast<object>().Select(s => s.ToString()));
            Assert.Equal(new[] { "Anna", "Ben", "Cara", "Dan", "Finn" }, Preview(form).Select(r => r.CustName));
            Assert.Equal("8001015009087", Preview(form)[0].CustIDNo);

            add.seRowStart.Value = 4;
            add.btnProcessFile.PerformClick();
            Assert.Equal(new[] { "Dan", "Finn" }, Preview(form).Select(r => r.CustName));

            // With no member column picked, the preview holds empty strings, not null.
            add.cmbMember.SelectedIndex = -1;
            add.btnProcessFile.PerformClick();
            Assert.Equal(new[] { "", "" }, Preview(form).Select(r => r.MemberNumber));
        }
    }

    [Fact]
    public void Save_AddsMembersOnceWithPooledNumbersForNewIds()
    {
        using (var db = new MelvinixDataContext())
        {
            // The quoted names keep PostgreSQL's case. The number pool is kept, so numbers drawn
            // by earlier runs stay used.
            db.ExecuteCommand("TRUNCATE \"AssociationMembers\", \"Customers\"");
            // Ben's ID now exists with customer number OLD-1, so the save must give his member row
            // that number instead of a pooled one.
            Customers.InsertNewCust("Ben", "", "", "NA", "7502025009088", "", "", "OLD-1", "", "", "", "Jones");
            using (frmImportExcel form = OpenAndProcess())
            {
                Button save = Get<ctrlTempCustExcelDetails>(form, "ExcelDetCTL").btnSaveFile;
                save.PerformClick();
                var members = db.AssociationMembers.Where(m => m.AssId == 7).OrderBy(m => m.MemberID).ToList();
                Assert.Equal(new[] { "Anna", "Ben", "Cara", "Finn" }, members.Select(m => m.Name));
                Assert.Equal("OLD-1", members[1].CustomerNumber);
                Assert.Equal(3, members.Select(m => m.CustomerNumber).Distinct().Count(n => n.StartsWith("DEB")));
                Assert.Equal(members[3].CustomerNumber, Customers.GetCustomerNumberByID("9105055009081"));
                // A second save must add neither members nor pool numbers.
                int pooled = db.PoolNumbers.Count();

                save.PerformClick();
                Assert.Equal(4, db.AssociationMembers.Count());
                Assert.Equal(pooled, db.PoolNumbers.Count());
            }
        }
    }

    [Fact]
    public void NumberPool_MakesANumberOnlyWhenNoneIsFreeAndEachDrawUsesOne()
    {
        using (var db = new MelvinixDataContext())
        {
            string[] drawn = new string[2];
            for (int i = 0; i < 2; i++)
            {
                // The first call may add a code. The second call finds that code free and must add
                // none.
                NumberPool.CheckPool(NumberPool.PrefixField.Customer, NumberPool.NumberField.Client, NumberPool.NumberType.Debtor);
                int count = db.PoolNumbers.Count();
                NumberPool.CheckPool(NumberPool.PrefixField.Customer, NumberPool.NumberField.Client, NumberPool.NumberType.Debtor);
                Assert.Equal(count, db.PoolNumbers.Count());
                drawn[i] = NumberpoolDLLinq.GetNextItemNumber(NumberpoolDLLinq.NumberType.Debtor);
                int poolId = int.Parse(drawn[i].Split(',')[1]);
                NumberPool.SetAsUsedPoolNumber(poolId, NumberPool.NumberType.Debtor);
                Assert.True(db.PoolNumbers.Single(p => p.PoolID == poolId).Used);
            }
            // The first code was marked used, so the second round had to draw a different one.
            Assert.NotEqual(drawn[0], drawn[1]);
        }
    }
}

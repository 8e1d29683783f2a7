using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>Picks the company name, the sheet, the column of each field and the first row to import.</summary>
    public partial class ctrlTempCustExcelAdd : UserControl
    {
        public ctrlTempCustExcelAdd()
        {
            InitializeComponent();
            // Every box is docked to the top; the designer adds the bottom one first.
            foreach (Control control in Controls)
                control.Dock = DockStyle.Top;
        }
    }
}

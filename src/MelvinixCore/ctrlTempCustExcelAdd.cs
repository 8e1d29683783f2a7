using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>Picks the company name, the sheet, the column of each field and the first row to import.</summary>
    public partial class ctrlTempCustExcelAdd : UserControl
    {
        public ctrlTempCustExcelAdd()
        {
            InitializeComponent();
            // The boxes stack from the top in the order that the designer adds them.
            foreach (Control control in Controls)
                control.Dock = DockStyle.Top;
        }
    }
}

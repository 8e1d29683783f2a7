using System.Windows.Forms;

namespace MelvinixCore
{
    /// <summary>Shows the spreadsheet and the preview of the rows to save.</summary>
    public partial class ctrlTempCustExcelDetails : UserControl
    {
        public ctrlTempCustExcelDetails()
        {
            InitializeComponent();
        }
    }
}

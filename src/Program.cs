using System;
using System.Windows.Forms;

namespace LanraRel
{
    static class Program
    {
        /// <summary>Opens the import for one association: LanraRel.exe ASSOCIATION_ID "ASSOCIATION NAME".</summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new frmImportExcel { AssID = int.Parse(args[0]), AssociationName = args[1] });
        }
    }
}

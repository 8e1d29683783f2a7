namespace MelvinixDataLib
{
    public class clsAssociations
    {
        /// <summary>One previewed spreadsheet row, before it is saved as a member.</summary>
        public class TempClient
        {
            public string CustIDNo { get; set; }
            public string CustName { get; set; }
            public string CustSurname { get; set; }
            public string CustMail { get; set; }
            public string CustCellNo { get; set; }
            public string MemberNumber { get; set; }
        }
    }
}

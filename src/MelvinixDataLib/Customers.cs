/*
 * Reads and writes the Customers table by ID number. Every method opens its own
 * MelvinixDataContext and disposes of it on return, so no tracked rows or connection outlive a
 * call. InsertNewCust stores its row before it returns.
 */
using System.Linq;

namespace MelvinixDataLib
{
    public static class Customers
    {
        public static bool CheckIfCustomerExist(string idNo)
        {
            using (var db = new MelvinixDataContext())
                return db.Customers.Any(c => c.IDNo == idNo);
        }

        /// <summary>
        /// The twelve arguments are positional strings: the ID number is fifth, the customer number
        /// eighth and the surname last. A swapped pair still compiles and lands in the wrong
        /// columns.
        /// </summary>
        public static void InsertNewCust(string name, string cellNo, string email, string extra1, string idNo, string extra2, string extra3, string customerNumber, string extra4, string extra5, string extra6, string surname)
        {
            using (var db = new MelvinixDataContext())
            {
                db.Customers.InsertOnSubmit(new Customer { Name = name, CellNo = cellNo, Email = email, Extra1 = extra1, IDNo = idNo, Extra2 = extra2, Extra3 = extra3, CustomerNumber = customerNumber, Extra4 = extra4, Extra5 = extra5, Extra6 = extra6, Surname = surname });
                db.SubmitChanges();
            }
        }

        public static string GetCustomerNumberByID(string idNo)
        {
            // Gives null when no row has this ID number.
            using (var db = new MelvinixDataContext())
                return db.Customers.Where(c => c.IDNo == idNo).Select(c => c.CustomerNumber).FirstOrDefault();
        }
    }
}

/*
 * Hands out codes from the NumberPool table in three calls. CheckPool adds a code only when none
 * of the type is free, NumberpoolDLLinq.GetNextItemNumber reads the oldest free code with its pool
 * ID, and SetAsUsedPoolNumber marks it taken. Each call uses its own context, and reading a code
 * does not reserve it, so two draws before a mark give the same code. The enum values count only
 * by their names, which are compared as text.
 */
using System.Linq;

namespace MelvinixDataLib
{
    public static class NumberPool
    {
        /// <summary>Names the setting "{field}Prefix".</summary>
        public enum PrefixField { Customer }

        /// <summary>Names the setting "{field}Number".</summary>
        public enum NumberField { Client }

        public enum NumberType { Debtor }

        /// <summary>When no unused number of this type is left, adds prefix + running number and moves that on.</summary>
        public static void CheckPool(PrefixField prefixField, NumberField numberField, NumberType numberType)
        {
            string type = numberType.ToString(), prefixName = prefixField + "Prefix", numberName = numberField + "Number";
            using (var db = new MelvinixDataContext())
            {
                if (db.PoolNumbers.Any(p => p.NumberType == type && !p.Used))
                    return;
                PoolSetting prefix = db.PoolSettings.Single(s => s.Name == prefixName);
                PoolSetting number = db.PoolSettings.Single(s => s.Name == numberName);
                // E.g. prefix "DEB" and number "099" give the code "DEB099", and the setting
                // becomes "100", as long.Parse drops the leading zeros.
                db.PoolNumbers.InsertOnSubmit(new PoolNumber { Number = prefix.Value + number.Value, NumberType = type });
                number.Value = (long.Parse(number.Value) + 1).ToString();
                db.SubmitChanges();
            }
        }

        public static void SetAsUsedPoolNumber(int poolId, NumberType numberType)
        {
            string type = numberType.ToString();
            using (var db = new MelvinixDataContext())
            {
                db.PoolNumbers.Single(p => p.PoolID == poolId && p.NumberType == type).Used = true;
                db.SubmitChanges();
            }
        }
    }

    public static class NumberpoolDLLinq
    {
        public enum NumberType { Debtor }

        /// <summary>The oldest unused number of this type, as "number,poolId".</summary>
        public static string GetNextItemNumber(NumberType numberType)
        {
            string type = numberType.ToString();
            using (var db = new MelvinixDataContext())
            {
                // First throws InvalidOperationException when no free code exists, so CheckPool
                // must run before this.
                PoolNumber next = db.PoolNumbers.Where(p => p.NumberType == type && !p.Used).OrderBy(p => p.PoolID).First();
                return next.Number + "," + next.PoolID;
            }
        }
    }
}

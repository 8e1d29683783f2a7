/*
 * A LINQ to SQL context over four attributed tables, whose connection is built before the base
 * constructor runs. The static Connect reads the connection string entry, makes an unopened
 * connection through the provider factory that the entry names, and passes it to DataContext. Each
 * Table property calls GetTable, so queries through it are tracked by this context, and changes
 * reach the database only on SubmitChanges.
 */
using System.Configuration;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>Connects with App.config's "MelvinixDB" and the provider that it names.</summary>
    public class MelvinixDataContext : DataContext
    {
        public MelvinixDataContext() : base(Connect()) { }

        public Table<AssociationMember> AssociationMembers { get { return GetTable<AssociationMember>(); } }
        public Table<Customer> Customers { get { return GetTable<Customer>(); } }
        public Table<PoolNumber> PoolNumbers { get { return GetTable<PoolNumber>(); } }
        public Table<PoolSetting> PoolSettings { get { return GetTable<PoolSetting>(); } }

        private static DbConnection Connect()
        {
            // ConnectionStrings gives null for a missing entry, so the next line then throws
            // NullReferenceException. GetFactory throws ArgumentException for a provider name that
            // is not registered.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["MelvinixDB"];
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            return connection;
        }
    }

    [Table(Name = "AssociationMembers")]
    public class AssociationMember
    {
        /// <summary>
        /// The database assigns MemberID. AutoSync.OnInsert reads it back into the object during
        /// SubmitChanges, so a new row's 0 becomes its real key.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int MemberID;
        [Column] public int AssId;
        [Column] public string CustomerNumber;
        [Column] public string Name;
        [Column] public string Surname;
        [Column] public string CustID;
        [Column] public string Cell;
        [Column] public string Email;
        [Column] public bool IsCust;
        [Column] public bool AllowDisc;
        [Column] public string MemberNumber;
    }

    [Table(Name = "Customers")]
    public class Customer
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int CustID;
        [Column] public string Name;
        [Column] public string CellNo;
        [Column] public string Email;
        [Column] public string Extra1;
        [Column] public string IDNo;
        [Column] public string Extra2;
        [Column] public string Extra3;
        [Column] public string CustomerNumber;
        [Column] public string Extra4;
        [Column] public string Extra5;
        [Column] public string Extra6;
        [Column] public string Surname;
    }

    [Table(Name = "NumberPool")]
    public class PoolNumber
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int PoolID;
        [Column] public string Number;
        [Column] public string NumberType;
        [Column] public bool Used;
    }

    /// <summary>A prefix or running number of the pool.</summary>
    [Table(Name = "PoolSettings")]
    public class PoolSetting
    {
        /// <summary>
        /// Name is the key that NumberPool builds, such as "CustomerPrefix". Value is text, and the
        /// running number's Value must parse as a long.
        /// </summary>
        [Column(IsPrimaryKey = true)] public string Name;
        [Column] public string Value;
    }
}

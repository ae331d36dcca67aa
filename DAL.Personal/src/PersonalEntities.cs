namespace DAL.Personal
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Database-first context of the personnel tables: the model comes from the PersonalModel
    /// .csdl/.ssdl/.msl resources of this assembly.
    /// </summary>
    public partial class PersonalEntities : DbContext
    {
        public PersonalEntities(string connectionString)
            : base(string.Format("metadata=res://DAL.Personal;provider=System.Data.SqlClient;provider connection string='{0}'", connectionString))
        {
        }

        public PersonalEntities()
            : base("name=PersonalEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Budget> Budgets { get; set; }
        public virtual DbSet<Machine> Machines { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<Section> Sections { get; set; }
        public virtual DbSet<Position> Positions { get; set; }
        public virtual DbSet<EmployeeGroup> EmployeeGroups { get; set; }
        public virtual DbSet<Employee_EmployeeGroup> Employee_EmployeeGroup { get; set; }
        public virtual DbSet<Emp_Delegation> Emp_Delegation { get; set; }
        public virtual DbSet<Emp_DelegationDetail> Emp_DelegationDetail { get; set; }
        public virtual DbSet<Emp_DelegationSection> Emp_DelegationSection { get; set; }
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        public virtual DbSet<SecurityUserLocation> SecurityUserLocations { get; set; }
    }
}

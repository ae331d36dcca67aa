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
        public virtual DbSet<Basis> Bases { get; set; }
        public virtual DbSet<Contract> Contracts { get; set; }
        public virtual DbSet<Currencies> Currencies { get; set; }
        public virtual DbSet<Department> Departments { get; set; }
        public virtual DbSet<Division> Divisions { get; set; }
        public virtual DbSet<EmployeeLaborOffice> EmployeeLaborOffices { get; set; }
        public virtual DbSet<EmployeesExtend> EmployeesExtends { get; set; }
        public virtual DbSet<Establishment> Establishments { get; set; }
        public virtual DbSet<Foundation> Foundations { get; set; }
        public virtual DbSet<GeneralType> GeneralTypes { get; set; }
        public virtual DbSet<Level> Levels { get; set; }
        public virtual DbSet<Location> Locations { get; set; }
        public virtual DbSet<Nationality> Nationalities { get; set; }
        public virtual DbSet<Org4> Org4 { get; set; }
        public virtual DbSet<Org5> Org5 { get; set; }
        public virtual DbSet<Org6> Org6 { get; set; }
        public virtual DbSet<Org7> Org7 { get; set; }
        public virtual DbSet<Org8> Org8 { get; set; }
        public virtual DbSet<Org9> Org9 { get; set; }
        public virtual DbSet<Project> Projects { get; set; }
    }
}

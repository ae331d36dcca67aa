/*
 * Entity Framework database-first context over the housing tables; both the repository and
 * HousingUoW take it as their context.
 */
namespace DAL.Housing
{
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;
	
	using DALTATOWeb.Helper;
	
	public partial class HousingEntities : DbContext
	{
		/// <summary>
		/// Builds an entity connection string from the DAL.Housing metadata resources and
		/// AppBranchProperties.BranchAppConnection. It turns off lazy loading and automatic change
		/// detection, so altered entities must be marked Modified, as ChangeRoomCapacity does.
		/// </summary>
		public HousingEntities(string connectionString) : base(string.Format("metadata=res://DAL.Housing;provider=System.Data.SqlClient;provider connection string='{0}'", AppBranchProperties.BranchAppConnection))
		{
			this.Configuration.LazyLoadingEnabled = false;
			this.Configuration.AutoDetectChangesEnabled = false;
		}
		public HousingEntities() : base("name=HousingEntities")
		{
		}
	
		/// <summary>
		/// Throws, so the model comes only from the embedded metadata and never from code-first
		/// conventions.
		/// </summary>
		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			throw new UnintentionalCodeFirstException();
		}
	
		public virtual DbSet<AuditData> AuditDatas { get; set; }
		public virtual DbSet<HousingBuildings> HousingBuildings { get; set; }
		public virtual DbSet<HousingTransaction> HousingTransaction { get; set; }
		public virtual DbSet<HousingTypes> HousingTypes { get; set; }
		public virtual DbSet<StaffRooms> StaffRooms { get; set; }
		public virtual DbSet<Employees> Employees { get; set; }
		public virtual DbSet<Positions> Positions { get; set; }
		public virtual DbSet<Sections> Sections { get; set; }
		public virtual DbSet<StaffRoomsTypes> StaffRoomsTypes { get; set; }
	}
}

/*
 * Connects to the notification database through Entity Framework, with a model taken from embedded
 * metadata rather than built by Code First, and exposes one DbSet per entity type for querying and
 * saving.
 */
namespace NotificationServiceDAL
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class NotificationEntities : DbContext
    {
        /// <summary>
        /// Builds an entity connection string in which the metadata comes from resources of the
        /// NotificationServiceDAL assembly, the provider is SqlClient, and the given string is
        /// wrapped in single quotes as the provider connection string.
        /// </summary>
        public NotificationEntities(string connectionString)
            : base(string.Format("metadata=res://NotificationServiceDAL;provider=System.Data.SqlClient;provider connection string='{0}'", connectionString))
        {
            // With lazy loading off, navigation collections such as Level.EmailTemplateLevels are
            // filled only through Include or an explicit load.
            this.Configuration.LazyLoadingEnabled = false;
            // With automatic change detection off, SaveChanges does not pick up edits to tracked
            // entities unless the entry state is set or ChangeTracker.DetectChanges is called
            // first.
            this.Configuration.AutoDetectChangesEnabled = false;
        }

        /// <summary>
        /// Uses the connection named NotificationEntities from the application config and keeps the
        /// default lazy loading and change detection, so it behaves differently from the
        /// constructor above.
        /// </summary>
        public NotificationEntities()
            : base("name=NotificationEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here makes any attempt to build the model by Code First fail, so the
            // context works only with metadata-based connection strings.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Level> Levels { get; set; }
        public virtual DbSet<EmailLookup> EmailLookups { get; set; }
        public virtual DbSet<EmailRecieverDetail> EmailRecieverDetails { get; set; }
        public virtual DbSet<EmailTemplate> EmailTemplates { get; set; }
        public virtual DbSet<EmailTemplateLevel> EmailTemplateLevels { get; set; }
        public virtual DbSet<EmailUserType> EmailUserTypes { get; set; }
        public virtual DbSet<EmailNotificationFlag> EmailNotificationFlags { get; set; }
        public virtual DbSet<EmailUser> EmailUsers { get; set; }
        public virtual DbSet<EmailPaySlip> EmailPaySlips { get; set; }
        public virtual DbSet<EmailPaySlipDetail> EmailPaySlipDetails { get; set; }
        public virtual DbSet<EmailMonth> EmailMonths { get; set; }
        public virtual DbSet<EmailSystemMenu> EmailSystemMenus { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<Section> Sections { get; set; }
        public virtual DbSet<EmailTemplateType> EmailTemplateTypes { get; set; }
        public virtual DbSet<EmployeesExtend> EmployeesExtend { get; set; }
        public virtual DbSet<EmailEmployeesGroup> EmailEmployeesGroup { get; set; }
        public virtual DbSet<EmailEmployeesGroupDetails> EmailEmployeesGroupDetails { get; set; }
        public virtual DbSet<EmailVactionDue> EmailVactionDue { get; set; }
        public virtual DbSet<EmailVactionDueDetail> EmailVactionDueDetail { get; set; }
        public virtual DbSet<EmployeesFlags> EmployeesFlags { get; set; }
    }
}

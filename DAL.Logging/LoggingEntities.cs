namespace DAL.Logging
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Database-first context of the audit trail and login log: the model comes from the
    /// LoggingModel .csdl/.ssdl/.msl resources of this assembly.
    /// </summary>
    public partial class LoggingEntities : DbContext
    {
        public LoggingEntities(string connectionString)
            : base(string.Format("metadata=res://DAL.Logging;provider=System.Data.SqlClient;provider connection string='{0}'", connectionString))
        {
        }

        public LoggingEntities()
            : base("name=LoggingEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<AuditData> AuditDatas { get; set; }
        public virtual DbSet<AuditAction> AuditActions { get; set; }
        public virtual DbSet<ForeignerAuditAction> ForeignerAuditActions { get; set; }
        public virtual DbSet<SecurityLoginLog> SecurityLoginLogs { get; set; }
    }
}

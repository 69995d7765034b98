// The team server's storage model, written from its callers (ActivityHelper, CatalogHelper, StorageMigrator):
// Entity Framework 6 over System.Data.SqlClient, the tables StorageMigrator's v1 reorg creates.
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace NormeTra.EFDataLayer
{
    public class GXserverStorageEntities : DbContext
    {
        /// <summary>
        /// The SQL Server connection string CatalogHelper.Initialize read from the server's web.config; when not set,
        /// the connection string named GXserverStorageEntities of the program's own .config is used.
        /// </summary>
        public static string ConnectionString { get; set; }

        static GXserverStorageEntities()
        {
            // The schema is StorageMigrator's (v1 reorg): Entity Framework neither creates nor checks it.
            Database.SetInitializer<GXserverStorageEntities>(null);
        }

        public GXserverStorageEntities()
            : base(ConnectionString ?? "name=GXserverStorageEntities")
        {
        }

        private ObjectContext Context
        {
            get { return ((IObjectContextAdapter)this).ObjectContext; }
        }

        public DbConnection Connection
        {
            get { return Context.Connection; }
        }

        public ObjectSet<GXS_KBCatalog> GXS_KBCatalog
        {
            get { return Context.CreateObjectSet<GXS_KBCatalog>(); }
        }

        public ObjectSet<GXS_ActivityLog> GXS_ActivityLog
        {
            get { return Context.CreateObjectSet<GXS_ActivityLog>(); }
        }

        public ObjectSet<GXS_Config> GXS_Config
        {
            get { return Context.CreateObjectSet<GXS_Config>(); }
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSchema("dbo");
            modelBuilder.Entity<GXS_KBCatalog>().ToTable("GXS_KBCatalog").HasKey(c => c.KBAlias);
            modelBuilder.Entity<GXS_Config>().ToTable("GXS_Config").HasKey(c => c.Key);
            modelBuilder.Entity<GXS_ActivityLog>().ToTable("GXS_ActivityLog").HasKey(a => new { a.KBAlias, a.ModelId, a.Timestamp, a.Activity });
            modelBuilder.Entity<GXS_ActivityLog>().HasRequired(a => a.KnowledgeBase).WithMany().HasForeignKey(a => a.KBAlias);
            modelBuilder.Entity<GXS_ActivityLog>().Property(a => a.Timestamp).HasColumnType("datetime");
        }
    }

    public class GXS_KBCatalog
    {
        public string KBAlias { get; set; }
        public string KBLocation { get; set; }
        public byte[] AdditionalInfo { get; set; }
        public bool Active { get; set; }
    }

    public class GXS_ActivityLog
    {
        public string KBAlias { get; set; }
        public int ModelId { get; set; }
        public DateTime Timestamp { get; set; }
        public int Activity { get; set; }
        public string User { get; set; }
        public Guid ClientInstance { get; set; }
        public string AdditionalInfo { get; set; }
        public virtual GXS_KBCatalog KnowledgeBase { get; set; }
    }

    public class GXS_Config
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string AdditionalInfo { get; set; }
    }
}

/*
 * Maps the ERP domain and the ASP.NET Core Identity tables onto one PostgreSQL database through
 * Entity Framework Core. The Identity base model is built first, then its tables are renamed, the
 * composite keys are set, and several entity classes add their own mappings through static
 * OnModelCreating methods that take the shared builder. Every context then applies a snake_case
 * naming convention to names that are not set explicitly.
 */
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MinoLor.Account.Models.Domain;
using MinoLor.ERP.DAL.Entities;
using MinoLor.ERP.DAL.Entities.Nsi;

namespace MinoLor.ERP.DAL
{
    /// <summary>
    /// Identity keys are strings, and all eight Identity entity types are the project's own
    /// classes, so their extra properties are mapped too.
    /// </summary>
    public class ErpContext : IdentityDbContext<User, Role, string, UserClaim, UserRole, UserLogin, RoleClaim, UserToken>
    {
        /// <summary>
        /// Runs once, before the first context is built: Npgsql keeps mapping DateTime to
        /// "timestamp without time zone", as the migrations and their snapshot do.
        /// </summary>
        static ErpContext()
        {
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        public ErpContext(DbContextOptions<ErpContext> options)
            : base(options)
        { }

        public DbSet<Prescription> Prescriptions { get; set; }
        public DbSet<Release> Releases { get; set; }
        public DbSet<Semd> Semds { get; set; }
        public DbSet<SemdSignature> SemdSignatures { get; set; }
        public DbSet<Log> Logs { get; set; }
        public DbSet<CancelReason> CancelReasons { get; set; }
        public DbSet<DelayedService> DelayedServices { get; set; }
        public DbSet<FormType> FormTypes { get; set; }
        public DbSet<Nomenclature> Nomenclatures { get; set; }
        public DbSet<NomenclatureHandbook> NomenclatureHandbooks { get; set; }
        public DbSet<PrescriptionState> PrescriptionStates { get; set; }
        public DbSet<Region> Regions { get; set; }
        public DbSet<Esklp> Esklps { get; set; }
        public DbSet<Smnn> Smnns { get; set; }
        public DbSet<PrescriptionType> PrescriptionTypes { get; set; }
        public DbSet<FrmrMedicalStaffPost> FrmrMedicalStaffPosts { get; set; }
        public DbSet<Organization> Organizations { get; set; }
        public DbSet<ScannerSetting> ScannerSettings { get; set; }
        public DbSet<UserFrmrMedicalStaffPost> UserFrmrMedicalStaffPosts { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Must run first: the Identity base sets its default table names and keys, and the
            // ToTable calls below only win because they come later.
            base.OnModelCreating(modelBuilder);

            modelBuilder.Entity<FrmrMedicalStaffPost>(b =>
            {
                // An explicit ToTable name takes precedence over the snake_case convention for the
                // table name.
                b.ToTable("frmr_medical_staff_posts");
            });

            modelBuilder.Entity<Organization>(b =>
            {
                b.ToTable("organizations");
            });

            modelBuilder.Entity<Role>(b =>
            {
                b.ToTable("roles");
            });

            modelBuilder.Entity<RoleClaim>(b =>
            {
                b.ToTable("role_claims");
            });

            modelBuilder.Entity<ScannerSetting>(b =>
            {
                b.ToTable("scanner_settings");
            });

            modelBuilder.Entity<User>(b =>
            {
                b.ToTable("users");
            });

            modelBuilder.Entity<UserClaim>(b =>
            {
                b.ToTable("user_claims");
            });

            modelBuilder.Entity<UserLogin>(b =>
            {
                b.ToTable("user_logins");
            });

            modelBuilder.Entity<UserRole>(b =>
            {
                b.ToTable("user_roles");
            });     
            
            modelBuilder.Entity<UserToken>(b =>
            {
                b.ToTable("user_tokens");
            });

            // The pair is the key, so a user can hold a given medical staff post only once.
            modelBuilder.Entity<UserFrmrMedicalStaffPost>()
              .HasKey(c => new { c.UserId, c.FrmrMedicalStaffPostId });

            // Declares UserRole's key as the user-role pair, so one user cannot get the same role
            // twice.
            modelBuilder.Entity<UserRole>()
               .HasKey(c => new { c.UserId, c.RoleId });

            // These four entity classes keep their mapping code in their own static methods and
            // receive this same builder.
            PrescriptionState.OnModelCreating(modelBuilder);
            FormType.OnModelCreating(modelBuilder);
            CancelReason.OnModelCreating(modelBuilder);
            DelayedService.OnModelCreating(modelBuilder);
        }

        public static readonly ILoggerFactory LoggerFactory
            = Microsoft.Extensions.Logging.LoggerFactory.Create(builder => { builder.AddConsole(); });
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Column names and the table names not set above become snake_case, so a property such
            // as FormTypeId maps to form_type_id.
            optionsBuilder
                .UseSnakeCaseNamingConvention();
        }
    }
}

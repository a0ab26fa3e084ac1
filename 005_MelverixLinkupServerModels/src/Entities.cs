/*
 * Defines the Entity Framework Core database context and entity classes for a multi-site customer
 * chat service: staff, sessions, messages, customers, settings, robot answers and organizations.
 * Callers set the static DatabaseEngine and ConnectionString once, then call CreateContext, which
 * picks the SQL Server or MySQL provider and returns a new context. OnModelCreating overrides EF
 * Core's conventions where they would be wrong: references to Domain and Site block deletion of a
 * referenced parent, a session's skill group link is cleared on delete, and robot items and
 * organizations form self-referencing trees. Organization and RobotItem load their Children lazily
 * through an injected ILazyLoader, while the other entities are plain annotated classes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Pomelo.EntityFrameworkCore.MySql.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace Melverix.Linkup.Server.Models
{
    public class Entities : DbContext
    {
        /// <summary>
        /// Process-wide logger factory whose only provider writes log messages to the attached
        /// debugger's output.
        /// </summary>
        public static readonly Microsoft.Extensions.Logging.LoggerFactory MyLoggerFactory = new Microsoft.Extensions.Logging.LoggerFactory(new[] { new Microsoft.Extensions.Logging.Debug.DebugLoggerProvider() });

        /// <summary>
        /// All configuration comes from the options passed in, because OnConfiguring is empty.
        /// CreateContext is the shown code path that builds these options with a provider.
        /// </summary>
        public Entities(DbContextOptions<Entities> options) : base(options)
        { }

        /// <summary>
        /// Static and shared by every context in the process, so set it before the first
        /// CreateContext call. Changing it affects only contexts created afterwards.
        /// </summary>
        public static DatabaseEngine DatabaseEngine { get; set; }
        /// <summary>
        /// Passed unchanged to whichever provider CreateContext selects, so its format must suit
        /// that engine.
        /// </summary>
        public static string ConnectionString { get; set; }


        /// <summary>
        /// By EF Core convention each DbSet property name becomes the table name, so renaming a
        /// property here renames its table in the model.
        /// </summary>
        public DbSet<CustomerUILanguage> CustomerUILanguage { get; set; }
        public DbSet<Admin> Admin { get; set; }
        public DbSet<OfficialInformation> OfficialInformation { get; set; }

        public DbSet<TabooWords> TabooWords { get; set; }

        public DbSet<Domain> Domain { get; set; }
        public DbSet<Site> Site { get; set; }
        public DbSet<SiteLoginAppointedStaff> SiteLoginAppointedStaff { get; set; }
        public DbSet<StaffClientWebPagePlugIn> StaffClientWebPagePlugIn { get; set; }

        public DbSet<Dictionary> Dictionary { get; set; }
        public DbSet<DictionaryItem> DictionaryItem { get; set; }
        public DbSet<PublishedClientVersion> PublishedClientVersion { get; set; }

        public DbSet<Contact> Contact { get; set; }
        public DbSet<Customer> Customer { get; set; }
        public DbSet<CustomerCategory> CustomerCategory { get; set; }
        public DbSet<CustomerCount> CustomerCount { get; set; }
        public DbSet<CustomerImportentLevel> CustomerImportentLevel { get; set; }
        public DbSet<CustomerWebpageVisitationTrack> CustomerWebpageVisitationTrack { get; set; }
        public DbSet<DialogMessage> DialogMessage { get; set; }
        public DbSet<Session> Session { get; set; }
        public DbSet<LeaveMessage> LeaveMessage { get; set; }
        public DbSet<SiteSettings_Misc> SiteSettings_Misc { get; set; }
        public DbSet<SiteSettings_CustomerFillInFieldBeforeStart> SiteSettings_CustomerFillInFieldBeforeStart { get; set; }
        public DbSet<SiteSettings_FakeCustomerWaitingQueue> SiteSettings_FakeCustomerWaitingQueue { get; set; }
        public DbSet<SiteSettings_Translation> SiteSettings_Translation { get; set; }
        public DbSet<SiteSettings_AutoGreetings> SiteSettings_AutoGreetings { get; set; }
        public DbSet<SiteSettings_WebChatStyle> SiteSettings_WebChatStyle { get; set; }
        public DbSet<SiteSettings_WebChatAd> SiteSettings_WebChatAd { get; set; }
        public DbSet<SiteSettings_WebChatMisc> SiteSettings_WebChatMisc { get; set; }
        public DbSet<SiteSettings_MiniWebChat> SiteSettings_MiniWebChat { get; set; }
        public DbSet<SiteSettings_WebChatOpeningGreetings> SiteSettings_WebChatOpeningGreetings { get; set; }
        public DbSet<SiteSettings_WebLeaveMessage> SiteSettings_WebLeaveMessage { get; set; }
        public DbSet<SiteSettings_MobileAutoGreetings> SiteSettings_MobileAutoGreetings { get; set; }
        public DbSet<SiteSettings_MobileWebChatStyle> SiteSettings_MobileWebChatStyle { get; set; }
        public DbSet<SiteSettings_MobileWebLeaveMessage> SiteSettings_MobileWebLeaveMessage { get; set; }
        public DbSet<SiteSettings_MobileWebChatOpeningGreetings> SiteSettings_MobileWebChatOpeningGreetings { get; set; }
        public DbSet<SiteSettings_MobileMiniWebChat> SiteSettings_MobileMiniWebChat { get; set; }
        public DbSet<SiteSettings_CustomerUILanguage> SiteSettings_CustomerUILanguage { get; set; }
        public DbSet<SiteSettings_LeaveMessageContentTemplate> SiteSettings_LeaveMessageContentTemplate { get; set; }
        public DbSet<SiteSettings_WebPagePlugIn> SiteSettings_WebPagePlugIn { get; set; }


        public DbSet<StaffPersonalSettings_Remind> StaffPersonalSettings_Remind { get; set; }
        public DbSet<StaffPersonalSettings_WebChatOpeningGreetings> StaffPersonalSettings_WebChatOpeningGreetings { get; set; }
        public DbSet<StaffPersonalSettings_MobileWebChatOpeningGreetings> StaffPersonalSettings_MobileWebChatOpeningGreetings { get; set; }
        public DbSet<StaffSettings_Operation> StaffSettings_Operation { get; set; }

        public DbSet<FavouriteFile> FavouriteFile { get; set; }

        public DbSet<QuicklyReplyItem> QuicklyReplyItem { get; set; }
        public DbSet<QuicklyReplyCategory> QuicklyReplyCategory { get; set; }

        public DbSet<RobotItem> RobotItem { get; set; }
        public DbSet<RobotSettings> RobotSettings { get; set; }
        public DbSet<RobotExternalApiSettings> RobotExternalApiSettings { get; set; }

        public DbSet<Staff> Staff { get; set; }
        public DbSet<StaffLoginHistory> StaffLoginHistory { get; set; }

        public DbSet<Organization> Organization { get; set; }
        public DbSet<Role> Role { get; set; }
        public DbSet<RoleAuthorization> RoleAuthorization { get; set; }
        public DbSet<RoleStaff> RoleStaff { get; set; }
        public DbSet<SkillGroup> SkillGroup { get; set; }
        public DbSet<SkillGroupStaff> SkillGroupStaff { get; set; }
        public DbSet<SkillGroupSettings> SkillGroupSettings { get; set; }

        public DbSet<SocketClientConnectLog> SocketClientConnectLog { get; set; }
        public DbSet<Blocked> Blocked { get; set; }
        public DbSet<ClientException> ClientException { get; set; }


        /// <summary>
        /// Left empty, so a context gets its provider only from the constructor options; one built
        /// with options that name no provider fails when first used.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
        }
        /// <summary>
        /// Most rules map an entity's Domain or Site reference with WithMany() and no inverse
        /// collection, so Domain and Site expose no back-collections for them. Restrict makes
        /// deleting a Domain or Site that is still referenced fail, instead of deleting the
        /// dependent rows with it.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Dictionary>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<DictionaryItem>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<Site>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<SiteLoginAppointedStaff>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            // Session and DialogMessage each get two Restrict rules, one for Domain and one for
            // Site, because each reference is a separate relationship.
            modelBuilder.Entity<Session>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<Session>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);
            
            modelBuilder.Entity<DialogMessage>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<DialogMessage>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            // Unlike the Domain and Site rules, deleting a SkillGroup keeps its sessions and sets
            // their skill group foreign key to null. This requires that key to be nullable.
            modelBuilder.Entity<Session>()
                .HasOne(d => d.SkillGroup)
                .WithMany()
                .OnDelete(DeleteBehavior.SetNull);


            modelBuilder.Entity<Staff>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<StaffLoginHistory>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<StaffLoginHistory>()
               .HasOne(d => d.Site)
               .WithMany()
               .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<StaffSettings_Operation>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<QuicklyReplyCategory>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<QuicklyReplyItem>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<Customer>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<Customer>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<CustomerCategory>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<CustomerCategory>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<CustomerImportentLevel>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<CustomerImportentLevel>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<Contact>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<Contact>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<CustomerWebpageVisitationTrack>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<CustomerWebpageVisitationTrack>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<LeaveMessage>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<LeaveMessage>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<RobotItem>()
               .HasOne(d => d.Domain)
               .WithMany()
               .OnDelete(DeleteBehavior.Restrict);

            // Self-referencing tree: ParentId is nullable, so a root item has no parent. No
            // OnDelete is given, so EF Core's default for optional relationships applies: deleting
            // a parent nulls the ParentId of its tracked, loaded children rather than deleting
            // them.
            modelBuilder.Entity<RobotItem>()
               .HasOne(o => o.Parent)
               .WithMany(o => o.Children)
               .HasForeignKey(o => o.ParentId);


            // Organizations follow the same Domain Restrict rule and the same Parent/Children tree
            // shape as RobotItem.
            modelBuilder.Entity<Organization>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<Organization>()
               .HasOne(o => o.Parent)
               .WithMany(o => o.Children)
               .HasForeignKey(o => o.ParentId);

            modelBuilder.Entity<Role>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<RoleAuthorization>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<RoleStaff>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<SkillGroup>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<SkillGroup>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<SkillGroupStaff>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<SkillGroupSettings>()
                .HasOne(d => d.Domain)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<SkillGroupSettings>()
                .HasOne(d => d.Site)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);
        }

        /// <summary>
        /// Builds fresh options and a new context on every call. The caller owns the returned
        /// context and should dispose it. Any DatabaseEngine value other than the two checked here
        /// throws a plain Exception, and no context is created.
        /// </summary>
        public static Entities CreateContext()
        {
            if (DatabaseEngine == DatabaseEngine.SQLServer)
            {
                Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<Entities> optionsBuilder = new DbContextOptionsBuilder<Entities>();
                // For example, with DatabaseEngine set to SQLServer, this branch configures the
                // SQL Server provider with the static ConnectionString.
                optionsBuilder.UseSqlServer(ConnectionString);
                return new Entities(optionsBuilder.Options);
            }
            else if (DatabaseEngine == DatabaseEngine.MySql)
            {
                Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<Entities> optionsBuilder = new DbContextOptionsBuilder<Entities>();
                // Uses the MySQL provider from the Pomelo package imported above, again with the
                // shared ConnectionString.
                optionsBuilder.UseMySql(ConnectionString);
                return new Entities(optionsBuilder.Options);
            }
            else
                throw new Exception("创建数据库上下文失败，数据库引擎无效。");
        }
    }

    /// <summary>
    /// Lists a language that the customer-facing interface can be shown in. OrderNumber is a plain
    /// integer for sorting, and nothing here keeps it unique.
    /// </summary>
    public class CustomerUILanguage
    {
        /// <summary>
        /// Generated in the constructor, so a new instance has a key before it is saved. When a row
        /// is read back, the stored value replaces the generated one.
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// EF Core uses MaxLength as the column length and does not check it on save; the database
        /// decides what happens to longer strings.
        /// </summary>
        [MaxLength(50)]
        public string Name { get; set; }
        [MaxLength(20)]
        public string Code { get; set; }
        public int OrderNumber { get; set; }

        public CustomerUILanguage()
        {
            this.Id = Guid.NewGuid();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the Id is generated before the other
        /// fields are set.
        /// </summary>
        public CustomerUILanguage(string name, string code, int orderNumber):this()
        {
            this.Name = name;
            this.Code = code;
            this.OrderNumber = orderNumber;
        }
    }

    /// <summary>
    /// Stores a message a customer left for a site. Its Domain relationship, configured in
    /// OnModelCreating, is not declared here.
    /// </summary>
    public class LeaveMessage: BaseModel
    {
        [Required]
        public Guid SiteId { get; set; }

        [Required]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Three free-text slots of up to 100 characters each. Nothing in this file gives them a
        /// fixed meaning.
        /// </summary>
        [MaxLength(100)]
        public string ExtensionField1 { get; set; }
        [MaxLength(100)]
        public string ExtensionField2 { get; set; }
        [MaxLength(100)]
        public string ExtensionField3 { get; set; }


        [MaxLength(50)]
        public string Name { get; set; }

        [MaxLength(100)]
        public string ContactInformation { get; set; }

        [MaxLength(500)]
        public string Content { get; set; }

        /// <summary>
        /// Processed, ProcessedRemark, ProcessedStaffId and ProcessedTime describe handling. The
        /// staff id and time are nullable, so an unprocessed message can leave them empty. Nothing
        /// here keeps them consistent with the flag.
        /// </summary>
        public bool Processed { get; set; }

        [MaxLength(1000)]
        public string ProcessedRemark { get; set; }

        public Guid? ProcessedStaffId { get; set; }

        /// <summary>
        /// Non-nullable, so a message saved without setting it stores DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime { get; set; }
        public DateTime? ProcessedTime { get; set; }

        public virtual Site Site { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual Staff ProcessedStaff { get; set; }
    }

    /// <summary>
    /// Its Id is generated in the constructor, the same way as in CustomerUILanguage. Type and Url
    /// are free text with only length limits.
    /// </summary>
    public class OfficialInformation 
    {
        [Key]
        public Guid Id { get; set; }
        [MaxLength(50)]
        public string Type { get; set; }
        [MaxLength(200)]
        public string Title { get; set; }
        [MaxLength(1000)]
        public string Url { get; set; }

        public OfficialInformation()
        {
            this.Id = Guid.NewGuid();
        }
    }

    public class Organization : BaseModel
    {
        /// <summary>
        /// Used when code creates an organization with new. Such an instance has no loader, so
        /// Children stays null until it is assigned.
        /// </summary>
        public Organization()
        { }

        /// <summary>
        /// EF Core calls this constructor when it reads rows and passes in its lazy loader, which
        /// is what lets Children load on demand.
        /// </summary>
        public Organization(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader)
        {
            _lazyLoader = lazyLoader;
        }

        private Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _lazyLoader { get; set; }

        public Guid? ParentId { get; set; }

        /// <summary>
        /// Required but unbounded in length. Nothing in this file builds or checks its format.
        /// </summary>
        [Required]
        public string IdPath { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// A non-nullable int is stored as non-null anyway, and an unset value is 0.
        /// </summary>
        [Required]
        public int NumericalOrder { get; set; }
        /// <summary>
        /// A flag column; setting it does not delete the row or its children.
        /// </summary>
        [Required]
        public bool Removed { get; set; }

        public virtual Organization Parent { get; set; }
        private ICollection<Organization> _children;
        public ICollection<Organization> Children
        {
            // Returns the loaded collection if there is one. Otherwise it asks the loader, which
            // queries the children and stores them in _children through the ref, so later reads
            // skip the query. With no loader, the result is null.
            get => _children ?? _lazyLoader?.Load(this, ref _children);
            set => _children = value;
        }
        public virtual ICollection<Staff> Staff { get; set; }
    }

    /// <summary>
    /// No constructor sets the Id. By convention EF Core generates a Guid key on Add when it is
    /// still Guid.Empty.
    /// </summary>
    public class PublishedClientVersion
    {
        [Key]
        public Guid Id { get; set; }
        [MaxLength(10)]
        public string Type { get; set; }
        /// <summary>
        /// Stored as text, so any ordering of versions by this column is alphabetical, not numeric.
        /// </summary>
        [MaxLength(50)]
        public string Version { get; set; }
        [MaxLength(1000)]
        public string Url { get; set; }
    }

    public class FavouriteFile: BaseModel
    {
        /// <summary>
        /// Neither id is marked Required, but both are non-nullable Guids, so the foreign keys are
        /// required anyway.
        /// </summary>
        public Guid StaffId { get; set; }
        public Guid SiteId { get; set; }

        [Required]
        [MaxLength(200)]
        public string Name { get; set; }

        [MaxLength(50)]
        public string Extension { get; set; }

        /// <summary>
        /// Nullable, so a file with unknown size stores no value rather than zero.
        /// </summary>
        public double? Size { get; set; }

        [MaxLength(500)]
        public string Description { get; set; }

        [MaxLength(1000)]
        public string Url { get; set; }
        /// <summary>
        /// A plain flag. Nothing in this file limits who can see shared files.
        /// </summary>
        public bool Shared { get; set; }

        public DateTime CreateTime { get; set; }

        public virtual Staff Staff { get; set; }
        public virtual Site Site { get; set; }
    }
    
    public class QuicklyReplyCategory: BaseModel
    {
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        [Required]
        public Guid StaffId { get; set; }

        /// <summary>
        /// Sort key stored as a long, and nothing here keeps it unique among one staff member's
        /// categories.
        /// </summary>
        [Required]
        public long NumericalOrder { get; set; }

        public virtual Staff Staff { get; set; }

        /// <summary>
        /// EF Core pairs this collection by convention with QuicklyReplyItem.QuicklyReplyCategory
        /// and its QuicklyReplyCategoryId foreign key.
        /// </summary>
        public virtual ICollection<QuicklyReplyItem> QuicklyReply { get; set; }
    }

    public class QuicklyReplyItem : BaseModel
    {
        [Required]
        public Guid QuicklyReplyCategoryId { get; set; }

        /// <summary>
        /// Stored separately from the category's StaffId; nothing in this file keeps the two equal.
        /// </summary>
        [Required]
        public Guid StaffId { get; set; }

        [Required]
        public long NumericalOrder { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        [Required]
        [MaxLength(1000)]
        public string Content { get; set; }

        /// <summary>
        /// Optional text of up to 50 characters. Nothing here checks its format or that it is
        /// unique.
        /// </summary>
        [MaxLength(50)]
        public string HotKey { get; set; }

        public virtual QuicklyReplyCategory QuicklyReplyCategory { get; set; }
    }

    public class RobotExternalApiSettings : BaseModel
    {
        [Required]
        public Guid SiteId { get; set; }

        /// <summary>
        /// No MaxLength is given, so the column uses the provider's unbounded string type and the
        /// value may be null.
        /// </summary>
        public string Url { get; set; }

        public virtual Site Site { get; set; }
    }
    public class RobotItem : BaseModel
    {
        public RobotItem()
        {
        }

        /// <summary>
        /// Same pattern as Organization: EF Core injects its lazy loader through this constructor
        /// when it reads rows, while new RobotItem() leaves it null.
        /// </summary>
        public RobotItem(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader)
        {
            _lazyLoader = lazyLoader;
        }

        private Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _lazyLoader { get; set; }

        [Required]
        public Guid SiteId { get; set; }

        public Guid? ParentId { get; set; }

        /// <summary>
        /// Required but unbounded, like Organization.IdPath, and not built or checked here.
        /// </summary>
        [Required]
        public string IdPath { get; set; }

        [Required]
        [MaxLength(100)]
        public string Title { get; set; }

        [MaxLength(4000)]
        public string Content { get; set; }


        /// <summary>
        /// New instances start as en-US; a value read from the database replaces it.
        /// </summary>
        [Required]
        [MaxLength(20)]
        public string Language { get; set; } = "en-US";

        [Required]
        public long NumericalOrder { get; set; }

        public virtual RobotItem Parent { get; set; }
        private ICollection<RobotItem> _children;
        public ICollection<RobotItem> Children
        {
            // Same lazy load as Organization.Children: the first read with a loader fills
            // _children, and reads without one return null until the collection is assigned.
            get => _children ?? _lazyLoader?.Load(this, ref _children);
            set => _children = value;
        }

        public virtual Site Site { get; set; }
    }
}

/*
 * EF Core context for the app: the Identity tables for User plus one DbSet per entity, with column
 * lengths, decimal precision, database defaults and relationships set in OnModelCreating. The
 * static constructor puts Npgsql into legacy timestamp handling before any context exists, which
 * governs how every DateTime column is mapped. Most entities' Status columns default to
 * RecordStatus.Active in the database, and repositories such as CurrencyRepository skip rows
 * marked Deleted.
 */
using ExpSplit.Entities;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.DataLayer;

public class DataContext : IdentityDbContext<User>
{
    /// <summary>
    /// Runs once per process before the first DataContext; without the switch, Npgsql maps DateTime
    /// to timestamp with time zone and rejects writing values whose Kind is not Utc.
    /// </summary>
    static DataContext()
    {
        // DateTime columns are "timestamp without time zone"
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
    }

    /// <summary>
    /// Takes non-generic options, which AddDbContext in Program supplies.
    /// </summary>
    public DataContext(DbContextOptions options) : base(options)
    {
    }

    public DbSet<ApiCallCount> ApiCallCounts { get; set; }
    public virtual DbSet<Currency> Currencies { get; set; }
    public DbSet<ExchangeRate> ExchangeRates { get; set; }
    public virtual DbSet<Expense> Expenses { get; set; }
    public virtual DbSet<ExpenseCategory> ExpenseCategories { get; set; }
    public DbSet<ExpenseParticipant> ExpenseParticipants { get; set; }
    public DbSet<ExpenseSettlement> ExpenseSettlements { get; set; }
    public virtual DbSet<Feedback> Feedbacks { get; set; }
    public virtual DbSet<Language> Languages { get; set; }
    public virtual DbSet<Lend> Lends { get; set; }
    public DbSet<LendSettlement> LendSettlements { get; set; }
    public virtual DbSet<Notification> Notifications { get; set; }
    public virtual DbSet<UserContact> UserContacts { get; set; }
    public DbSet<UserGroup> UserGroups { get; set; }
    public DbSet<UserGroupMember> UserGroupMembers { get; set; }
    public virtual DbSet<UserSetting> UserSettings { get; set; }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Must come first: it configures the Identity entities and their keys, and without it the
        // model fails to build.
        base.OnModelCreating(builder);

        builder.Entity<ApiCallCount>(b =>
        {
            b.Property(x => x.Path).HasMaxLength(150);
            b.Property(x => x.Method).HasMaxLength(30);
            b.Property(x => x.Count).HasDefaultValue(0);
        });
        builder.Entity<Currency>(b =>
        {
            b.Property(x => x.Symbol).HasMaxLength(10);
            b.Property(x => x.Title).HasMaxLength(30);
        });
        builder.Entity<Expense>(b =>
        {
            // numeric(8,2) holds up to 8 digits with 2 after the point, so the largest amount is
            // 999999.99; larger values make PostgreSQL reject the write, and extra decimals are
            // rounded to 2 places.
            b.Property(x => x.Amount).HasColumnType("numeric(8,2)");
            b.Property(x => x.Description).HasMaxLength(300);
            // With a database default, EF omits Status on insert when it holds the enum's default
            // value, and the column then takes Active; any other value is written as given.
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
            // NoAction makes the database refuse to delete a UserGroup that expenses still point
            // to, rather than cascading to them.
            b.HasOne(x => x.UserGroup).WithMany().HasForeignKey(x => x.UserGroupId).OnDelete(DeleteBehavior.NoAction);
        });
        builder.Entity<ExpenseCategory>(b =>
        {
            b.Property(x => x.Name).HasMaxLength(50);
            b.Property(x => x.Icon).HasMaxLength(50);
            b.Property(x => x.Description).HasMaxLength(150);
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
        });
        builder.Entity<ExpenseParticipant>(b =>
        {
            b.Property(x => x.OwedAmount).HasColumnType("numeric(8,2)");
            b.Property(x => x.Share).HasColumnType("numeric(8,2)");
        });
        builder.Entity<ExpenseSettlement>(b =>
        {
            b.Property(x => x.SettlementAmount).HasColumnType("numeric(8,2)");
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
        });
        builder.Entity<Feedback>(b => b.Property(x => x.Description).HasMaxLength(100));
        builder.Entity<Language>(b =>
        {
            b.Property(x => x.Symbol).HasMaxLength(10);
            b.Property(x => x.Title).HasMaxLength(30);
        });
        builder.Entity<Lend>(b =>
        {
            b.Property(x => x.Amount).HasColumnType("numeric(8,2)");
            b.Property(x => x.Description).HasMaxLength(300);
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
            // Explicit foreign keys are needed because Lend has two links to User and two to
            // UserContact, which EF cannot pair by convention.
            b.HasOne(x => x.LenderUser).WithMany().HasForeignKey(x => x.LenderUserId);
            b.HasOne(x => x.BorrowerUser).WithMany().HasForeignKey(x => x.BorrowerUserId);
            b.HasOne(x => x.LenderUserContact).WithMany().HasForeignKey(x => x.LenderUserContactId);
            b.HasOne(x => x.BorrowerUserContact).WithMany().HasForeignKey(x => x.BorrowerUserContactId);
        });
        builder.Entity<LendSettlement>(b =>
        {
            b.Property(x => x.SettlementAmount).HasColumnType("numeric(8,2)");
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
        });
        builder.Entity<Notification>(b =>
        {
            b.Property(x => x.Message).HasMaxLength(150);
            b.Property(x => x.Type).HasDefaultValue(NotificationType.New);
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
        });
        builder.Entity<UserContact>(b =>
        {
            b.Property(x => x.ContactId).HasMaxLength(150);
            b.Property(x => x.FirstName).HasMaxLength(150);
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
            // Same reason as for Lend: UserContact points to User twice, once for the owner and
            // once for the contact's account.
            b.HasOne(x => x.User).WithMany().HasForeignKey(x => x.UserId);
            b.HasOne(x => x.ContactUser).WithMany().HasForeignKey(x => x.ContactUserId);
        });
        builder.Entity<UserGroup>(b =>
        {
            b.Property(x => x.Name).HasMaxLength(100);
            b.Property(x => x.Description).HasMaxLength(256);
            b.Property(x => x.Status).HasDefaultValue(RecordStatus.Active);
        });
        // EF writes nothing for a null Theme on insert, so the database fills in "Light".
        builder.Entity<UserSetting>(b => b.Property(x => x.Theme).HasDefaultValue("Light"));
    }
}

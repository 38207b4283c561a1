/*
 * Schema migration for the PostgreSQL database behind DataContext. Up drops the two
 * rate-multiplier columns from LendSettlements, narrows both SettlementAmount columns to
 * numeric(8,2), and adds an index plus a cascading foreign key from
 * ExpenseSettlements.ExpenseParticipantId to ExpenseParticipants.Id. Down runs the inverse steps
 * in reverse order, so the foreign key goes before its index and the dropped columns come back as
 * nullable and empty. BuildTargetModel describes every entity as it stands once Up has run, then
 * wires relationships and collection navigations in later blocks that reuse the same entity names.
 * The migration runner chooses between Up and Down, and neither method keeps state of its own.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace ExpSplit.DataLayer.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DataContext))]
  [Migration("20231008082402_PriceLimitUpdate")]
  public class PriceLimitUpdate: Migration {
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder) {
      // Dropping the column throws away its value in every LendSettlements row. Down adds it back
      // as a nullable column, so after a rollback every existing row holds NULL here instead of
      // the old multiplier. In the target model the borrower and lender multipliers remain on
      // Lends. The discard assignment only drops the operation builder that each MigrationBuilder
      // call returns, and the same pattern runs through the whole file.
      _ = migrationBuilder.DropColumn(
          name: "BorrowerDefaultRateMultiplier",
          table: "LendSettlements");

      // Same data loss as the previous drop. The lender multiplier is gone from LendSettlements
      // after Up, and Down brings back only an empty nullable column.
      _ = migrationBuilder.DropColumn(
          name: "LenderDefaultRateMultiplier",
          table: "LendSettlements");

      // numeric(8,2) allows 8 digits in total with 2 after the point, so the largest absolute
      // value is 999999.99. When this runs on existing rows, PostgreSQL rounds extra decimals, so
      // 12.345 is stored as 12.35, and it fails the whole ALTER if any row holds 1000000 or more.
      // After Up, new inserts above that limit also fail with a numeric overflow error. nullable:
      // false keeps the column NOT NULL as before.
      _ = migrationBuilder.AlterColumn<decimal>(
          name: "SettlementAmount",
          table: "LendSettlements",
          type: "numeric(8,2)",
          nullable: false,
          oldClrType: typeof(decimal),
          oldType: "numeric");

      // Applies the same precision and scale to expense settlements, in line with Expense.Amount,
      // OwedAmount and Share in the target model. The rounding and overflow rules from the
      // LendSettlements change apply here in the same way.
      _ = migrationBuilder.AlterColumn<decimal>(
          name: "SettlementAmount",
          table: "ExpenseSettlements",
          type: "numeric(8,2)",
          nullable: false,
          oldClrType: typeof(decimal),
          oldType: "numeric");

      // The index is created before the foreign key that uses the same column. With it, looking up
      // settlements by participant, and the cascading delete below, can find matching rows without
      // scanning the table. Its name matches the HasIndex("ExpenseParticipantId") entry for
      // ExpenseSettlement in the target model.
      _ = migrationBuilder.CreateIndex(
          name: "IX_ExpenseSettlements_ExpenseParticipantId",
          table: "ExpenseSettlements",
          column: "ExpenseParticipantId");

      // Adding the constraint makes PostgreSQL check existing data. If any ExpenseSettlements row
      // holds an ExpenseParticipantId with no matching ExpenseParticipants.Id, the migration fails
      // at this step. With Cascade, deleting a participant also deletes all of its settlements in
      // the same statement. This matches the required relationship from ExpenseSettlement to
      // ExpenseParticipant in the target model.
      _ = migrationBuilder.AddForeignKey(
          name: "FK_ExpenseSettlements_ExpenseParticipants_ExpenseParticipantId",
          table: "ExpenseSettlements",
          column: "ExpenseParticipantId",
          principalTable: "ExpenseParticipants",
          principalColumn: "Id",
          onDelete: ReferentialAction.Cascade);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder) {
      // Down undoes Up in reverse. The constraint is removed first, while the index it was created
      // alongside still exists, and the index goes next.
      _ = migrationBuilder.DropForeignKey(
          name: "FK_ExpenseSettlements_ExpenseParticipants_ExpenseParticipantId",
          table: "ExpenseSettlements");

      // Once the foreign key is gone, nothing else in this migration depends on the index, so
      // dropping it leaves ExpenseSettlements as it was before Up.
      _ = migrationBuilder.DropIndex(
          name: "IX_ExpenseSettlements_ExpenseParticipantId",
          table: "ExpenseSettlements");

      // Widens SettlementAmount back to unbounded numeric. Values that Up rounded to two decimals
      // stay rounded, because widening the type does not restore digits that were already lost.
      _ = migrationBuilder.AlterColumn<decimal>(
          name: "SettlementAmount",
          table: "LendSettlements",
          type: "numeric",
          nullable: false,
          oldClrType: typeof(decimal),
          oldType: "numeric(8,2)");

      // The column is added back as nullable with no default, so every existing LendSettlements
      // row gets NULL. The values dropped in Up are not recovered.
      _ = migrationBuilder.AddColumn<decimal>(
          name: "BorrowerDefaultRateMultiplier",
          table: "LendSettlements",
          type: "numeric",
          nullable: true);

      // Same as the borrower column: nullable, no default, and NULL in all existing rows after the
      // rollback.
      _ = migrationBuilder.AddColumn<decimal>(
          name: "LenderDefaultRateMultiplier",
          table: "LendSettlements",
          type: "numeric",
          nullable: true);

      // Reverts the ExpenseSettlements amount to unbounded numeric. This step is the last in Down
      // even though it is the second alteration in Up. Each step touches a different column, so
      // none of them depends on the others having run first.
      _ = migrationBuilder.AlterColumn<decimal>(
          name: "SettlementAmount",
          table: "ExpenseSettlements",
          type: "numeric",
          nullable: false,
          oldClrType: typeof(decimal),
          oldType: "numeric(8,2)");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder) {
      // MaxIdentifierLength 63 is PostgreSQL's limit on identifier length. EF Core uses it to
      // shorten generated names for keys, indexes and constraints so they fit. ProductVersion
      // records which EF Core version produced this model description.
      _ = modelBuilder
                .HasAnnotation("ProductVersion", "6.0.14")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

      // Sets the default for integer keys to PostgreSQL identity columns of the BY DEFAULT kind.
      // The database fills the Id when an insert leaves it out, but an explicit Id is still
      // accepted. Each integer-keyed entity below repeats this setting for its own Id property.
      _ = NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

      // The user entity maps to AspNetUsers. Its Id is a text key with no value generation, so a
      // value must be set before the row is saved; the database never fills it.
      _ = modelBuilder.Entity("ExpSplit.DataLayer.User", b => {
        _ = b.Property<string>("Id")
                        .HasColumnType("text");

        _ = b.Property<int>("AccessFailedCount")
                        .HasColumnType("integer");

        // As a concurrency token, ConcurrencyStamp is added to the WHERE clause of EF Core's
        // UPDATE and DELETE statements. If another writer changed it first, no row matches and EF
        // Core raises a concurrency exception instead of overwriting that change.
        _ = b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .HasColumnType("text");

        // DateTime values here use timestamp without time zone, so no offset is stored. LockoutEnd
        // below is the one timestamp on this entity stored with time zone.
        _ = b.Property<DateTime>("CreatedOn")
                        .HasColumnType("timestamp without time zone");

        // character varying(256) makes PostgreSQL reject any longer email with an error rather
        // than cutting it short. The normalized email and user name columns have the same limit.
        _ = b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

        _ = b.Property<bool>("EmailConfirmed")
                        .HasColumnType("boolean");

        _ = b.Property<string>("FirstName")
                        .HasColumnType("text");

        _ = b.Property<string>("ImgSrc")
                        .HasColumnType("text");

        _ = b.Property<DateTime?>("LastContactSync")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<DateTime?>("LastLogOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<string>("LastName")
                        .HasColumnType("text");

        _ = b.Property<bool>("LockoutEnabled")
                        .HasColumnType("boolean");

        // LockoutEnd is a nullable DateTimeOffset stored as timestamp with time zone. NULL means
        // no lockout end is recorded.
        _ = b.Property<DateTimeOffset?>("LockoutEnd")
                        .HasColumnType("timestamp with time zone");

        _ = b.Property<string>("NormalizedEmail")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

        _ = b.Property<string>("NormalizedUserName")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

        _ = b.Property<string>("PasswordHash")
                        .HasColumnType("text");

        _ = b.Property<string>("PhoneNumber")
                        .HasColumnType("text");

        _ = b.Property<bool>("PhoneNumberConfirmed")
                        .HasColumnType("boolean");

        _ = b.Property<string>("PhoneVerificationCode")
                        .HasColumnType("text");

        _ = b.Property<string>("SecurityStamp")
                        .HasColumnType("text");

        _ = b.Property<int>("Status")
                        .HasColumnType("integer");

        _ = b.Property<bool>("TwoFactorEnabled")
                        .HasColumnType("boolean");

        _ = b.Property<string>("UserName")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

        _ = b.HasKey("Id");

        // EmailIndex is not unique, so the database allows two users with the same
        // NormalizedEmail. UserNameIndex is unique, so a second user with the same
        // NormalizedUserName fails on insert. PostgreSQL still accepts any number of NULLs in a
        // unique index.
        _ = b.HasIndex("NormalizedEmail")
                        .HasDatabaseName("EmailIndex");

        _ = b.HasIndex("NormalizedUserName")
                        .IsUnique()
                        .HasDatabaseName("UserNameIndex");

        // Passing a null schema keeps the table in the connection's default schema. Every ToTable
        // call in this model does the same.
        _ = b.ToTable("AspNetUsers", (string)null);
      });

      // Holds a Count per Method and Path pair. The model declares no index or uniqueness on
      // Method and Path, so nothing at the database level stops duplicate pairs.
      _ = modelBuilder.Entity("ExpSplit.Entities.ApiCallCount", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        // Because Count has a database default and is marked ValueGeneratedOnAdd, EF Core leaves
        // it out of the INSERT when the property still holds the CLR default. An int of 0 is
        // omitted, and the database then stores its default, which is also 0.
        _ = b.Property<int>("Count")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(0);

        // Method is NOT NULL and limited to 30 characters, and Path to 150. Longer strings make
        // PostgreSQL reject the insert or update.
        _ = b.Property<string>("Method")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)");

        _ = b.Property<string>("Path")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)");

        _ = b.HasKey("Id");

        _ = b.ToTable("ApiCallCounts", (string)null);
      });

      // Currencies are referenced by Expenses, Lends and UserSettings through required, cascading
      // relationships declared further down.
      _ = modelBuilder.Entity("ExpSplit.Entities.Currency", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<bool>("IsPrimary")
                        .HasColumnType("boolean");

        _ = b.Property<int>("Status")
                        .HasColumnType("integer");

        _ = b.Property<string>("Symbol")
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)");

        _ = b.Property<string>("Title")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)");

        _ = b.HasKey("Id");

        _ = b.ToTable("Currencies", (string)null);
      });

      // Price is unbounded numeric, unlike the two-decimal money columns. This model declares no
      // index or relationship on ExchangeRate.CurrencyId.
      _ = modelBuilder.Entity("ExpSplit.Entities.ExchangeRate", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<int>("CurrencyId")
                        .HasColumnType("integer");

        _ = b.Property<DateTime>("Date")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<decimal>("Price")
                        .HasColumnType("numeric");

        _ = b.HasKey("Id");

        _ = b.ToTable("ExchangeRates", (string)null);
      });

      // Expense carries required links to a currency and a category, an optional link to a user
      // group, and a collection of participants. All of these are configured in the relationship
      // blocks below.
      _ = modelBuilder.Entity("ExpSplit.Entities.Expense", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        // numeric(8,2) gives the same 999999.99 ceiling and two-decimal rounding that Up now
        // applies to settlement amounts.
        _ = b.Property<decimal>("Amount")
                        .HasColumnType("numeric(8,2)");

        _ = b.Property<DateTime>("CreatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<int>("CurrencyId")
                        .HasColumnType("integer");

        // Nullable, unbounded numeric. This kind of multiplier remains on Expenses and
        // ExpenseSettlements, while Up removed the two on LendSettlements.
        _ = b.Property<decimal?>("DefaultRateMultiplier")
                        .HasColumnType("numeric");

        _ = b.Property<string>("Description")
                        .HasMaxLength(300)
                        .HasColumnType("character varying(300)");

        _ = b.Property<int>("ExpenseCategoryId")
                        .HasColumnType("integer");

        _ = b.Property<DateTime>("ExpenseDate")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<bool>("SplitEqually")
                        .HasColumnType("boolean");

        // The database default applies only when EF Core leaves the column out of the INSERT,
        // which it does when Status still holds the CLR default. An entity saved with Status 0 is
        // inserted as 2, so 0 cannot be stored through an insert. Every other Status column with
        // HasDefaultValue(2) follows the same rule.
        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        // Being a nullable int, UserGroupId makes the UserGroup relationship optional, and an
        // expense can exist without a group.
        _ = b.Property<int?>("UserGroupId")
                        .HasColumnType("integer");

        _ = b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        // Each index on a foreign key column lets joins and cascading deletes from the principal
        // table find dependent expenses without a full scan.
        _ = b.HasIndex("CurrencyId");

        _ = b.HasIndex("ExpenseCategoryId");

        _ = b.HasIndex("UserGroupId");

        _ = b.ToTable("Expenses", (string)null);
      });

      // UserId is nullable text here, so a category row does not need an owning user.
      _ = modelBuilder.Entity("ExpSplit.Entities.ExpenseCategory", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("Description")
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)");

        _ = b.Property<string>("Icon")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

        _ = b.Property<string>("Name")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        _ = b.Property<string>("UserId")
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.ToTable("ExpenseCategories", (string)null);
      });

      // Both UserContactId and UserId are nullable. The model does not require either of them to
      // be set, and neither has a relationship declared.
      _ = modelBuilder.Entity("ExpSplit.Entities.ExpenseParticipant", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<int>("ExpenseId")
                        .HasColumnType("integer");

        _ = b.Property<decimal>("OwedAmount")
                        .HasColumnType("numeric(8,2)");

        // The CLR type is nullable, but IsRequired makes the column NOT NULL. Saving a participant
        // whose Share is null therefore fails at the database.
        _ = b.Property<decimal?>("Share")
                        .IsRequired()
                        .HasColumnType("numeric(8,2)");

        _ = b.Property<int?>("UserContactId")
                        .HasColumnType("integer");

        _ = b.Property<string>("UserId")
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.HasIndex("ExpenseId");

        _ = b.ToTable("ExpenseParticipants", (string)null);
      });

      // This description of ExpenseSettlement is what Up brings the database to. SettlementAmount
      // is numeric(8,2), and ExpenseParticipantId is indexed and tied to ExpenseParticipants.
      _ = modelBuilder.Entity("ExpSplit.Entities.ExpenseSettlement", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("CreatedBy")
                        .HasColumnType("text");

        _ = b.Property<DateTime>("CreatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<decimal?>("DefaultRateMultiplier")
                        .HasColumnType("numeric");

        _ = b.Property<string>("Description")
                        .HasColumnType("text");

        _ = b.Property<int>("ExpenseParticipantId")
                        .HasColumnType("integer");

        // Matches the AlterColumn in Up, so the model and the database agree on two-decimal
        // precision.
        _ = b.Property<decimal>("SettlementAmount")
                        .HasColumnType("numeric(8,2)");

        _ = b.Property<DateTime>("SettlementDate")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        _ = b.HasKey("Id");

        // Corresponds to the IX_ExpenseSettlements_ExpenseParticipantId index that Up creates.
        _ = b.HasIndex("ExpenseParticipantId");

        _ = b.ToTable("ExpenseSettlements", (string)null);
      });

      // UserId is required here, while CreatedBy is optional text.
      _ = modelBuilder.Entity("ExpSplit.Entities.Feedback", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("CreatedBy")
                        .HasColumnType("text");

        _ = b.Property<DateTime>("CreatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<string>("Description")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)");

        _ = b.Property<decimal>("Rate")
                        .HasMaxLength(10)
                        .HasColumnType("numeric");

        _ = b.Property<int>("Status")
                        .HasColumnType("integer");

        _ = b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.ToTable("Feedbacks", (string)null);
      });

      // Languages are referenced by UserSettings through a required, cascading relationship
      // declared below.
      _ = modelBuilder.Entity("ExpSplit.Entities.Language", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<int>("Status")
                        .HasColumnType("integer");

        _ = b.Property<string>("Symbol")
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)");

        _ = b.Property<string>("Title")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)");

        _ = b.HasKey("Id");

        _ = b.ToTable("Languages", (string)null);
      });

      // Lend keeps both BorrowerDefaultRateMultiplier and LenderDefaultRateMultiplier as nullable
      // numeric, even though Up removed the columns with those names from LendSettlements.
      _ = modelBuilder.Entity("ExpSplit.Entities.Lend", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<decimal>("Amount")
                        .HasColumnType("numeric(8,2)");

        _ = b.Property<decimal?>("BorrowerDefaultRateMultiplier")
                        .HasColumnType("numeric");

        _ = b.Property<int?>("BorrowerUserContactId")
                        .HasColumnType("integer");

        _ = b.Property<string>("BorrowerUserId")
                        .HasColumnType("text");

        _ = b.Property<string>("CreatedBy")
                        .HasColumnType("text");

        _ = b.Property<DateTime>("CreatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<int>("CurrencyId")
                        .HasColumnType("integer");

        _ = b.Property<string>("Description")
                        .HasMaxLength(300)
                        .HasColumnType("character varying(300)");

        _ = b.Property<DateTime>("DueDate")
                        .HasColumnType("timestamp without time zone");

        // IsLender is a plain boolean with no default, so EF Core always writes it on insert.
        _ = b.Property<bool>("IsLender")
                        .HasColumnType("boolean");

        _ = b.Property<DateTime>("LendDate")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<decimal?>("LenderDefaultRateMultiplier")
                        .HasColumnType("numeric");

        _ = b.Property<int?>("LenderUserContactId")
                        .HasColumnType("integer");

        _ = b.Property<string>("LenderUserId")
                        .HasColumnType("text");

        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        _ = b.Property<string>("UpdatedBy")
                        .HasColumnType("text");

        _ = b.Property<DateTime?>("UpdatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.HasKey("Id");

        _ = b.HasIndex("CurrencyId");

        _ = b.ToTable("Lends", (string)null);
      });

      // LendSettlement no longer has the two multiplier properties, which matches the DropColumn
      // calls at the start of Up.
      _ = modelBuilder.Entity("ExpSplit.Entities.LendSettlement", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("CreatedBy")
                        .HasColumnType("text");

        _ = b.Property<DateTime>("CreatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<string>("Description")
                        .HasColumnType("text");

        _ = b.Property<int>("LendId")
                        .HasColumnType("integer");

        // Matches the numeric(8,2) change that Up makes to this column.
        _ = b.Property<decimal>("SettlementAmount")
                        .HasColumnType("numeric(8,2)");

        _ = b.Property<DateTime>("SettlementDate")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        _ = b.HasKey("Id");

        _ = b.HasIndex("LendId");

        _ = b.ToTable("LendSettlements", (string)null);
      });

      // Subject, RedirectTo and UserId are NOT NULL. Message is limited to 150 characters, and the
      // parameter columns are unbounded optional text.
      _ = modelBuilder.Entity("ExpSplit.Entities.Notification", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        // Although the CLR type is nullable, IsRequired makes the column NOT NULL, so a
        // notification saved without CreatedOn is rejected.
        _ = b.Property<DateTime?>("CreatedOn")
                        .IsRequired()
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<string>("ImageSrc")
                        .HasColumnType("text");

        _ = b.Property<string>("Message")
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)");

        _ = b.Property<string>("MessageParams")
                        .HasColumnType("text");

        _ = b.Property<string>("RedirectTo")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.Property<bool>("Seen")
                        .HasColumnType("boolean");

        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        _ = b.Property<string>("Subject")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.Property<string>("SubjectParams")
                        .HasColumnType("text");

        // The same sentinel rule as Status applies here. A Type of 0 on insert is left out of the
        // INSERT, and the row gets 10 from the database.
        _ = b.Property<int>("Type")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(10);

        _ = b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.ToTable("Notifications", (string)null);
      });

      // ContactId and FirstName are capped at 150 characters. UserId is the only required string
      // on this entity.
      _ = modelBuilder.Entity("ExpSplit.Entities.UserContact", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("ContactId")
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)");

        _ = b.Property<string>("ContactUserId")
                        .HasColumnType("text");

        _ = b.Property<string>("Email")
                        .HasColumnType("text");

        _ = b.Property<string>("FirstName")
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)");

        _ = b.Property<string>("Image")
                        .HasColumnType("text");

        _ = b.Property<string>("LastName")
                        .HasColumnType("text");

        _ = b.Property<string>("PhoneNumber")
                        .HasColumnType("text");

        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        _ = b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.ToTable("UserContacts", (string)null);
      });

      // CreatedBy is required, while UpdatedBy and UpdatedOn stay null until something sets them.
      // Members are linked from UserGroupMembers with cascade delete.
      _ = modelBuilder.Entity("ExpSplit.Entities.UserGroup", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.Property<DateTime>("CreatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<string>("Description")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

        _ = b.Property<string>("Name")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)");

        _ = b.Property<int>("Status")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(2);

        _ = b.Property<string>("UpdatedBy")
                        .HasColumnType("text");

        _ = b.Property<DateTime?>("UpdatedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.HasKey("Id");

        _ = b.ToTable("UserGroups", (string)null);
      });

      // RemovedBy and RemovedOn are nullable. Removing a member can therefore be recorded on the
      // row, while deleting the UserGroups row deletes the member rows outright.
      _ = modelBuilder.Entity("ExpSplit.Entities.UserGroupMember", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("JoinedBy")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.Property<DateTime>("JoinedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<string>("RemovedBy")
                        .HasColumnType("text");

        _ = b.Property<DateTime?>("RemovedOn")
                        .HasColumnType("timestamp without time zone");

        _ = b.Property<int?>("UserContactId")
                        .HasColumnType("integer");

        _ = b.Property<int>("UserGroupId")
                        .HasColumnType("integer");

        _ = b.Property<string>("UserId")
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.HasIndex("UserGroupId");

        _ = b.ToTable("UserGroupMembers", (string)null);
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.UserSetting", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<int>("CurrencyId")
                        .HasColumnType("integer");

        _ = b.Property<int>("LanguageId")
                        .HasColumnType("integer");

        // Stored as bigint, with NULL meaning no value has been recorded.
        _ = b.Property<long?>("LastSmsSyncDate")
                        .HasColumnType("bigint");

        _ = b.Property<bool>("SmsAutoSync")
                        .HasColumnType("boolean");

        // Theme is NOT NULL with a database default. When the property is null on insert, EF Core
        // omits it and the row gets "Light".
        _ = b.Property<string>("Theme")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("text")
                        .HasDefaultValue("Light");

        _ = b.Property<string>("UserId")
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.HasIndex("CurrencyId");

        _ = b.HasIndex("LanguageId");

        _ = b.ToTable("UserSettings", (string)null);
      });

      // Identity roles map to AspNetRoles with a text key that must be supplied, as with users.
      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityRole", b => {
        _ = b.Property<string>("Id")
                        .HasColumnType("text");

        _ = b.Property<string>("ConcurrencyStamp")
                        .IsConcurrencyToken()
                        .HasColumnType("text");

        _ = b.Property<string>("Name")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

        _ = b.Property<string>("NormalizedName")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

        _ = b.HasKey("Id");

        // A unique index means two roles cannot share a NormalizedName. Creating a duplicate fails
        // at the database.
        _ = b.HasIndex("NormalizedName")
                        .IsUnique()
                        .HasDatabaseName("RoleNameIndex");

        _ = b.ToTable("AspNetRoles", (string)null);
      });

      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityRoleClaim<string>", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("ClaimType")
                        .HasColumnType("text");

        _ = b.Property<string>("ClaimValue")
                        .HasColumnType("text");

        _ = b.Property<string>("RoleId")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.HasIndex("RoleId");

        _ = b.ToTable("AspNetRoleClaims", (string)null);
      });

      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserClaim<string>", b => {
        _ = b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

        _ = NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("Id"));

        _ = b.Property<string>("ClaimType")
                        .HasColumnType("text");

        _ = b.Property<string>("ClaimValue")
                        .HasColumnType("text");

        _ = b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text");

        _ = b.HasKey("Id");

        _ = b.HasIndex("UserId");

        _ = b.ToTable("AspNetUserClaims", (string)null);
      });

      // External logins have no surrogate Id. The composite key set below identifies each row.
      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserLogin<string>", b => {
        _ = b.Property<string>("LoginProvider")
                        .HasColumnType("text");

        _ = b.Property<string>("ProviderKey")
                        .HasColumnType("text");

        _ = b.Property<string>("ProviderDisplayName")
                        .HasColumnType("text");

        _ = b.Property<string>("UserId")
                        .IsRequired()
                        .HasColumnType("text");

        // With a composite key on (LoginProvider, ProviderKey), one external account can be linked
        // to at most one user. The separate UserId index serves lookups by user.
        _ = b.HasKey("LoginProvider", "ProviderKey");

        _ = b.HasIndex("UserId");

        _ = b.ToTable("AspNetUserLogins", (string)null);
      });

      // The composite key (UserId, RoleId) lets a user hold each role at most once. Its index
      // starts with UserId, so lookups by role need the separate RoleId index.
      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserRole<string>", b => {
        _ = b.Property<string>("UserId")
                        .HasColumnType("text");

        _ = b.Property<string>("RoleId")
                        .HasColumnType("text");

        _ = b.HasKey("UserId", "RoleId");

        _ = b.HasIndex("RoleId");

        _ = b.ToTable("AspNetUserRoles", (string)null);
      });

      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserToken<string>", b => {
        _ = b.Property<string>("UserId")
                        .HasColumnType("text");

        _ = b.Property<string>("LoginProvider")
                        .HasColumnType("text");

        _ = b.Property<string>("Name")
                        .HasColumnType("text");

        _ = b.Property<string>("Value")
                        .HasColumnType("text");

        // A token is identified by user, provider and name together, so each user keeps at most
        // one value per provider and token name.
        _ = b.HasKey("UserId", "LoginProvider", "Name");

        _ = b.ToTable("AspNetUserTokens", (string)null);
      });

      // Relationships are configured in a second pass over the entities. EF Core merges these
      // blocks with the property definitions above, so Expense is described by both.
      _ = modelBuilder.Entity("ExpSplit.Entities.Expense", b => {
        // Required and cascading, so deleting a currency deletes its expenses. Through the
        // participant and settlement cascades, it also deletes their participants and settlements.
        _ = b.HasOne("ExpSplit.Entities.Currency", "Currency")
                        .WithMany()
                        .HasForeignKey("CurrencyId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

        _ = b.HasOne("ExpSplit.Entities.ExpenseCategory", "ExpenseCategory")
                        .WithMany()
                        .HasForeignKey("ExpenseCategoryId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

        // The relationship is optional and declared NoAction. In PostgreSQL this means deleting a
        // group that expense rows still reference fails, rather than removing or changing those
        // expenses.
        _ = b.HasOne("ExpSplit.Entities.UserGroup", "UserGroup")
                        .WithMany()
                        .HasForeignKey("UserGroupId")
                        .OnDelete(DeleteBehavior.NoAction);

        _ = b.Navigation("Currency");

        _ = b.Navigation("ExpenseCategory");

        _ = b.Navigation("UserGroup");
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.ExpenseParticipant", b => {
        // With a null navigation name, ExpenseParticipant has no reference back to Expense; only
        // the Participants collection on Expense exists. Together with the settlement cascade,
        // deleting one expense that has 3 participants with 2 settlements each removes 1 + 3 + 6 =
        // 10 rows.
        _ = b.HasOne("ExpSplit.Entities.Expense", null)
                        .WithMany("Participants")
                        .HasForeignKey("ExpenseId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.ExpenseSettlement", b => {
        // This is the relationship that Up turns into
        // FK_ExpenseSettlements_ExpenseParticipants_ExpenseParticipantId, with the same required
        // and cascade settings.
        _ = b.HasOne("ExpSplit.Entities.ExpenseParticipant", null)
                        .WithMany("Settlements")
                        .HasForeignKey("ExpenseParticipantId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      // Same cascade as Expense: deleting a currency removes its lends, and through the next
      // relationship, their settlements.
      _ = modelBuilder.Entity("ExpSplit.Entities.Lend", b => {
        _ = b.HasOne("ExpSplit.Entities.Currency", "Currency")
                        .WithMany()
                        .HasForeignKey("CurrencyId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

        _ = b.Navigation("Currency");
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.LendSettlement", b => {
        // Deleting a lend removes all of its LendSettlements rows. Only the Lend side has a
        // navigation, named LendSettlements.
        _ = b.HasOne("ExpSplit.Entities.Lend", null)
                        .WithMany("LendSettlements")
                        .HasForeignKey("LendId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.UserGroupMember", b => {
        // Members are owned by their group. Deleting a UserGroups row deletes every
        // UserGroupMembers row that points to it.
        _ = b.HasOne("ExpSplit.Entities.UserGroup", null)
                        .WithMany("Members")
                        .HasForeignKey("UserGroupId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.UserSetting", b => {
        // Both links are required and cascading. Deleting a currency or a language deletes every
        // UserSettings row that references it.
        _ = b.HasOne("ExpSplit.Entities.Currency", "Currency")
                        .WithMany()
                        .HasForeignKey("CurrencyId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

        _ = b.HasOne("ExpSplit.Entities.Language", "Language")
                        .WithMany()
                        .HasForeignKey("LanguageId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

        _ = b.Navigation("Currency");

        _ = b.Navigation("Language");
      });

      // Role claims depend on their role and are removed with it.
      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityRoleClaim<string>", b => {
        _ = b.HasOne("Microsoft.AspNetCore.Identity.IdentityRole", null)
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserClaim<string>", b => {
        // The Identity child tables point at ExpSplit.DataLayer.User rather than the default
        // IdentityUser. Deleting a user cascades to that user's claims, logins, role links and
        // tokens.
        _ = b.HasOne("ExpSplit.DataLayer.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserLogin<string>", b => {
        _ = b.HasOne("ExpSplit.DataLayer.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      // A user-role row has two required parents, and deleting either the role or the user removes
      // the link row.
      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserRole<string>", b => {
        _ = b.HasOne("Microsoft.AspNetCore.Identity.IdentityRole", null)
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

        _ = b.HasOne("ExpSplit.DataLayer.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserToken<string>", b => {
        _ = b.HasOne("ExpSplit.DataLayer.User", null)
                        .WithMany()
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
      });

      // These trailing blocks mark the collections named in the WithMany calls above as
      // navigations on the principal entities. EF Core merges them into the earlier entity
      // definitions.
      _ = modelBuilder.Entity("ExpSplit.Entities.Expense", b => {
        _ = b.Navigation("Participants");
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.ExpenseParticipant", b => {
        _ = b.Navigation("Settlements");
      });

      _ = modelBuilder.Entity("ExpSplit.Entities.Lend", b => {
        _ = b.Navigation("LendSettlements");
      });

      // Completes the UserGroup to UserGroupMember relationship by exposing the Members collection
      // on UserGroup.
      _ = modelBuilder.Entity("ExpSplit.Entities.UserGroup", b => {
        _ = b.Navigation("Members");
      });
    }
  }
}

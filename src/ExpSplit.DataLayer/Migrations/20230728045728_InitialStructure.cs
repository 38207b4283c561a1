/*
 * Creates the full PostgreSQL schema in one migration: 23 tables covering identity users, roles,
 * claims, logins and tokens, plus currencies, languages, exchange rates, expense categories,
 * expenses with participants and settlements, user groups and members, contacts, lends with
 * settlements, notifications, feedback, per-user settings and API call counters. Up first creates
 * tables whose foreign keys point nowhere, then the tables that reference them, then every
 * secondary index; the order matters because a foreign key can only name a table that already
 * exists. Down drops the same 23 tables, dependents before principals, leaving no table behind. EF
 * Core runs Up when the migration is applied and Down when it is reverted.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace ExpSplit.DataLayer.Migrations
{
    /// <inheritdoc />
    public partial class InitialStructure : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ApiCallCounts has no foreign keys; each row pairs a Path of up to 150 characters
            // with a Method of up to 30. No unique index covers (Path, Method), so the database
            // permits several rows for the same pair. Count becomes 0 when an insert leaves it
            // out.
            migrationBuilder.CreateTable(
                name: "ApiCallCounts",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Path = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                    Method = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                    Count = table.Column<int>(type: "integer", nullable: false, defaultValue: 0)
                },
                constraints: table =>
                {
                    // Id uses IdentityByDefaultColumn, i.e. GENERATED BY DEFAULT AS IDENTITY:
                    // PostgreSQL supplies the next value when none is given but also accepts an
                    // explicit Id. An explicit Id does not advance the identity sequence, so after
                    // rows 1 to 3 are inserted by hand the next three generated inserts fail with
                    // duplicate keys. The same holds for every integer Id in this migration.
                    table.PrimaryKey("PK_ApiCallCounts", x => x.Id);
                });

            // AspNetRoles has a text key with no value generation, so the caller must supply Id on
            // insert. Name and NormalizedName are capped at 256 characters and may be null.
            migrationBuilder.CreateTable(
                name: "AspNetRoles",
                columns: table => new
                {
                    Id = table.Column<string>(type: "text", nullable: false),
                    Name = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    NormalizedName = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Created before AspNetRoleClaims and AspNetUserRoles, both of which reference
                    // this key.
                    table.PrimaryKey("PK_AspNetRoles", x => x.Id);
                });

            // AspNetUsers holds the identity columns alongside profile fields such as names, image
            // path, phone verification code, Status and three DateTime columns. Id is text with no
            // database default, so it must be supplied on insert. CreatedOn, LastContactSync and
            // LastLogOn use timestamp without time zone, storing the clock value with no offset;
            // only LockoutEnd, a DateTimeOffset, uses timestamp with time zone. CreatedOn is
            // required while the other two may be null.
            migrationBuilder.CreateTable(
                name: "AspNetUsers",
                columns: table => new
                {
                    Id = table.Column<string>(type: "text", nullable: false),
                    FirstName = table.Column<string>(type: "text", nullable: true),
                    LastName = table.Column<string>(type: "text", nullable: true),
                    ImgSrc = table.Column<string>(type: "text", nullable: true),
                    PhoneVerificationCode = table.Column<string>(type: "text", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    LastContactSync = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    LastLogOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    UserName = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    NormalizedUserName = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    Email = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    NormalizedEmail = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    EmailConfirmed = table.Column<bool>(type: "boolean", nullable: false),
                    PasswordHash = table.Column<string>(type: "text", nullable: true),
                    SecurityStamp = table.Column<string>(type: "text", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "text", nullable: true),
                    PhoneNumber = table.Column<string>(type: "text", nullable: true),
                    PhoneNumberConfirmed = table.Column<bool>(type: "boolean", nullable: false),
                    TwoFactorEnabled = table.Column<bool>(type: "boolean", nullable: false),
                    LockoutEnd = table.Column<DateTimeOffset>(type: "timestamp with time zone", nullable: true),
                    LockoutEnabled = table.Column<bool>(type: "boolean", nullable: false),
                    AccessFailedCount = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // This key is the target of claims, logins, roles, tokens, both UserContacts
                    // references and both Lends user references. Columns such as Expenses.UserId,
                    // Notifications.UserId or UserSettings.UserId also hold user ids but carry no
                    // foreign key, so the database does not check them against this table.
                    table.PrimaryKey("PK_AspNetUsers", x => x.Id);
                });

            // Currencies is a lookup table with a required Symbol of up to 10 characters and Title
            // of up to 30. Nothing in the schema limits IsPrimary to one row or makes Symbol
            // unique, and Status has no default.
            migrationBuilder.CreateTable(
                name: "Currencies",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Symbol = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    Title = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                    IsPrimary = table.Column<bool>(type: "boolean", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // Deleting a currency cascades to the UserSettings, Expenses and Lends rows
                    // that use it, and from there to ExpenseParticipants and LendSettlements.
                    // ExchangeRates rows are untouched because that table has no foreign key to
                    // this one.
                    table.PrimaryKey("PK_Currencies", x => x.Id);
                });

            // ExchangeRates records a Price per CurrencyId and Date. Price is numeric without
            // precision, so it keeps whatever scale is written, e.g. 0.000123 stays exact, unlike
            // the numeric(8,2) amount columns elsewhere. CurrencyId has neither a foreign key nor
            // an index, so the database accepts ids with no matching currency and queries filtered
            // by currency have no index to use.
            migrationBuilder.CreateTable(
                name: "ExchangeRates",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CurrencyId = table.Column<int>(type: "integer", nullable: false),
                    Price = table.Column<decimal>(type: "numeric", nullable: false),
                    Date = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    // Only the primary key is declared; the database does not stop two rates for
                    // the same currency and date.
                    table.PrimaryKey("PK_ExchangeRates", x => x.Id);
                });

            // ExpenseCategories allows UserId to be null or set, and nothing ties it to
            // AspNetUsers. Icon and Name are capped at 50 characters and Description at 150; all
            // three may be null.
            migrationBuilder.CreateTable(
                name: "ExpenseCategories",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<string>(type: "text", nullable: true),
                    Icon = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    Name = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    Description = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2)
                },
                constraints: table =>
                {
                    // Status becomes 2 when an insert leaves it out; the same default is set on
                    // Notifications, UserGroups, UserContacts, Expenses, Lends, LendSettlements
                    // and ExpenseSettlements. Feedbacks, Currencies, Languages and AspNetUsers
                    // have a required Status with no default, so an insert omitting it there fails
                    // the NOT NULL check.
                    table.PrimaryKey("PK_ExpenseCategories", x => x.Id);
                });

            // Feedbacks stores a required UserId, a Rate and an optional Description of up to 100
            // characters. Rate is numeric without precision, so the database places no range or
            // scale limit on it.
            migrationBuilder.CreateTable(
                name: "Feedbacks",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<string>(type: "text", nullable: false),
                    Rate = table.Column<decimal>(type: "numeric", nullable: false),
                    Description = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    CreatedBy = table.Column<string>(type: "text", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    // No foreign key or index covers UserId here, so deleting a user leaves their
                    // feedback rows in place.
                    table.PrimaryKey("PK_Feedbacks", x => x.Id);
                });

            // Languages has the same shape as Currencies without IsPrimary: required Symbol up to
            // 10 characters, Title up to 30, and a Status with no default.
            migrationBuilder.CreateTable(
                name: "Languages",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Symbol = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    Title = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    // UserSettings references this key with cascade delete, so removing a language
                    // also removes every settings row that points to it.
                    table.PrimaryKey("PK_Languages", x => x.Id);
                });

            // Notifications requires Subject and RedirectTo, and keeps optional SubjectParams,
            // MessageParams, ImageSrc and a Message capped at 150 characters. Type becomes 10 and
            // Status 2 when omitted. CreatedOn is nullable here, unlike the CreatedOn columns of
            // the other tables.
            migrationBuilder.CreateTable(
                name: "Notifications",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Type = table.Column<int>(type: "integer", nullable: false, defaultValue: 10),
                    UserId = table.Column<string>(type: "text", nullable: false),
                    ImageSrc = table.Column<string>(type: "text", nullable: true),
                    Subject = table.Column<string>(type: "text", nullable: false),
                    SubjectParams = table.Column<string>(type: "text", nullable: true),
                    Message = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    MessageParams = table.Column<string>(type: "text", nullable: true),
                    Seen = table.Column<bool>(type: "boolean", nullable: false),
                    RedirectTo = table.Column<string>(type: "text", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // UserId is required but has neither a foreign key nor an index, so lookups of
                    // a user's notifications cannot use an index.
                    table.PrimaryKey("PK_Notifications", x => x.Id);
                });

            // UserGroups requires CreatedBy and CreatedOn, while UpdatedBy and UpdatedOn stay null
            // until written. Name is optional and capped at 100 characters, Description at 256.
            // CreatedBy and UpdatedBy are plain text without foreign keys.
            migrationBuilder.CreateTable(
                name: "UserGroups",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Name = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    Description = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2),
                    CreatedBy = table.Column<string>(type: "text", nullable: false),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    UpdatedBy = table.Column<string>(type: "text", nullable: true),
                    UpdatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // Expenses and UserGroupMembers reference this key; only UserGroupMembers
                    // cascades, while the Expenses reference blocks deleting a group that any
                    // expense still names.
                    table.PrimaryKey("PK_UserGroups", x => x.Id);
                });

            // From here on each table carries foreign keys and is created after the tables it
            // references. AspNetRoleClaims stores optional claim type and value pairs per role.
            migrationBuilder.CreateTable(
                name: "AspNetRoleClaims",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    RoleId = table.Column<string>(type: "text", nullable: false),
                    ClaimType = table.Column<string>(type: "text", nullable: true),
                    ClaimValue = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AspNetRoleClaims", x => x.Id);
                    // Cascade means deleting a role removes its claim rows in the same statement.
                    table.ForeignKey(
                        name: "FK_AspNetRoleClaims_AspNetRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AspNetRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetUserClaims has the same layout as AspNetRoleClaims but is keyed to a user
            // through UserId.
            migrationBuilder.CreateTable(
                name: "AspNetUserClaims",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<string>(type: "text", nullable: false),
                    ClaimType = table.Column<string>(type: "text", nullable: true),
                    ClaimValue = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AspNetUserClaims", x => x.Id);
                    // Deleting a user removes their claim rows through this cascade.
                    table.ForeignKey(
                        name: "FK_AspNetUserClaims_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetUserLogins links an external login provider and the key it issued to a local
            // user, with no surrogate Id.
            migrationBuilder.CreateTable(
                name: "AspNetUserLogins",
                columns: table => new
                {
                    LoginProvider = table.Column<string>(type: "text", nullable: false),
                    ProviderKey = table.Column<string>(type: "text", nullable: false),
                    ProviderDisplayName = table.Column<string>(type: "text", nullable: true),
                    UserId = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key (LoginProvider, ProviderKey) lets a given provider key
                    // belong to only one user, while a user may hold several logins. UserId gets
                    // its own index further down because it is not part of this key.
                    table.PrimaryKey("PK_AspNetUserLogins", x => new { x.LoginProvider, x.ProviderKey });
                    table.ForeignKey(
                        name: "FK_AspNetUserLogins_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetUserRoles is a join table with just two required text columns.
            migrationBuilder.CreateTable(
                name: "AspNetUserRoles",
                columns: table => new
                {
                    UserId = table.Column<string>(type: "text", nullable: false),
                    RoleId = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // The key (UserId, RoleId) rejects assigning the same role to a user twice.
                    // Its leading column already serves lookups by user, so only RoleId receives a
                    // separate index below.
                    table.PrimaryKey("PK_AspNetUserRoles", x => new { x.UserId, x.RoleId });
                    // Both sides cascade: removing either the role or the user removes the
                    // assignment row.
                    table.ForeignKey(
                        name: "FK_AspNetUserRoles_AspNetRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AspNetRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AspNetUserRoles_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetUserTokens stores one optional Value per user, provider and token name.
            migrationBuilder.CreateTable(
                name: "AspNetUserTokens",
                columns: table => new
                {
                    UserId = table.Column<string>(type: "text", nullable: false),
                    LoginProvider = table.Column<string>(type: "text", nullable: false),
                    Name = table.Column<string>(type: "text", nullable: false),
                    Value = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // With UserId leading this three-column key, lookups by user can use the
                    // primary key index, so no separate index is created for this table. Writing a
                    // second token with the same UserId, LoginProvider and Name violates the key
                    // instead of adding a row.
                    table.PrimaryKey("PK_AspNetUserTokens", x => new { x.UserId, x.LoginProvider, x.Name });
                    table.ForeignKey(
                        name: "FK_AspNetUserTokens_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UserContacts holds contact rows owned by UserId. A row has a nullable ContactUserId
            // that can point to a registered account, a ContactUnregisteredUser flag, and its own
            // name, email, phone and image columns; the schema does not require the flag and
            // ContactUserId to agree. ContactTypeId has no foreign key. ContactId and FirstName
            // are capped at 150 characters.
            migrationBuilder.CreateTable(
                name: "UserContacts",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<string>(type: "text", nullable: false),
                    ContactId = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    ContactUserId = table.Column<string>(type: "text", nullable: true),
                    ContactTypeId = table.Column<int>(type: "integer", nullable: true),
                    KnownAs = table.Column<string>(type: "text", nullable: true),
                    ContactUnregisteredUser = table.Column<bool>(type: "boolean", nullable: false),
                    FirstName = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                    LastName = table.Column<string>(type: "text", nullable: true),
                    Email = table.Column<string>(type: "text", nullable: true),
                    PhoneNumber = table.Column<string>(type: "text", nullable: true),
                    Image = table.Column<string>(type: "text", nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserContacts", x => x.Id);
                    // No onDelete is given, so the action is NoAction: PostgreSQL rejects deleting
                    // a user while any contact row still names them as ContactUserId.
                    table.ForeignKey(
                        name: "FK_UserContacts_AspNetUsers_ContactUserId",
                        column: x => x.ContactUserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // UserId cascades, so deleting the owning user removes all of their contacts.
                    // That cascade fails when one of those contacts is still referenced by Lends
                    // or ExpenseParticipants, whose references to this table take no action, so
                    // the user delete is rolled back.
                    table.ForeignKey(
                        name: "FK_UserContacts_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UserSettings stores per-user currency, language, theme and SMS sync choices. Theme
            // becomes the string Light when omitted. LastSmsSyncDate is a bigint, not a timestamp,
            // so its unit is whatever the writer uses. UserId has no foreign key and no unique
            // index, so the database allows more than one settings row per user.
            migrationBuilder.CreateTable(
                name: "UserSettings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<string>(type: "text", nullable: false),
                    CurrencyId = table.Column<int>(type: "integer", nullable: false),
                    LanguageId = table.Column<int>(type: "integer", nullable: false),
                    Theme = table.Column<string>(type: "text", nullable: false, defaultValue: "Light"),
                    SmsAutoSync = table.Column<bool>(type: "boolean", nullable: false),
                    LastSmsSyncDate = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserSettings", x => x.Id);
                    // Deleting a currency or language removes the settings rows that use it,
                    // rather than rejecting the delete.
                    table.ForeignKey(
                        name: "FK_UserSettings_Currencies_CurrencyId",
                        column: x => x.CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_UserSettings_Languages_LanguageId",
                        column: x => x.LanguageId,
                        principalTable: "Languages",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Expenses requires UserId, category and currency, and takes an optional group. Amount
            // is numeric(8,2): eight digits with two after the point, so the largest value is
            // 999999.99; 1000000.00 raises an overflow error and 12.345 is stored as 12.35.
            // DefaultRateMultiplier is nullable numeric without precision.
            migrationBuilder.CreateTable(
                name: "Expenses",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<string>(type: "text", nullable: false),
                    ExpenseCategoryId = table.Column<int>(type: "integer", nullable: false),
                    UserGroupId = table.Column<int>(type: "integer", nullable: true),
                    CurrencyId = table.Column<int>(type: "integer", nullable: false),
                    Description = table.Column<string>(type: "character varying(300)", maxLength: 300, nullable: true),
                    Amount = table.Column<decimal>(type: "numeric(8,2)", nullable: false),
                    SplitEqually = table.Column<bool>(type: "boolean", nullable: false),
                    DefaultRateMultiplier = table.Column<decimal>(type: "numeric", nullable: true),
                    ExpenseDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Image = table.Column<string>(type: "text", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    LastUpdatedBy = table.Column<string>(type: "text", nullable: true),
                    LastUpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Expenses", x => x.Id);
                    // Deleting a currency deletes every expense in it, and through the
                    // ExpenseParticipants cascade also their participant rows.
                    table.ForeignKey(
                        name: "FK_Expenses_Currencies_CurrencyId",
                        column: x => x.CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an expense category likewise cascades to the expenses in it and
                    // their participants.
                    table.ForeignKey(
                        name: "FK_Expenses_ExpenseCategories_ExpenseCategoryId",
                        column: x => x.ExpenseCategoryId,
                        principalTable: "ExpenseCategories",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // UserGroupId is nullable, so an expense need not belong to a group. With no
                    // onDelete the action is NoAction, so a group cannot be deleted while any
                    // expense references it.
                    table.ForeignKey(
                        name: "FK_Expenses_UserGroups_UserGroupId",
                        column: x => x.UserGroupId,
                        principalTable: "UserGroups",
                        principalColumn: "Id");
                });

            // UserGroupMembers records membership of a group with nullable UserId and
            // UserContactId columns; neither has a foreign key, and nothing requires one of them
            // to be set. JoinedBy and JoinedOn are required, while RemovedBy and RemovedOn stay
            // null until written.
            migrationBuilder.CreateTable(
                name: "UserGroupMembers",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserGroupId = table.Column<int>(type: "integer", nullable: false),
                    UserId = table.Column<string>(type: "text", nullable: true),
                    UserContactId = table.Column<int>(type: "integer", nullable: true),
                    JoinedBy = table.Column<string>(type: "text", nullable: false),
                    JoinedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    RemovedBy = table.Column<string>(type: "text", nullable: true),
                    RemovedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserGroupMembers", x => x.Id);
                    // Deleting a group removes its member rows through this cascade.
                    table.ForeignKey(
                        name: "FK_UserGroupMembers_UserGroups_UserGroupId",
                        column: x => x.UserGroupId,
                        principalTable: "UserGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Lends names each side, lender and borrower, by a nullable user id and a nullable
            // contact id, and the schema requires none of the four to be set. Amount is
            // numeric(8,2) with the same 999999.99 ceiling as Expenses.Amount, while the interest,
            // fee and rate multiplier columns are numeric without precision. LendDate and DueDate
            // are required; the schema does not check their order.
            migrationBuilder.CreateTable(
                name: "Lends",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    IsLender = table.Column<bool>(type: "boolean", nullable: false),
                    LenderUserId = table.Column<string>(type: "text", nullable: true),
                    LenderUserContactId = table.Column<int>(type: "integer", nullable: true),
                    BorrowerUserId = table.Column<string>(type: "text", nullable: true),
                    BorrowerUserContactId = table.Column<int>(type: "integer", nullable: true),
                    Description = table.Column<string>(type: "character varying(300)", maxLength: 300, nullable: true),
                    Amount = table.Column<decimal>(type: "numeric(8,2)", nullable: false),
                    LenderInterest = table.Column<decimal>(type: "numeric", nullable: true),
                    BorrowerInterest = table.Column<decimal>(type: "numeric", nullable: true),
                    OtherFee = table.Column<decimal>(type: "numeric", nullable: true),
                    OtherFeeDescription = table.Column<string>(type: "text", nullable: true),
                    BorrowerDefaultRateMultiplier = table.Column<decimal>(type: "numeric", nullable: true),
                    LenderDefaultRateMultiplier = table.Column<decimal>(type: "numeric", nullable: true),
                    LendDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DueDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CurrencyId = table.Column<int>(type: "integer", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2),
                    CreatedBy = table.Column<string>(type: "text", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    UpdatedBy = table.Column<string>(type: "text", nullable: true),
                    UpdatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lends", x => x.Id);
                    // Neither user reference specifies onDelete, so a user named as lender or
                    // borrower on any lend cannot be deleted while that lend exists.
                    table.ForeignKey(
                        name: "FK_Lends_AspNetUsers_BorrowerUserId",
                        column: x => x.BorrowerUserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lends_AspNetUsers_LenderUserId",
                        column: x => x.LenderUserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Currency is the only cascading reference on Lends: deleting a currency
                    // removes its lends and, through LendSettlements, their settlements.
                    table.ForeignKey(
                        name: "FK_Lends_Currencies_CurrencyId",
                        column: x => x.CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // The contact references also take no action, blocking deletion of a contact
                    // that still appears on a lend, including deletion through the cascade from
                    // that contact's owner.
                    table.ForeignKey(
                        name: "FK_Lends_UserContacts_BorrowerUserContactId",
                        column: x => x.BorrowerUserContactId,
                        principalTable: "UserContacts",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lends_UserContacts_LenderUserContactId",
                        column: x => x.LenderUserContactId,
                        principalTable: "UserContacts",
                        principalColumn: "Id");
                });

            // ExpenseParticipants ties an expense to nullable UserId and UserContactId columns;
            // only UserContactId has a foreign key. OwedAmount is required and Share optional,
            // both numeric(8,2), so a share of 33.333 is stored as 33.33.
            migrationBuilder.CreateTable(
                name: "ExpenseParticipants",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ExpenseId = table.Column<int>(type: "integer", nullable: false),
                    UserId = table.Column<string>(type: "text", nullable: true),
                    UserContactId = table.Column<int>(type: "integer", nullable: true),
                    OwedAmount = table.Column<decimal>(type: "numeric(8,2)", nullable: false),
                    Share = table.Column<decimal>(type: "numeric(8,2)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExpenseParticipants", x => x.Id);
                    // Deleting an expense removes its participant rows.
                    table.ForeignKey(
                        name: "FK_ExpenseParticipants_Expenses_ExpenseId",
                        column: x => x.ExpenseId,
                        principalTable: "Expenses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // No onDelete is given, so a contact referenced by any participant row cannot
                    // be deleted while that row exists.
                    table.ForeignKey(
                        name: "FK_ExpenseParticipants_UserContacts_UserContactId",
                        column: x => x.UserContactId,
                        principalTable: "UserContacts",
                        principalColumn: "Id");
                });

            // LendSettlements records settlement amounts against a lend. SettlementAmount is
            // numeric without precision, unlike the numeric(8,2) Lends.Amount, so settlement
            // values keep their full scale.
            migrationBuilder.CreateTable(
                name: "LendSettlements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LendId = table.Column<int>(type: "integer", nullable: false),
                    SettlementAmount = table.Column<decimal>(type: "numeric", nullable: false),
                    BorrowerDefaultRateMultiplier = table.Column<decimal>(type: "numeric", nullable: true),
                    LenderDefaultRateMultiplier = table.Column<decimal>(type: "numeric", nullable: true),
                    SettlementDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2),
                    CreatedBy = table.Column<string>(type: "text", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LendSettlements", x => x.Id);
                    // Removing a lend removes its settlements through this cascade.
                    table.ForeignKey(
                        name: "FK_LendSettlements_Lends_LendId",
                        column: x => x.LendId,
                        principalTable: "Lends",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ExpenseSettlements keys each row to an ExpenseParticipantId, but that column has no
            // foreign key and no index. Nothing in the database removes these rows when the
            // participant row is deleted, including by the expense cascade.
            migrationBuilder.CreateTable(
                name: "ExpenseSettlements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ExpenseParticipantId = table.Column<int>(type: "integer", nullable: false),
                    SettlementAmount = table.Column<decimal>(type: "numeric", nullable: false),
                    SettlementDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    DefaultRateMultiplier = table.Column<decimal>(type: "numeric", nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: false, defaultValue: 2),
                    CreatedBy = table.Column<string>(type: "text", nullable: true),
                    CreatedOn = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    // Created last, though with no foreign keys its place in the order is not
                    // required.
                    table.PrimaryKey("PK_ExpenseSettlements", x => x.Id);
                });

            // Indexes are created once every table exists. PostgreSQL does not index foreign key
            // columns by itself, so these indexes back joins and let cascading or blocked deletes
            // find referencing rows without scanning the child table.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetRoleClaims_RoleId",
                table: "AspNetRoleClaims",
                column: "RoleId");

            // RoleNameIndex is unique on NormalizedName. PostgreSQL treats NULLs as distinct, so
            // several roles with a null NormalizedName are allowed, while two roles with the same
            // non-null NormalizedName are rejected.
            migrationBuilder.CreateIndex(
                name: "RoleNameIndex",
                table: "AspNetRoles",
                column: "NormalizedName",
                unique: true);

            // Supports the cascade from AspNetUsers and loading a user's claims.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetUserClaims_UserId",
                table: "AspNetUserClaims",
                column: "UserId");

            // Needed because UserId is not part of the login table's key.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetUserLogins_UserId",
                table: "AspNetUserLogins",
                column: "UserId");

            // Covers role-side lookups and the role cascade, which the (UserId, RoleId) key cannot
            // serve.
            migrationBuilder.CreateIndex(
                name: "IX_AspNetUserRoles_RoleId",
                table: "AspNetUserRoles",
                column: "RoleId");

            // EmailIndex is not unique, so the database accepts two users with the same
            // NormalizedEmail.
            migrationBuilder.CreateIndex(
                name: "EmailIndex",
                table: "AspNetUsers",
                column: "NormalizedEmail");

            // UserNameIndex is unique: inserting a user whose NormalizedUserName matches an
            // existing one fails, while null values never conflict.
            migrationBuilder.CreateIndex(
                name: "UserNameIndex",
                table: "AspNetUsers",
                column: "NormalizedUserName",
                unique: true);

            // Serves the cascade from Expenses and loading an expense's participants.
            migrationBuilder.CreateIndex(
                name: "IX_ExpenseParticipants_ExpenseId",
                table: "ExpenseParticipants",
                column: "ExpenseId");

            // Lets the NoAction check on contact deletes find participant rows quickly.
            migrationBuilder.CreateIndex(
                name: "IX_ExpenseParticipants_UserContactId",
                table: "ExpenseParticipants",
                column: "UserContactId");

            migrationBuilder.CreateIndex(
                name: "IX_Expenses_CurrencyId",
                table: "Expenses",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_Expenses_ExpenseCategoryId",
                table: "Expenses",
                column: "ExpenseCategoryId");

            // Covers the nullable group reference, used when a group delete checks for expenses.
            migrationBuilder.CreateIndex(
                name: "IX_Expenses_UserGroupId",
                table: "Expenses",
                column: "UserGroupId");

            // Each of the four party columns on Lends gets its own index, since any of them may be
            // looked up or checked on delete.
            migrationBuilder.CreateIndex(
                name: "IX_Lends_BorrowerUserContactId",
                table: "Lends",
                column: "BorrowerUserContactId");

            migrationBuilder.CreateIndex(
                name: "IX_Lends_BorrowerUserId",
                table: "Lends",
                column: "BorrowerUserId");

            migrationBuilder.CreateIndex(
                name: "IX_Lends_CurrencyId",
                table: "Lends",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_Lends_LenderUserContactId",
                table: "Lends",
                column: "LenderUserContactId");

            migrationBuilder.CreateIndex(
                name: "IX_Lends_LenderUserId",
                table: "Lends",
                column: "LenderUserId");

            // Backs the cascade from Lends and loading a lend's settlements.
            migrationBuilder.CreateIndex(
                name: "IX_LendSettlements_LendId",
                table: "LendSettlements",
                column: "LendId");

            // UserContacts references AspNetUsers twice, so both columns are indexed.
            migrationBuilder.CreateIndex(
                name: "IX_UserContacts_ContactUserId",
                table: "UserContacts",
                column: "ContactUserId");

            migrationBuilder.CreateIndex(
                name: "IX_UserContacts_UserId",
                table: "UserContacts",
                column: "UserId");

            migrationBuilder.CreateIndex(
                name: "IX_UserGroupMembers_UserGroupId",
                table: "UserGroupMembers",
                column: "UserGroupId");

            // Both UserSettings foreign keys are indexed; UserId is not.
            migrationBuilder.CreateIndex(
                name: "IX_UserSettings_CurrencyId",
                table: "UserSettings",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_UserSettings_LanguageId",
                table: "UserSettings",
                column: "LanguageId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table also drops its indexes and constraints, so no DropIndex or
            // DropForeignKey calls are needed. Tables that no other table references go first, in
            // any order among themselves, and every row in them is lost.
            migrationBuilder.DropTable(
                name: "ApiCallCounts");

            migrationBuilder.DropTable(
                name: "AspNetRoleClaims");

            migrationBuilder.DropTable(
                name: "AspNetUserClaims");

            migrationBuilder.DropTable(
                name: "AspNetUserLogins");

            migrationBuilder.DropTable(
                name: "AspNetUserRoles");

            migrationBuilder.DropTable(
                name: "AspNetUserTokens");

            // ExchangeRates has no constraints, so it can be dropped at any point.
            migrationBuilder.DropTable(
                name: "ExchangeRates");

            // ExpenseSettlements has no foreign key, so dropping it before ExpenseParticipants is
            // not required.
            migrationBuilder.DropTable(
                name: "ExpenseSettlements");

            migrationBuilder.DropTable(
                name: "Feedbacks");

            migrationBuilder.DropTable(
                name: "LendSettlements");

            migrationBuilder.DropTable(
                name: "Notifications");

            migrationBuilder.DropTable(
                name: "UserGroupMembers");

            migrationBuilder.DropTable(
                name: "UserSettings");

            // AspNetRoles can go now that AspNetRoleClaims and AspNetUserRoles, its only
            // dependents, are gone.
            migrationBuilder.DropTable(
                name: "AspNetRoles");

            // ExpenseParticipants must go before Expenses and UserContacts, which it references.
            migrationBuilder.DropTable(
                name: "ExpenseParticipants");

            // Lends is dropped after LendSettlements and before UserContacts and Currencies.
            migrationBuilder.DropTable(
                name: "Lends");

            migrationBuilder.DropTable(
                name: "Languages");

            // Expenses is dropped before Currencies, ExpenseCategories and UserGroups, which it
            // references.
            migrationBuilder.DropTable(
                name: "Expenses");

            // UserContacts goes after Lends and ExpenseParticipants, which reference it, and
            // before AspNetUsers.
            migrationBuilder.DropTable(
                name: "UserContacts");

            // Currencies goes after UserSettings, Expenses and Lends, which reference it.
            migrationBuilder.DropTable(
                name: "Currencies");

            migrationBuilder.DropTable(
                name: "ExpenseCategories");

            migrationBuilder.DropTable(
                name: "UserGroups");

            // AspNetUsers is dropped last because claims, logins, roles, tokens, UserContacts and
            // Lends reference it; dropping it earlier would fail on those constraints.
            migrationBuilder.DropTable(
                name: "AspNetUsers");
        }
    }
}

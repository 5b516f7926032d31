/*
 * Builds the first schema. It covers the lookup tables (cities, towns, tax offices, types, roles,
 * menu elements, parameter groups and scopes), tenants and users, subscription forms with their
 * attachments, and parameter definitions with their stored values. Each table is created after
 * every table it references. The seed rows then go in with parents first, and the indexes on
 * foreign-key columns come last. Seed rows carry explicit ids, and later rows name earlier ones by
 * those ids. The private builders at the end describe def_TOWNS and def_TAX_OFFICES as this
 * migration shaped them, sharing one routine for their common columns.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    public partial class Init : Migration
    {
        /// <summary>
        /// Creates every table that Init.Designer.cs records, with its seed rows; Down in Init.cs drops them again.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Cities are the root of the address lookups, because towns and subscription forms
            // point here, so this table comes first. CODE, INFO and CREATED_BY are required.
            // PMUM_ID is a required integer, and the seed below fills it with ten times each id.
            // ID uses SQLite AUTOINCREMENT, so new rows continue above the largest id ever used,
            // here 81, and deleted ids are not handed out again.
            migrationBuilder.CreateTable(
                name: "def_CITIES",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    PMUM_ID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_CITIES", x => x.ID);
                });

            // Menu elements form a tree through PARENT_ID, which points back into this same table.
            // It is nullable so that top-level entries have no parent. ORDER sorts siblings and
            // VISIBLE is a required flag. URL carries a maxLength of 200, which SQLite does not
            // enforce on a TEXT column.
            migrationBuilder.CreateTable(
                name: "def_MENU_ELEMENTS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    PARENT_ID = table.Column<int>(type: "INTEGER", nullable: true),
                    ICON = table.Column<string>(type: "TEXT", nullable: false),
                    VISIBLE = table.Column<bool>(type: "INTEGER", nullable: false),
                    ORDER = table.Column<int>(type: "INTEGER", nullable: false),
                    URL = table.Column<string>(type: "TEXT", maxLength: 200, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_MENU_ELEMENTS", x => x.ID);
                    // The self-reference is declared without an onDelete action, unlike the
                    // Restrict keys elsewhere in this migration. The seed inserts entries 1 and 8
                    // before entries 9 and 11, which name 8 as their parent.
                    table.ForeignKey(
                        name: "FK_def_MENU_ELEMENTS_def_MENU_ELEMENTS_PARENT_ID",
                        column: x => x.PARENT_ID,
                        principalTable: "def_MENU_ELEMENTS",
                        principalColumn: "ID");
                });

            // Parameter groups carry only the shared base columns: ID, CODE, INFO, the creation
            // and modification columns, and IS_DELETED. def_PARAMETERS points here through its
            // ParameterGroupId column. No group is seeded here.
            migrationBuilder.CreateTable(
                name: "def_PARAMETER_GROUPS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_PARAMETER_GROUPS", x => x.ID);
                });

            // Roles are referenced with Restrict by tb_USERS.ROLE_ID, def_USER_ROLES and
            // def_MENU_ELEMENT_ROLES, so a role still in use cannot be deleted. The seed uses ids
            // 1, 4 and 8 rather than 1 to 3.
            migrationBuilder.CreateTable(
                name: "def_ROLES",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_ROLES", x => x.ID);
                });

            // Tax offices start with a required CITY_ID integer. It only gets an index further
            // down and never a foreign key, so the database does not check it against def_CITIES.
            // The columns here are the ones that BuildTaxOfficeEntity describes at the end of this
            // class.
            migrationBuilder.CreateTable(
                name: "def_TAX_OFFICES",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    CITY_ID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_TAX_OFFICES", x => x.ID);
                });

            // Each type row stores in TYPE_JSON a JSON string naming a .NET type by its
            // assembly-qualified name. Parameter scopes and parameter definitions refer to these
            // rows by TYPE_ID.
            migrationBuilder.CreateTable(
                name: "def_TYPES",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    TYPE_JSON = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_TYPES", x => x.ID);
                });

            // Tenants own users through tb_USERS.TENANT_ID with Restrict, so this table is created
            // before tb_USERS, and a tenant that still has users cannot be deleted.
            migrationBuilder.CreateTable(
                name: "tb_TENANTS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tb_TENANTS", x => x.ID);
                });

            // Towns come after def_CITIES because CITY_ID references it. CITY_ID and PMUM_ID are
            // both required here, and FacilityDistrict later renames the first and makes the
            // second nullable. No town rows are seeded.
            migrationBuilder.CreateTable(
                name: "def_TOWNS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    CITY_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    PMUM_ID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_TOWNS", x => x.ID);
                    // With Restrict, deleting a city fails while any town still names it.
                    table.ForeignKey(
                        name: "FK_def_TOWNS_def_CITIES_CITY_ID",
                        column: x => x.CITY_ID,
                        principalTable: "def_CITIES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // This is a plain link table between menu elements and roles. It has its own ID and
            // none of the base columns. The pair of MENU_ELEMENT_ID and ROLE_ID has no unique
            // index, so the same pair can be stored twice.
            migrationBuilder.CreateTable(
                name: "def_MENU_ELEMENT_ROLES",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    MENU_ELEMENT_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    ROLE_ID = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_MENU_ELEMENT_ROLES", x => x.ID);
                    // Both sides of the link use Restrict, so neither a linked menu element nor a
                    // linked role can be deleted before its links are removed.
                    table.ForeignKey(
                        name: "FK_def_MENU_ELEMENT_ROLES_def_MENU_ELEMENTS_MENU_ELEMENT_ID",
                        column: x => x.MENU_ELEMENT_ID,
                        principalTable: "def_MENU_ELEMENTS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_def_MENU_ELEMENT_ROLES_def_ROLES_ROLE_ID",
                        column: x => x.ROLE_ID,
                        principalTable: "def_ROLES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Scopes nest through PARENT_SCOPE_ID and may name a type through TYPE_ID. Both are
            // nullable, so the root scope, System with id 1, has neither. ORDER sorts the scopes,
            // and the seed uses 10, 20 and 30 down the chain.
            migrationBuilder.CreateTable(
                name: "def_PARAMETER_SCOPES",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    PARENT_SCOPE_ID = table.Column<int>(type: "INTEGER", nullable: true),
                    TYPE_ID = table.Column<int>(type: "INTEGER", nullable: true),
                    ORDER = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_PARAMETER_SCOPES", x => x.ID);
                    // Both keys here are declared without an onDelete action. Because of the
                    // self-reference, System (1) is inserted before Tenant (2), and Tenant before
                    // User (3).
                    table.ForeignKey(
                        name: "FK_def_PARAMETER_SCOPES_def_PARAMETER_SCOPES_PARENT_SCOPE_ID",
                        column: x => x.PARENT_SCOPE_ID,
                        principalTable: "def_PARAMETER_SCOPES",
                        principalColumn: "ID");
                    table.ForeignKey(
                        name: "FK_def_PARAMETER_SCOPES_def_TYPES_TYPE_ID",
                        column: x => x.TYPE_ID,
                        principalTable: "def_TYPES",
                        principalColumn: "ID");
                });

            // Each user belongs to exactly one tenant and has one role, and both are required.
            // TENANT_ID is listed ahead of ID, so it is the first column of the created table.
            // PASSWORD is required text, and IMAGE is an optional blob.
            migrationBuilder.CreateTable(
                name: "tb_USERS",
                columns: table => new
                {
                    TENANT_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    EMAIL = table.Column<string>(type: "TEXT", nullable: false),
                    PHONE_NO = table.Column<string>(type: "TEXT", nullable: false),
                    ROLE_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    PASSWORD = table.Column<string>(type: "TEXT", nullable: false),
                    IMAGE = table.Column<byte[]>(type: "BLOB", nullable: true),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tb_USERS", x => x.ID);
                    // Both user keys use Restrict, so a user's role and tenant must exist when the
                    // user is inserted and cannot be deleted while the user refers to them.
                    table.ForeignKey(
                        name: "FK_tb_USERS_def_ROLES_ROLE_ID",
                        column: x => x.ROLE_ID,
                        principalTable: "def_ROLES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_tb_USERS_tb_TENANTS_TENANT_ID",
                        column: x => x.TENANT_ID,
                        principalTable: "tb_TENANTS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Subscription forms hold their data mostly as text. Values such as
            // FACILITY_INSTALLED_TOTAL_AC, FACILITY_POWER, INVERTER_TOTAL and UNIT_COUNT are TEXT
            // columns, not numbers. Only DOOR_NUMBER, FAX_NUMBER, POSTAL_CODE, STREET, TAX_NO and
            // TC_NO may be null. The Guid column, spelled in mixed case unlike the rest, gets the
            // unique index IX_GUID_UQ further down.
            migrationBuilder.CreateTable(
                name: "tb_SUBSCRIPTION_FORMS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    CITY_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    TOWN_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    AUTHORIZED_NAME = table.Column<string>(type: "TEXT", nullable: false),
                    AUTHORIZED_TC = table.Column<string>(type: "TEXT", nullable: false),
                    AUTHORIZED_TITLE = table.Column<string>(type: "TEXT", nullable: false),
                    AVENUE = table.Column<string>(type: "TEXT", nullable: false),
                    COORDINATES_JSON = table.Column<string>(type: "TEXT", nullable: false),
                    DISTRICT = table.Column<string>(type: "TEXT", nullable: false),
                    DOOR_NUMBER = table.Column<string>(type: "TEXT", nullable: true),
                    EMAIL = table.Column<string>(type: "TEXT", nullable: false),
                    FACILITY_ADDRESS = table.Column<string>(type: "TEXT", nullable: false),
                    FACILITY_INSTALLED_TOTAL_AC = table.Column<string>(type: "TEXT", nullable: false),
                    FACILITY_INSTALLED_TOTAL_DC = table.Column<string>(type: "TEXT", nullable: false),
                    FACILITY_NAME = table.Column<string>(type: "TEXT", nullable: false),
                    FACILITY_POWER = table.Column<string>(type: "TEXT", nullable: false),
                    FAX_NUMBER = table.Column<string>(type: "TEXT", nullable: true),
                    Guid = table.Column<Guid>(type: "TEXT", nullable: false),
                    IBAN = table.Column<string>(type: "TEXT", nullable: false),
                    INVERTER_POWER = table.Column<string>(type: "TEXT", nullable: false),
                    INVERTER_TOTAL = table.Column<string>(type: "TEXT", nullable: false),
                    PHONE = table.Column<string>(type: "TEXT", nullable: false),
                    PLANT_AREA = table.Column<string>(type: "TEXT", nullable: false),
                    PORT = table.Column<string>(type: "TEXT", nullable: false),
                    POSTAL_CODE = table.Column<string>(type: "TEXT", nullable: true),
                    PROJECTOR_SYSTEM = table.Column<string>(type: "TEXT", nullable: false),
                    STREET = table.Column<string>(type: "TEXT", nullable: true),
                    SUBSCRIPTION_GROUP = table.Column<string>(type: "TEXT", nullable: false),
                    SUBSCRIPTION_NO = table.Column<string>(type: "TEXT", nullable: false),
                    SUBSCRIPTION_QUALITY = table.Column<string>(type: "TEXT", nullable: false),
                    TAX_NO = table.Column<string>(type: "TEXT", nullable: true),
                    TC_NO = table.Column<string>(type: "TEXT", nullable: true),
                    UNIT_COUNT = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tb_SUBSCRIPTION_FORMS", x => x.ID);
                    // The form's city and town are both Restrict keys, so a city or town cannot be
                    // deleted while a form uses it. Nothing here checks that TOWN_ID belongs to
                    // the city in CITY_ID.
                    table.ForeignKey(
                        name: "FK_tb_SUBSCRIPTION_FORMS_def_CITIES_CITY_ID",
                        column: x => x.CITY_ID,
                        principalTable: "def_CITIES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_tb_SUBSCRIPTION_FORMS_def_TOWNS_TOWN_ID",
                        column: x => x.TOWN_ID,
                        principalTable: "def_TOWNS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // A parameter definition needs a group, a scope and a type, and it keeps its default
            // value as JSON text in DEFAULT_VALUE_JSON. The group column is spelled
            // ParameterGroupId, unlike the upper-case names of the others, and its key and index
            // names carry that spelling too.
            migrationBuilder.CreateTable(
                name: "def_PARAMETERS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    ParameterGroupId = table.Column<int>(type: "INTEGER", nullable: false),
                    PARAMETER_SCOPE_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    TYPE_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    DEFAULT_VALUE_JSON = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_PARAMETERS", x => x.ID);
                    // All three keys use Restrict, so a group, scope or type cannot be deleted
                    // while a definition uses it.
                    table.ForeignKey(
                        name: "FK_def_PARAMETERS_def_PARAMETER_GROUPS_ParameterGroupId",
                        column: x => x.ParameterGroupId,
                        principalTable: "def_PARAMETER_GROUPS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_def_PARAMETERS_def_PARAMETER_SCOPES_PARAMETER_SCOPE_ID",
                        column: x => x.PARAMETER_SCOPE_ID,
                        principalTable: "def_PARAMETER_SCOPES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_def_PARAMETERS_def_TYPES_TYPE_ID",
                        column: x => x.TYPE_ID,
                        principalTable: "def_TYPES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // def_USER_ROLES links a user to a role and carries a required INSERT_ROLE flag.
            // tb_USERS has to exist first because USER_ID references it. This table has no base
            // columns and no unique index on the user-role pair.
            migrationBuilder.CreateTable(
                name: "def_USER_ROLES",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    USER_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    ROLE_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    INSERT_ROLE = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_USER_ROLES", x => x.ID);
                    table.ForeignKey(
                        name: "FK_def_USER_ROLES_def_ROLES_ROLE_ID",
                        column: x => x.ROLE_ID,
                        principalTable: "def_ROLES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_def_USER_ROLES_tb_USERS_USER_ID",
                        column: x => x.USER_ID,
                        principalTable: "tb_USERS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Attachments belong to one subscription form and hold the whole file in
            // FILE_CONTENTS, a required blob. AttachmentDefinitions later adds a required link
            // from each attachment to a definition.
            migrationBuilder.CreateTable(
                name: "tb_ATTACHMENTS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: false),
                    INFO = table.Column<string>(type: "TEXT", nullable: false),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: false),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    SUBSCRIPTION_FORM_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    FILE_CONTENTS = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tb_ATTACHMENTS", x => x.ID);
                    // With Restrict, a form that still has attachments cannot be deleted, so its
                    // attachments have to be removed first.
                    table.ForeignKey(
                        name: "FK_tb_ATTACHMENTS_tb_SUBSCRIPTION_FORMS_SUBSCRIPTION_FORM_ID",
                        column: x => x.SUBSCRIPTION_FORM_ID,
                        principalTable: "tb_SUBSCRIPTION_FORMS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Stored parameter values point at a definition and a scope, and they keep the value
            // as JSON text. SCOPE_REFERENCE is a plain required integer without a foreign key, so
            // the database checks it against no table.
            migrationBuilder.CreateTable(
                name: "tb_PARAMETERS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PARAMETER_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    PARAMETER_SCOPE_ID = table.Column<int>(type: "INTEGER", nullable: false),
                    SCOPE_REFERENCE = table.Column<int>(type: "INTEGER", nullable: false),
                    VALUE_JSON = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_tb_PARAMETERS", x => x.ID);
                    // Both keys use Restrict, so a definition or scope with stored values cannot
                    // be deleted.
                    table.ForeignKey(
                        name: "FK_tb_PARAMETERS_def_PARAMETERS_PARAMETER_ID",
                        column: x => x.PARAMETER_ID,
                        principalTable: "def_PARAMETERS",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_tb_PARAMETERS_def_PARAMETER_SCOPES_PARAMETER_SCOPE_ID",
                        column: x => x.PARAMETER_SCOPE_ID,
                        principalTable: "def_PARAMETER_SCOPES",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Eighty-one cities are seeded with ids 1 to 81. CODE is the id padded to two digits
            // and PMUM_ID is ten times the id, so city 6 has CODE "06" and PMUM_ID 60. Each
            // CREATED_DATE is the same Local time plus extra ticks that mostly rise by ten per
            // row. AttachmentDefinitions later overwrites these dates for all 81 ids. MODIFIED_BY
            // is an empty string and MODIFIED_DATE is null.
            migrationBuilder.InsertData(
                table: "def_CITIES",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE", "PMUM_ID" },
                values: new object[,]
                {
                    { 1, "01", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7440), "ADANA", false, "", null, 10 },
                    { 2, "02", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7470), "ADIYAMAN", false, "", null, 20 },
                    { 3, "03", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7480), "AFYON", false, "", null, 30 },
                    { 4, "04", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7490), "AĞRI", false, "", null, 40 },
                    { 5, "05", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7500), "AMASYA", false, "", null, 50 },
                    { 6, "06", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7510), "ANKARA", false, "", null, 60 },
                    { 7, "07", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7520), "ANTALYA", false, "", null, 70 },
                    { 8, "08", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7530), "ARTVİN", false, "", null, 80 },
                    { 9, "09", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7540), "AYDIN", false, "", null, 90 },
                    { 10, "10", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7540), "BALIKESİR", false, "", null, 100 },
                    { 11, "11", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7550), "BİLECİK", false, "", null, 110 },
                    { 12, "12", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7560), "BİNGÖL", false, "", null, 120 },
                    { 13, "13", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7570), "BİTLİS", false, "", null, 130 },
                    { 14, "14", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7580), "BOLU", false, "", null, 140 },
                    { 15, "15", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7600), "BURDUR", false, "", null, 150 },
                    { 16, "16", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7610), "BURSA", false, "", null, 160 },
                    { 17, "17", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7610), "ÇANAKKALE", false, "", null, 170 },
                    { 18, "18", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7620), "ÇANKIRI", false, "", null, 180 },
                    { 19, "19", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7630), "ÇORUM", false, "", null, 190 },
                    { 20, "20", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7640), "DENİZLİ", false, "", null, 200 },
                    { 21, "21", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7650), "DİYARBAKIR", false, "", null, 210 },
                    { 22, "22", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7660), "EDİRNE", false, "", null, 220 },
                    { 23, "23", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7670), "ELAZIĞ", false, "", null, 230 },
                    { 24, "24", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7670), "ERZİNCAN", false, "", null, 240 },
                    { 25, "25", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7680), "ERZURUM", false, "", null, 250 },
                    { 26, "26", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7690), "ESKİŞEHİR", false, "", null, 260 },
                    { 27, "27", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7700), "GAZİANTEP", false, "", null, 270 },
                    { 28, "28", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7710), "GİRESUN", false, "", null, 280 },
                    { 29, "29", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7710), "GÜMÜŞHANE", false, "", null, 290 },
                    { 30, "30", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7720), "HAKKARİ", false, "", null, 300 },
                    { 31, "31", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7730), "HATAY", false, "", null, 310 },
                    { 32, "32", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7740), "ISPARTA", false, "", null, 320 },
                    { 33, "33", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7750), "İÇEL", false, "", null, 330 },
                    { 34, "34", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7760), "İSTANBUL", false, "", null, 340 },
                    { 35, "35", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7760), "İZMİR", false, "", null, 350 },
                    { 36, "36", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7770), "KARS", false, "", null, 360 },
                    { 37, "37", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7780), "KASTOMONU", false, "", null, 370 },
                    { 38, "38", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7790), "KAYSERİ", false, "", null, 380 },
                    { 39, "39", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7800), "KIRKLARELİ", false, "", null, 390 },
                    { 40, "40", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7800), "KIRŞEHİR", false, "", null, 400 },
                    { 41, "41", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7810), "KOCAELİ", false, "", null, 410 },
                    { 42, "42", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7820), "KONYA", false, "", null, 420 },
                    { 43, "43", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7830), "KÜTAHYA", false, "", null, 430 },
                    { 44, "44", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7840), "MALATYA", false, "", null, 440 },
                    { 45, "45", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7860), "MANİSA", false, "", null, 450 },
                    { 46, "46", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7870), "K.MARAŞ", false, "", null, 460 },
                    { 47, "47", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7870), "MARDİN", false, "", null, 470 },
                    { 48, "48", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7880), "MUĞLA", false, "", null, 480 },
                    { 49, "49", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7890), "MUŞ", false, "", null, 490 },
                    { 50, "50", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7900), "NEVŞEHİR", false, "", null, 500 },
                    { 51, "51", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7910), "NİĞDE", false, "", null, 510 },
                    { 52, "52", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7920), "ORDU", false, "", null, 520 },
                    { 53, "53", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7920), "RİZE", false, "", null, 530 },
                    { 54, "54", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7930), "SAKARYA", false, "", null, 540 },
                    { 55, "55", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7940), "SAMSUN", false, "", null, 550 },
                    { 56, "56", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7950), "SİİRT", false, "", null, 560 },
                    { 57, "57", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7960), "SİNOP", false, "", null, 570 },
                    { 58, "58", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7960), "SİVAS", false, "", null, 580 },
                    { 59, "59", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7970), "TEKİRDAĞ", false, "", null, 590 },
                    { 60, "60", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7980), "TOKAT", false, "", null, 600 },
                    { 61, "61", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(7990), "TRABZON", false, "", null, 610 },
                    { 62, "62", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8000), "TUNCELİ", false, "", null, 620 },
                    { 63, "63", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8000), "ŞANLIURFA", false, "", null, 630 },
                    { 64, "64", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8010), "UŞAK", false, "", null, 640 },
                    { 65, "65", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8020), "VAN", false, "", null, 650 },
                    { 66, "66", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8030), "YOZGAT", false, "", null, 660 },
                    { 67, "67", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8040), "ZONGULDAK", false, "", null, 670 },
                    { 68, "68", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8050), "AKSARAY", false, "", null, 680 },
                    { 69, "69", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8060), "BAYBURT", false, "", null, 690 },
                    { 70, "70", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8060), "KARAMAN", false, "", null, 700 },
                    { 71, "71", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8070), "KIRIKKALE", false, "", null, 710 },
                    { 72, "72", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8080), "BATMAN", false, "", null, 720 },
                    { 73, "73", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8090), "ŞIRNAK", false, "", null, 730 },
                    { 74, "74", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8100), "BARTIN", false, "", null, 740 },
                    { 75, "75", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8100), "ARDAHAN", false, "", null, 750 },
                    { 76, "76", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8110), "IĞDIR", false, "", null, 760 },
                    { 77, "77", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8120), "YALOVA", false, "", null, 770 },
                    { 78, "78", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8130), "KARABÜK", false, "", null, 780 },
                    { 79, "79", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8130), "KİLİS", false, "", null, 790 },
                    { 80, "80", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8140), "OSMANİYE", false, "", null, 800 },
                    { 81, "81", "Seed", new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local).AddTicks(8150), "DÜZCE", false, "", null, 810 }
                });

            // Only the top-level entries Home (1) and Settings (8) are seeded here, so that
            // entries 9 and 11, which name 8 as parent, can follow once 8 exists. ORDER 10 and 30
            // sort Home before Settings. These rows have an empty CREATED_BY, unlike the "Seed"
            // rows elsewhere.
            migrationBuilder.InsertData(
                table: "def_MENU_ELEMENTS",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "ICON", "INFO", "IS_DELETED", "VISIBLE", "MODIFIED_BY", "MODIFIED_DATE", "ORDER", "PARENT_ID", "URL" },
                values: new object[,]
                {
                    { 1, "Home", "", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "oi oi-home", "Anasayfa", false, true, "", null, 10, null, "/home" },
                    { 8, "Settings", "", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "oi oi-cog", "Ayarlar", false, true, "", null, 30, null, null }
                });

            // The root scope has no parent and no type. The Tenant and User scopes are inserted
            // later, after the types they name exist.
            migrationBuilder.InsertData(
                table: "def_PARAMETER_SCOPES",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE", "ORDER", "PARENT_SCOPE_ID", "TYPE_ID" },
                values: new object[] { 1, "System", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System", false, "", null, 10, null, null });

            // The menu links and the seeded users below refer to these role ids by number: 1
            // (Admin), 4 (Customer) and 8 (SysAdmin).
            migrationBuilder.InsertData(
                table: "def_ROLES",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE" },
                values: new object[,]
                {
                    { 1, "Admin", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Firma Yöneticisi", false, "", null },
                    { 4, "Customer", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Müþteri Kullanýcýsý", false, "", null },
                    { 8, "SysAdmin", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Sistem Yöneticisi", false, "", null }
                });

            // Types 1 to 10 are .NET primitives and common value types, and 11 and 12 name the
            // tenant and user models. Each TYPE_JSON includes its surrounding quotes, so it is a
            // JSON string literal and not bare text. Scope 2 below names type 11 and scope 3 names
            // type 12.
            migrationBuilder.InsertData(
                table: "def_TYPES",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE", "TYPE_JSON" },
                values: new object[,]
                {
                    { 1, "Int32", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Int32", false, "", null, "\"System.Int32, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 2, "String", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.String", false, "", null, "\"System.String, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 3, "Single", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Single", false, "", null, "\"System.Single, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 4, "Decimal", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Decimal", false, "", null, "\"System.Decimal, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 5, "Object", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Object", false, "", null, "\"System.Object, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 6, "DateTime", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.DateTime", false, "", null, "\"System.DateTime, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 7, "TimeSpan", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.TimeSpan", false, "", null, "\"System.TimeSpan, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 8, "Double", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Double", false, "", null, "\"System.Double, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 9, "Int64", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Int64", false, "", null, "\"System.Int64, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 10, "Boolean", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Boolean", false, "", null, "\"System.Boolean, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\"" },
                    { 11, "Tenant", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "MY.ApiCore.Models.Tenant", false, "", null, "\"MY.ApiCore.Models.Tenant, MY.ApiCore, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\"" },
                    { 12, "User", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "MY.ApiCore.Models.User", false, "", null, "\"MY.ApiCore.Models.User, MY.ApiCore, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\"" }
                });

            // The system tenant takes id -1 and the demo tenant takes id 1. AUTOINCREMENT counts
            // from the largest id present, so the next tenant inserted gets 2, and no generated id
            // can reach the negative one.
            migrationBuilder.InsertData(
                table: "tb_TENANTS",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE" },
                values: new object[,]
                {
                    { -1, "SystemTenant", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Sistem Yöneticisi Firmasý", false, "", null },
                    { 1, "demo.firma", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "Demo Firma", false, "", null }
                });

            // The Profile and Register pages sit under Settings (PARENT_ID 8), sorted 10 and 30.
            // Their parent row was inserted above, so the self-reference is met when these rows go
            // in.
            migrationBuilder.InsertData(
                table: "def_MENU_ELEMENTS",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "ICON", "INFO", "IS_DELETED", "VISIBLE", "MODIFIED_BY", "MODIFIED_DATE", "ORDER", "PARENT_ID", "URL" },
                values: new object[,]
                {
                    { 9, "Settings.UserProfile", "", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "oi oi-person", "Kullanýcý Bilgileri", false, true, "", null, 10, 8, "/settings/profile" },
                    { 11, "Settings.Register", "", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "oi oi-plus", "Kullanýcý Oluþtur", false, true, "", null, 30, 8, "/settings/register" }
                });

            // Home is linked to Customer (role 4), and Settings to Admin (1) and Customer (4).
            migrationBuilder.InsertData(
                table: "def_MENU_ELEMENT_ROLES",
                columns: new[] { "ID", "MENU_ELEMENT_ID", "ROLE_ID" },
                values: new object[,]
                {
                    { 1, 1, 4 },
                    { 2, 8, 1 },
                    { 3, 8, 4 }
                });

            // The Tenant scope is a child of System (PARENT_SCOPE_ID 1) and is typed by row 11 of
            // def_TYPES, which must already exist. ORDER 20 places it after System.
            migrationBuilder.InsertData(
                table: "def_PARAMETER_SCOPES",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE", "ORDER", "PARENT_SCOPE_ID", "TYPE_ID" },
                values: new object[] { 2, "Tenant", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Tenant", false, "", null, 20, 1, 11 });

            // The system user (id -1) belongs to tenant -1 with role 8, SysAdmin. The demo admin
            // (id 1) belongs to tenant 1 with role 1, Admin. Both rows need their tenant and role
            // inserted first, because the keys use Restrict.
            migrationBuilder.InsertData(
                table: "tb_USERS",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "EMAIL", "IMAGE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE", "PASSWORD", "PHONE_NO", "ROLE_ID", "TENANT_ID" },
                values: new object[,]
                {
                    { -1, "sa", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "admin@demo.example", null, "Sistem Yöneticisi", false, "", null, "<SEED_PASSWORD>", "-", 8, -1 },
                    { 1, "demoadmin", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "admin@demo.example", null, "Demo Firma Yöneticisi", false, "", null, "<SEED_PASSWORD>", "5550000000", 1, 1 }
                });

            // Profile (9) is linked to Admin and Customer, and Register (11) only to Admin. The
            // link ids continue from 4, after the three rows above.
            migrationBuilder.InsertData(
                table: "def_MENU_ELEMENT_ROLES",
                columns: new[] { "ID", "MENU_ELEMENT_ID", "ROLE_ID" },
                values: new object[,]
                {
                    { 4, 9, 1 },
                    { 5, 9, 4 },
                    { 6, 11, 1 }
                });

            // The User scope completes the chain System (1), Tenant (2), User (3), with parent 2,
            // type 12 and ORDER 30.
            migrationBuilder.InsertData(
                table: "def_PARAMETER_SCOPES",
                columns: new[] { "ID", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "MODIFIED_BY", "MODIFIED_DATE", "ORDER", "PARENT_SCOPE_ID", "TYPE_ID" },
                values: new object[] { 3, "User", "Seed", new DateTime(2022, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "System.Tenant.User", false, "", null, 30, 2, 12 });

            // Each foreign-key column gets its own index once the seed rows are in. The names
            // follow the IX_table_column pattern, and later migrations refer to them by these
            // names.
            migrationBuilder.CreateIndex(
                name: "IX_def_MENU_ELEMENT_ROLES_MENU_ELEMENT_ID",
                table: "def_MENU_ELEMENT_ROLES",
                column: "MENU_ELEMENT_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_MENU_ELEMENT_ROLES_ROLE_ID",
                table: "def_MENU_ELEMENT_ROLES",
                column: "ROLE_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_MENU_ELEMENTS_PARENT_ID",
                table: "def_MENU_ELEMENTS",
                column: "PARENT_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_PARAMETER_SCOPES_PARENT_SCOPE_ID",
                table: "def_PARAMETER_SCOPES",
                column: "PARENT_SCOPE_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_PARAMETER_SCOPES_TYPE_ID",
                table: "def_PARAMETER_SCOPES",
                column: "TYPE_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_PARAMETERS_PARAMETER_SCOPE_ID",
                table: "def_PARAMETERS",
                column: "PARAMETER_SCOPE_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_PARAMETERS_ParameterGroupId",
                table: "def_PARAMETERS",
                column: "ParameterGroupId");

            migrationBuilder.CreateIndex(
                name: "IX_def_PARAMETERS_TYPE_ID",
                table: "def_PARAMETERS",
                column: "TYPE_ID");

            // Tax offices get an index on CITY_ID with no matching foreign key. FacilityDistrict
            // drops this index before it drops the column.
            migrationBuilder.CreateIndex(
                name: "IX_def_TAX_OFFICES_CITY_ID",
                table: "def_TAX_OFFICES",
                column: "CITY_ID");

            // FacilityDistrict renames this index to IX_def_TOWNS_CityId when it renames the
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_def_TOWNS_CITY_ID",
                table: "def_TOWNS",
                column: "CITY_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_USER_ROLES_ROLE_ID",
                table: "def_USER_ROLES",
                column: "ROLE_ID");

            migrationBuilder.CreateIndex(
                name: "IX_def_USER_ROLES_USER_ID",
                table: "def_USER_ROLES",
                column: "USER_ID");

            migrationBuilder.CreateIndex(
                name: "IX_tb_ATTACHMENTS_SUBSCRIPTION_FORM_ID",
                table: "tb_ATTACHMENTS",
                column: "SUBSCRIPTION_FORM_ID");

            migrationBuilder.CreateIndex(
                name: "IX_tb_PARAMETERS_PARAMETER_ID",
                table: "tb_PARAMETERS",
                column: "PARAMETER_ID");

            migrationBuilder.CreateIndex(
                name: "IX_tb_PARAMETERS_PARAMETER_SCOPE_ID",
                table: "tb_PARAMETERS",
                column: "PARAMETER_SCOPE_ID");

            // The index is unique, so inserting a form whose Guid already exists fails. Its name
            // does not follow the IX_table_column pattern used by the other indexes.
            migrationBuilder.CreateIndex(
                name: "IX_GUID_UQ",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "Guid",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_CITY_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "CITY_ID");

            migrationBuilder.CreateIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_TOWN_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "TOWN_ID");

            migrationBuilder.CreateIndex(
                name: "IX_tb_USERS_ROLE_ID",
                table: "tb_USERS",
                column: "ROLE_ID");

            migrationBuilder.CreateIndex(
                name: "IX_tb_USERS_TENANT_ID",
                table: "tb_USERS",
                column: "TENANT_ID");
        }

        /// <summary>
        /// The def_TAX_OFFICES table as this migration left it.
        /// </summary>
        private static void BuildTaxOfficeEntity(EntityTypeBuilder b)
        {
            // Tax offices had nothing beyond the shared columns, so this only names their table.
            BuildCityLookupEntity(b, "def_TAX_OFFICES");
        }

        /// <summary>
        /// The def_TOWNS table as this migration left it: a tax office's columns and PMUM_ID.
        /// </summary>
        private static void BuildTownEntity(EntityTypeBuilder b)
        {
            // The shared columns come first, and the one town-only property is added after them.
            BuildCityLookupEntity(b, "def_TOWNS");

            // PmumId is a required int at this point. FacilityDistrict later ignores the property
            // and declares it again as int?.
            b.Property<int>("PmumId")
                .HasColumnType("INTEGER")
                .HasColumnName("PMUM_ID");
        }

        /// <summary>
        /// The columns that towns and tax offices had in common then: the base columns and CITY_ID.
        /// </summary>
        private static void BuildCityLookupEntity(EntityTypeBuilder b, string table)
        {
            // The column orders match the layout that Up creates: ID, CODE and INFO take 10, 20
            // and 30. CREATED_DATE, CREATED_BY, MODIFIED_DATE, MODIFIED_BY and IS_DELETED take
            // 5000, 5010, 5020, 5030 and 5040, matching their positions in the CreateTable calls
            // above.
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER")
                .HasColumnName("ID")
                .HasColumnOrder(10);

            // CITY_ID has no column order. It is the column these two entities add to the base
            // set, and HasIndex below gives it the IX_..._CITY_ID index created in Up.
            b.Property<int>("CityId")
                .HasColumnType("INTEGER")
                .HasColumnName("CITY_ID");

            // Code, Info and CreatedBy are required, matching the non-null TEXT columns in Init.
            // ModifiedBy and ModifiedDate stay optional.
            b.Property<string>("Code")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("CODE")
                .HasColumnOrder(20);

            b.Property<string>("CreatedBy")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("CREATED_BY")
                .HasColumnOrder(5010);

            // CreatedDate is a non-null DateTime in a TEXT column, the same mapping every table in
            // this migration uses.
            b.Property<DateTime>("CreatedDate")
                .HasColumnType("TEXT")
                .HasColumnName("CREATED_DATE")
                .HasColumnOrder(5000);

            b.Property<string>("Info")
                .IsRequired()
                .HasColumnType("TEXT")
                .HasColumnName("INFO")
                .HasColumnOrder(30);

            // IsDeleted is a boolean stored as an SQLite INTEGER, and it takes the last column
            // order, 5040.
            b.Property<bool>("IsDeleted")
                .HasColumnType("INTEGER")
                .HasColumnName("IS_DELETED")
                .HasColumnOrder(5040);

            b.Property<string>("ModifiedBy")
                .HasColumnType("TEXT")
                .HasColumnName("MODIFIED_BY")
                .HasColumnOrder(5030);

            b.Property<DateTime?>("ModifiedDate")
                .HasColumnType("TEXT")
                .HasColumnName("MODIFIED_DATE")
                .HasColumnOrder(5020);

            // Id is the key, matching the PRIMARY KEY that Up declares on ID.
            b.HasKey("Id");

            // The index on CityId stands alone here. For towns the key to def_CITIES comes from
            // elsewhere, and tax offices have none.
            b.HasIndex("CityId");

            // The table name comes from the caller, def_TOWNS or def_TAX_OFFICES, and the null
            // schema places the table in the default schema.
            b.ToTable(table, (string)null);
        }
    }
}

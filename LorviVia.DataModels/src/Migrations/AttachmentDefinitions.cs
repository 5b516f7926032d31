/*
 * Adds attachment definitions to the schema: a def_ATTACHMENTS table that every attachment must
 * point to, an optional facility postal code on subscription forms, and one fixed creation date
 * for the 81 seeded cities. Down undoes Up's steps in reverse and gives each city back its earlier
 * per-row local time from a table of ticks. BuildModel first applies TenantModels.BuildModel and
 * then describes only this migration's changes. The result is the model that the next migration
 * can start from.
 */
using Microsoft.EntityFrameworkCore;
using System;
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231019100000_AttachmentDefinitions")]
    public partial class AttachmentDefinitions : Migration
    {
        /// <summary>
        /// Creates def_ATTACHMENTS, which AttachmentDefinitionsSeed fills (IS_MERGED comes with
        /// MergedFileAttachmentDefinition), links each attachment to its definition, and adds the
        /// FACILITY_POSTAL_CODE column that SubscriptionFormModel drops again. The seeded cities get
        /// their fixed creation date.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // def_ATTACHMENTS has the same base columns as the Init lookup tables, but CODE, INFO
            // and CREATED_BY may be null here, unlike there. ATTACHMENT_TYPE is a plain integer,
            // and IS_REQUIRED and IS_MULTIPLE are booleans stored as SQLite integers 0 or 1. ID is
            // AUTOINCREMENT, matching ValueGeneratedOnAdd in the model.
            migrationBuilder.CreateTable(
                name: "def_ATTACHMENTS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CODE = table.Column<string>(type: "TEXT", nullable: true),
                    INFO = table.Column<string>(type: "TEXT", nullable: true),
                    CREATED_DATE = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CREATED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    MODIFIED_DATE = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MODIFIED_BY = table.Column<string>(type: "TEXT", nullable: true),
                    IS_DELETED = table.Column<bool>(type: "INTEGER", nullable: false),
                    ATTACHMENT_TYPE = table.Column<int>(type: "INTEGER", nullable: false),
                    IS_REQUIRED = table.Column<bool>(type: "INTEGER", nullable: false),
                    IS_MULTIPLE = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_def_ATTACHMENTS", x => x.ID);
                });

            // The link column is required with default 0, so every attachment already in
            // tb_ATTACHMENTS receives 0 as its definition id when the column is added.
            migrationBuilder.AddColumn<int>(
                name: "ATTACHMENT_DEFINITION_ID",
                table: "tb_ATTACHMENTS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // The column is nullable, so existing forms hold null here, and nothing is copied into
            // it.
            migrationBuilder.AddColumn<string>(
                name: "FACILITY_POSTAL_CODE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: true);

            // The index on the new column is created before the foreign key that uses it. Down
            // removes the two in the opposite order.
            migrationBuilder.CreateIndex(
                name: "IX_tb_ATTACHMENTS_ATTACHMENT_DEFINITION_ID",
                table: "tb_ATTACHMENTS",
                column: "ATTACHMENT_DEFINITION_ID");

            // With Restrict, a definition cannot be deleted while any attachment still refers to
            // it. On SQLite, EF Core applies an added foreign key by rebuilding tb_ATTACHMENTS.
            migrationBuilder.AddForeignKey(
                name: "FK_tb_ATTACHMENTS_def_ATTACHMENTS_ATTACHMENT_DEFINITION_ID",
                table: "tb_ATTACHMENTS",
                column: "ATTACHMENT_DEFINITION_ID",
                principalTable: "def_ATTACHMENTS",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            // The seeded cities take the fixed date that DataSeeder.SeedCities gives them.
            for (var id = 1; id <= 81; id++)
                migrationBuilder.UpdateData(
                    table: "def_CITIES",
                    keyColumn: "ID",
                    keyValue: id,
                    column: "CREATED_DATE",
                    value: new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first, then its index, then the column. def_ATTACHMENTS is
            // dropped last, once nothing refers to it.
            migrationBuilder.DropForeignKey(
                name: "FK_tb_ATTACHMENTS_def_ATTACHMENTS_ATTACHMENT_DEFINITION_ID",
                table: "tb_ATTACHMENTS");

            migrationBuilder.DropIndex(
                name: "IX_tb_ATTACHMENTS_ATTACHMENT_DEFINITION_ID",
                table: "tb_ATTACHMENTS");

            // Dropping the column discards every attachment's link to its definition. Running Up
            // again puts 0 in its place.
            migrationBuilder.DropColumn(
                name: "ATTACHMENT_DEFINITION_ID",
                table: "tb_ATTACHMENTS");

            migrationBuilder.DropColumn(
                name: "FACILITY_POSTAL_CODE",
                table: "tb_SUBSCRIPTION_FORMS");

            // The table's rows are lost along with it.
            migrationBuilder.DropTable(
                name: "def_ATTACHMENTS");

            // The times that TenantModels gave the seeded cities, in ticks of local time.
            long[] cityCreatedTicks =
            {
                638332454426813950L, 638332454426813990L, 638332454426814000L, 638332454426814010L,
                638332454426814020L, 638332454426814030L, 638332454426814040L, 638332454426814040L,
                638332454426814050L, 638332454426814060L, 638332454426814070L, 638332454426814080L,
                638332454426814090L, 638332454426814090L, 638332454426814100L, 638332454426814110L,
                638332454426814120L, 638332454426814130L, 638332454426814140L, 638332454426814140L,
                638332454426814150L, 638332454426814160L, 638332454426814170L, 638332454426814180L,
                638332454426814190L, 638332454426814190L, 638332454426814200L, 638332454426814210L,
                638332454426814220L, 638332454426814230L, 638332454426814240L, 638332454426814240L,
                638332454426814250L, 638332454426814260L, 638332454426814270L, 638332454426814280L,
                638332454426814330L, 638332454426814340L, 638332454426814350L, 638332454426814360L,
                638332454426814370L, 638332454426814380L, 638332454426814390L, 638332454426814390L,
                638332454426814400L, 638332454426814410L, 638332454426814420L, 638332454426814430L,
                638332454426814440L, 638332454426814440L, 638332454426814450L, 638332454426814460L,
                638332454426814470L, 638332454426814480L, 638332454426814480L, 638332454426814490L,
                638332454426814500L, 638332454426814510L, 638332454426814520L, 638332454426814520L,
                638332454426814530L, 638332454426814540L, 638332454426814550L, 638332454426814560L,
                638332454426814570L, 638332454426814580L, 638332454426814590L, 638332454426814590L,
                638332454426814600L, 638332454426814610L, 638332454426814620L, 638332454426814630L,
                638332454426814630L, 638332454426814640L, 638332454426814650L, 638332454426814660L,
                638332454426814670L, 638332454426814670L, 638332454426814680L, 638332454426814690L,
                638332454426814700L
            };
            // The array holds 81 entries, one per seeded city, and city id takes entry id - 1, so
            // city 1 gets the first value and city 81 the last. Each value becomes a Local
            // DateTime and replaces the Unspecified date that Up wrote.
            for (var id = 1; id <= cityCreatedTicks.Length; id++)
                migrationBuilder.UpdateData(
                    table: "def_CITIES",
                    keyColumn: "ID",
                    keyValue: id,
                    column: "CREATED_DATE",
                    value: new DateTime(cityCreatedTicks[id - 1], DateTimeKind.Local));
        }

        /// <summary>
        /// The model as this migration leaves it: the previous migration's model and what this one changes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The target model is just BuildModel. A following migration can call BuildModel and
            // add its own changes on top of the same state.
            BuildModel(modelBuilder);
        }

        /// <summary>
        /// The method is internal and static, so it can be called without a migration instance.
        /// </summary>
        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            // This applies the model as it stood before this migration. The blocks below only add
            // what this migration changes.
            TenantModels.BuildModel(modelBuilder);

            // The entity is named by a string, so its shape comes from the names and column
            // settings given here.
            modelBuilder.Entity("LorviVia.DataModels.DataModels.AttachmentDefinition", b =>
                {
                    // ValueGeneratedOnAdd matches the AUTOINCREMENT ID that Up creates.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID");

                    b.Property<string>("Code")
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE");

                    b.Property<string>("Info")
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO");

                    // DateTime values map to SQLite TEXT columns, as they do in every table here.
                    // ModifiedDate below is nullable to match MODIFIED_DATE.
                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE");

                    b.Property<string>("CreatedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY");

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE");

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED");

                    b.Property<int>("AttachmentType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ATTACHMENT_TYPE");

                    b.Property<bool>("IsRequired")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_REQUIRED");

                    b.Property<bool>("IsMultiple")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_MULTIPLE");

                    b.HasKey("Id");

                    b.ToTable("def_ATTACHMENTS");
                });

            // Only what Up adds to tb_ATTACHMENTS is described here. The rest of the Attachment
            // entity is left as the earlier BuildModel call set it.
            modelBuilder.Entity("LorviVia.DataModels.DataModels.Attachment", b =>
                {
                    b.Property<int>("AttachmentDefinitionId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ATTACHMENT_DEFINITION_ID");

                    b.HasIndex("AttachmentDefinitionId");

                    // WithMany() has no argument, so a definition carries no collection of its
                    // attachments. IsRequired matches the non-null column, and Restrict matches
                    // the key created in Up.
                    b.HasOne("LorviVia.DataModels.DataModels.AttachmentDefinition", "AttachmentDefinition")
                        .WithMany()
                        .HasForeignKey("AttachmentDefinitionId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // FacilityPostalCode is optional text, matching the nullable column added in Up.
            modelBuilder.Entity("LorviVia.DataModels.DataModels.SubscriptionForm", b =>
                {
                    b.Property<string>("FacilityPostalCode")
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_POSTAL_CODE");
                });
        }
    }
}

/*
 * Reshapes addresses. A subscription form's separate avenue, district, door and street fields give
 * way to one required ADDRESS text, and the form gains its facility's city, town, district and
 * contract power. Towns keep their city column under the new name CityId and their PMUM_ID becomes
 * optional, while tax offices swap their numeric CITY_ID for a City text. Down reverses each step
 * in the opposite order, but text in dropped columns is not carried over either way. BuildModel
 * starts from FormGuidToString.BuildModel and edits the TaxOffice, Town and SubscriptionForm
 * entities to match.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using LorviVia.DataModels.Db;

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231028121445_FacilityDistrict")]
    public partial class FacilityDistrict : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so this public parameterless constructor must
        /// remain.
        /// </summary>
        public FacilityDistrict() : base()
        {
        }

        /// <summary>
        /// The form's own address becomes one ADDRESS text and the facility gets its city, town and
        /// district; towns keep their city under CityId and tax offices name their city as text. The
        /// technical evaluation form gets its full name.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key from towns to cities is dropped before the rename below. It is recreated
            // afterwards under the new column's name, FK_def_TOWNS_def_CITIES_CityId.
            migrationBuilder.DropForeignKey(
                name: "FK_def_TOWNS_def_CITIES_CITY_ID",
                table: "def_TOWNS");

            // The index on CITY_ID is removed before the column it covers is dropped.
            migrationBuilder.DropIndex(
                name: "IX_def_TAX_OFFICES_CITY_ID",
                table: "def_TAX_OFFICES");

            // Tax offices lose their numeric city link. Existing rows get the empty default of the
            // City column added below, not a name taken from CITY_ID.
            migrationBuilder.DropColumn(
                name: "CITY_ID",
                table: "def_TAX_OFFICES");

            // The four old address parts are dropped without being merged into ADDRESS, so
            // existing forms start with an empty ADDRESS.
            migrationBuilder.DropColumn(
                name: "AVENUE",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "DISTRICT",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "DOOR_NUMBER",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "STREET",
                table: "tb_SUBSCRIPTION_FORMS");

            // Only the column name changes, to mixed-case CityId. The column's values and type
            // stay as they were.
            migrationBuilder.RenameColumn(
                name: "CITY_ID",
                table: "def_TOWNS",
                newName: "CityId");

            migrationBuilder.RenameIndex(
                name: "IX_def_TOWNS_CITY_ID",
                table: "def_TOWNS",
                newName: "IX_def_TOWNS_CityId");

            // PMUM_ID on towns becomes nullable, and existing values stay as they are.
            migrationBuilder.AlterColumn<int>(
                name: "PMUM_ID",
                table: "def_TOWNS",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // City is required with an empty-string default, and its column name is mixed case
            // like CityId.
            migrationBuilder.AddColumn<string>(
                name: "City",
                table: "def_TAX_OFFICES",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "ADDRESS",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            // CONTRACT_POWER is a decimal stored as SQLite TEXT, and 0m fills the rows that
            // already exist.
            migrationBuilder.AddColumn<decimal>(
                name: "CONTRACT_POWER",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: false,
                defaultValue: 0m);

            // FACILITY_CITY_ID and FACILITY_TOWN_ID are required with default 0. Existing forms
            // get 0 in both before the foreign keys below tie them to def_CITIES and def_TOWNS.
            migrationBuilder.AddColumn<int>(
                name: "FACILITY_CITY_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "FACILITY_DISTRICT",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<int>(
                name: "FACILITY_TOWN_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Both facility columns get their indexes before their foreign keys are added,
            // matching the HasIndex calls in the model.
            migrationBuilder.CreateIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_FACILITY_CITY_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "FACILITY_CITY_ID");

            migrationBuilder.CreateIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_FACILITY_TOWN_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "FACILITY_TOWN_ID");

            migrationBuilder.AddForeignKey(
                name: "FK_def_TOWNS_def_CITIES_CityId",
                table: "def_TOWNS",
                column: "CityId",
                principalTable: "def_CITIES",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            // Both facility keys use Restrict, so a city or town named by any form's facility
            // cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_def_CITIES_FACILITY_CITY_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "FACILITY_CITY_ID",
                principalTable: "def_CITIES",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_def_TOWNS_FACILITY_TOWN_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "FACILITY_TOWN_ID",
                principalTable: "def_TOWNS",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            // Only the INFO text of definition 3 changes. Down writes the shorter text back.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 3,
                column: "INFO",
                value: "Fotovoltaik Güneş Enerjisine Dayalı Üretim Tesisine İlişkin Teknik Değerlendirme Formu");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops every key that Up added before it touches the columns and indexes those
            // keys use.
            migrationBuilder.DropForeignKey(
                name: "FK_def_TOWNS_def_CITIES_CityId",
                table: "def_TOWNS");

            migrationBuilder.DropForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_def_CITIES_FACILITY_CITY_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_def_TOWNS_FACILITY_TOWN_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_FACILITY_CITY_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_FACILITY_TOWN_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            // Dropping these columns discards the address, contract power and facility data, and
            // no copy is kept.
            migrationBuilder.DropColumn(
                name: "City",
                table: "def_TAX_OFFICES");

            migrationBuilder.DropColumn(
                name: "ADDRESS",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "CONTRACT_POWER",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "FACILITY_CITY_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "FACILITY_DISTRICT",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "FACILITY_TOWN_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            // The column is renamed back to CITY_ID before the old foreign key is recreated under
            // that name further down.
            migrationBuilder.RenameColumn(
                name: "CityId",
                table: "def_TOWNS",
                newName: "CITY_ID");

            migrationBuilder.RenameIndex(
                name: "IX_def_TOWNS_CityId",
                table: "def_TOWNS",
                newName: "IX_def_TOWNS_CITY_ID");

            migrationBuilder.AlterColumn<int>(
                name: "PMUM_ID",
                table: "def_TOWNS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldNullable: true);

            // CITY_ID returns on tax offices with 0 in every row. A city is not recovered from the
            // City text.
            migrationBuilder.AddColumn<int>(
                name: "CITY_ID",
                table: "def_TAX_OFFICES",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // AVENUE and DISTRICT come back required and filled with empty strings, while
            // DOOR_NUMBER and STREET come back nullable and hold null.
            migrationBuilder.AddColumn<string>(
                name: "AVENUE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "DISTRICT",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "DOOR_NUMBER",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "STREET",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: true);

            // The tax office index on CITY_ID is restored, but as in Init it has no foreign key.
            migrationBuilder.CreateIndex(
                name: "IX_def_TAX_OFFICES_CITY_ID",
                table: "def_TAX_OFFICES",
                column: "CITY_ID");

            migrationBuilder.AddForeignKey(
                name: "FK_def_TOWNS_def_CITIES_CITY_ID",
                table: "def_TOWNS",
                column: "CITY_ID",
                principalTable: "def_CITIES",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 3,
                column: "INFO",
                value: "Teknik Değerlendirme Formu");
        }

        /// <summary>
        /// The model as this migration leaves it: the previous migration's model and what this one changes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The target model is BuildModel, which a following migration can call to start from
            // this state.
            BuildModel(modelBuilder);
        }

        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            // The previous migration's model is applied first. The blocks below then change its
            // TaxOffice, Town and SubscriptionForm entities in place.
            FormGuidToString.BuildModel(modelBuilder);

            modelBuilder.Entity("LorviVia.DataModels.DataModels.TaxOffice", b =>
                {
                    // The index on CityId is removed from the metadata first, so the property no
                    // longer belongs to an index when Ignore removes it.
                    b.Metadata.RemoveIndex(new[] { b.Metadata.FindProperty("CityId") });

                    b.Ignore("CityId");

                    b.Property<string>("City")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("City");
                });

            modelBuilder.Entity("LorviVia.DataModels.DataModels.Town", b =>
                {
                    // Only the column name changes here. The foreign key to City follows the
                    // property, and Up recreates it under the new name.
                    b.Property<int>("CityId")
                        .HasColumnName("CityId");

                    // Ignoring PmumId removes the existing int property, so the next call declares
                    // it afresh as int? instead of meeting the old definition.
                    b.Ignore("PmumId");

                    b.Property<int?>("PmumId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PMUM_ID");
                });

            modelBuilder.Entity("LorviVia.DataModels.DataModels.SubscriptionForm", b =>
                {
                    // The four dropped address columns are ignored so they leave the model,
                    // matching the DropColumn calls in Up.
                    b.Ignore("Avenue");

                    b.Ignore("District");

                    b.Ignore("DoorNumber");

                    b.Ignore("Street");

                    // Address, FacilityDistrict and the two facility ids are required, matching
                    // the non-null columns that Up adds with default values.
                    b.Property<string>("Address")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("ADDRESS");

                    // ContractPower is a decimal mapped to TEXT, the column type that Up uses for
                    // CONTRACT_POWER.
                    b.Property<decimal>("ContractPower")
                        .HasColumnType("TEXT")
                        .HasColumnName("CONTRACT_POWER");

                    b.Property<int>("FacilityCityId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("FACILITY_CITY_ID");

                    b.Property<string>("FacilityDistrict")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_DISTRICT");

                    b.Property<int>("FacilityTownId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("FACILITY_TOWN_ID");

                    b.HasIndex("FacilityCityId");

                    b.HasIndex("FacilityTownId");

                    // Both facility relations are one-way (WithMany without a collection),
                    // required and Restrict, mirroring the two foreign keys that Up adds.
                    b.HasOne("LorviVia.DataModels.DataModels.City", "FacilityCity")
                        .WithMany()
                        .HasForeignKey("FacilityCityId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("LorviVia.DataModels.DataModels.Town", "FacilityTown")
                        .WithMany()
                        .HasForeignKey("FacilityTownId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });
        }
    }
}

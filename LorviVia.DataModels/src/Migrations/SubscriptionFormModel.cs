/*
 * Reshapes tb_SUBSCRIPTION_FORMS in place. Up drops the postal-code column and renames six
 * columns, so existing values stay under new names. It then adds thirteen non-nullable columns
 * that existing rows fill with fixed defaults, and ties TAX_OFFICE_ID to def_TAX_OFFICES through
 * an index and a restricting foreign key. Down runs the same steps in reverse: it removes the key
 * and index before the column they cover, renames back, and re-adds the postal-code column as
 * nullable. Any values dropped in Up are therefore not restored.
 */
using System;
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class SubscriptionFormModel : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes its data for good. Down only recreates an empty nullable
            // column, so an Up-then-Down round trip loses every postal code.
            migrationBuilder.DropColumn(
                name: "FACILITY_POSTAL_CODE",
                table: "tb_SUBSCRIPTION_FORMS");

            // The new name differs from the old one only in letter case. The rename still runs as
            // its own operation, so the column keeps the name the model maps the Guid property to.
            migrationBuilder.RenameColumn(
                name: "Guid",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "GUID");

            // A rename rather than drop-and-add keeps each row's existing value. The model now
            // reads this column through the SubscriptionQuality property under the UNIT_POWER
            // name.
            migrationBuilder.RenameColumn(
                name: "SUBSCRIPTION_QUALITY",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "UNIT_POWER");

            migrationBuilder.RenameColumn(
                name: "SUBSCRIPTION_NO",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "POWER_MAINSTATION");

            migrationBuilder.RenameColumn(
                name: "SUBSCRIPTION_GROUP",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "INVERTER_COUNT");

            migrationBuilder.RenameColumn(
                name: "PORT",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "FACILITY_CITY_PARCEL");

            migrationBuilder.RenameColumn(
                name: "INVERTER_TOTAL",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "FACILITY_CITY_PAFTA");

            // The column is non-nullable, so every existing row needs a value. Each one receives
            // new DateTime(1, 1, 1, ...), which equals DateTime.MinValue, stored in a TEXT column.
            migrationBuilder.AddColumn<DateTime>(
                name: "APPLICATION_DATE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            // Existing rows get 0 here and in the other integer columns below. Any code that reads
            // 0 as a meaningful enum member will see it on every pre-existing form.
            migrationBuilder.AddColumn<int>(
                name: "APPLICATION_TYPE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "CARRIER_SYSTEM_TYPE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "CONFIRM_STATUS",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Required on the model side as well, so existing rows are filled with an empty string
            // rather than left null.
            migrationBuilder.AddColumn<string>(
                name: "FACILITY_CITY_BLOCK",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<int>(
                name: "FACILITY_LOCATION",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // The bool is stored as INTEGER, so existing rows start with false, written as 0.
            migrationBuilder.AddColumn<bool>(
                name: "IS_SIGNED",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "PHOTOVOLTAIC_MODULE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "RESOURCE_TYPE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SUBSCRIBER_GROUP",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SUBSCRIBER_TYPE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Every existing form starts with TAX_OFFICE_ID 0 before the foreign key below is
            // added over this column.
            migrationBuilder.AddColumn<int>(
                name: "TAX_OFFICE_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "VOLTAGE_CLASSIFICATION",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // The index on TAX_OFFICE_ID is created before the foreign key that uses the same
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_TAX_OFFICE_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "TAX_OFFICE_ID");

            // With Restrict, a def_TAX_OFFICES row cannot be deleted while any subscription form
            // still points at its ID.
            migrationBuilder.AddForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_def_TAX_OFFICES_TAX_OFFICE_ID",
                table: "tb_SUBSCRIPTION_FORMS",
                column: "TAX_OFFICE_ID",
                principalTable: "def_TAX_OFFICES",
                principalColumn: "ID",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key comes off first because it depends on the index and column that are
            // dropped after it.
            migrationBuilder.DropForeignKey(
                name: "FK_tb_SUBSCRIPTION_FORMS_def_TAX_OFFICES_TAX_OFFICE_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            // The index has to go before TAX_OFFICE_ID is dropped, since it covers that column.
            migrationBuilder.DropIndex(
                name: "IX_tb_SUBSCRIPTION_FORMS_TAX_OFFICE_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            // Dropping the added columns discards every value written to them since Up ran.
            migrationBuilder.DropColumn(
                name: "APPLICATION_DATE",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "APPLICATION_TYPE",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "CARRIER_SYSTEM_TYPE",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "CONFIRM_STATUS",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "FACILITY_CITY_BLOCK",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "FACILITY_LOCATION",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "IS_SIGNED",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "PHOTOVOLTAIC_MODULE",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "RESOURCE_TYPE",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "SUBSCRIBER_GROUP",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "SUBSCRIBER_TYPE",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "TAX_OFFICE_ID",
                table: "tb_SUBSCRIPTION_FORMS");

            migrationBuilder.DropColumn(
                name: "VOLTAGE_CLASSIFICATION",
                table: "tb_SUBSCRIPTION_FORMS");

            // Reverses the case-only rename, so the column name goes back to the mixed-case form
            // it had before.
            migrationBuilder.RenameColumn(
                name: "GUID",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "Guid");

            migrationBuilder.RenameColumn(
                name: "UNIT_POWER",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "SUBSCRIPTION_QUALITY");

            migrationBuilder.RenameColumn(
                name: "POWER_MAINSTATION",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "SUBSCRIPTION_NO");

            migrationBuilder.RenameColumn(
                name: "INVERTER_COUNT",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "SUBSCRIPTION_GROUP");

            migrationBuilder.RenameColumn(
                name: "FACILITY_CITY_PARCEL",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "PORT");

            migrationBuilder.RenameColumn(
                name: "FACILITY_CITY_PAFTA",
                table: "tb_SUBSCRIPTION_FORMS",
                newName: "INVERTER_TOTAL");

            // Re-created as nullable TEXT with no default, so every existing row gets null here
            // instead of its former value.
            migrationBuilder.AddColumn<string>(
                name: "FACILITY_POSTAL_CODE",
                table: "tb_SUBSCRIPTION_FORMS",
                type: "TEXT",
                nullable: true);
        }
    }
}

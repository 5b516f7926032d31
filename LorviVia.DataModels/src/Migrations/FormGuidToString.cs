/*
 * An Entity Framework Core migration for the RalneViaDb context that rewrites one seeded text
 * value, the INFO column of the def_ATTACHMENTS row whose ID is 100; Up sets the new wording and
 * Down puts back the earlier one.
 */
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231027151826_FormGuidToString")]
    public partial class FormGuidToString : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key column and value pick a single row; if no row has ID 100, no row is changed.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 100,
                column: "INFO",
                value: "Birleştirilmiş Başvuru Dosyası");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Restores the exact text Up replaced, so rolling back leaves the row as before.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 100,
                column: "INFO",
                value: "Birleştirilmiş Başvuru Evrakı");
        }
    }
}

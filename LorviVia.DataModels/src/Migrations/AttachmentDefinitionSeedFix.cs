/*
 * Entity Framework Core migration that rewrites the INFO text of the def_ATTACHMENTS row with ID
 * 11, with Down writing a different value back into the same cell.
 */
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231027133507_AttachmentDefinitionSeedFix")]
    public partial class AttachmentDefinitionSeedFix : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the INFO column of the row keyed by ID 11 is set; other columns and rows are
            // left as they are.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 11,
                column: "INFO",
                value: "İmza Sirküsü");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back sets row 11's INFO to this value, replacing the text written by Up.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 11,
                column: "INFO",
                value: "Vergi Levhası");
        }
    }
}

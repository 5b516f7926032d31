/*
 * EF Core migration that changes the INFO text of the def_ATTACHMENTS row with ID 10 and puts the
 * earlier text back on rollback.
 */
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231030081337_AttachmentDefinitionInfoFix")]
    public partial class AttachmentDefinitionInfoFix : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the INFO column of row ID 10 changes; if no such row exists, nothing is
            // updated.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 10,
                column: "INFO",
                value: "Ortaklık Belgesi");

        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {           

            // Restores the value that Up replaced, so Down after Up leaves INFO as before.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 10,
                column: "INFO",
                value: "Vergi Levhası");
          

        }

        
    }
}

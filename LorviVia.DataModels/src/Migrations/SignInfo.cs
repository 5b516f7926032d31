/*
 * Renames the VALIDATION_MESSAGE column of tb_ATTACHMENTS to SIGN_INFO for the RalneViaDb context,
 * and renames it back on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using LorviVia.DataModels.Db;

#nullable disable
namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231029174120_SignInfo")]
    public partial class SignInfo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the values already stored in the column, unlike dropping it and
            // adding a new one.
            migrationBuilder.RenameColumn(
                name: "VALIDATION_MESSAGE",
                table: "tb_ATTACHMENTS",
                newName: "SIGN_INFO");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up exactly, so rolling back restores the old column name.
            migrationBuilder.RenameColumn(
                name: "SIGN_INFO",
                table: "tb_ATTACHMENTS",
                newName: "VALIDATION_MESSAGE");
        }
    }
}

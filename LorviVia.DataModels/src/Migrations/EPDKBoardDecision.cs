/*
 * Entity Framework Core migration that makes attachment definition 5 optional and seeds attachment
 * definition 20 with code "EpdkBoardDecision"; Down reverses both changes in reverse order.
 */
using System;
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231031110639_EPDKBoardDecision")]
    public partial class EPDKBoardDecision : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the IS_REQUIRED column of row 5 changes; its other columns are left as they
            // are.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 5,
                column: "IS_REQUIRED",
                value: false);

            // Each value pairs by position with the columns array, so ID 20 gets IS_REQUIRED
            // false, MODIFIED_BY an empty string and MODIFIED_DATE null.
            migrationBuilder.InsertData(
                table: "def_ATTACHMENTS",
                columns: new[] { "ID", "ATTACHMENT_TYPE", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "IS_MERGED", "IS_MULTIPLE", "IS_REQUIRED", "MODIFIED_BY", "MODIFIED_DATE" },
                values: new object[] { 20, 0, "EpdkBoardDecision", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "EPDK Kurul Kararı", false, false, false, false, "", null });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down deletes by the same fixed key 20 that Up inserted, so it removes only the
            // seeded row.
            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 20);

            // Returns row 5 to the required state it had before Up ran.
            migrationBuilder.UpdateData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 5,
                column: "IS_REQUIRED",
                value: true);
        }
    }
}

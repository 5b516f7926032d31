/*
 * Entity Framework Core migration that adds a non-null boolean IS_MERGED column to
 * def_ATTACHMENTS, sets it to false on existing seed rows, and seeds one attachment definition (ID
 * 100) flagged as merged. Down undoes both changes, removing the seeded row and then the column.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using LorviVia.DataModels.Db;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231027080303_MergedFileAttachmentDefinition")]
    public partial class MergedFileAttachmentDefinition : Migration
    {
        /// <summary>
        /// Applied when migrating forward; the column must exist before the update and insert steps
        /// below can write IS_MERGED.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The boolean is stored in an INTEGER column, and defaultValue false fills every
            // existing row so the NOT NULL constraint holds.
            migrationBuilder.AddColumn<bool>(name: "IS_MERGED", table: "def_ATTACHMENTS", type: "INTEGER", nullable: false, defaultValue: false);

            // Each call sets IS_MERGED on one seed row by its ID; rows 1 to 14 and 16 to 19 are
            // listed, and any other rows keep only the column default.
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 1, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 2, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 3, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 4, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 5, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 6, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 7, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 8, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 9, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 10, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 11, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 12, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 13, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 14, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 16, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 17, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 18, "IS_MERGED", false);
            migrationBuilder.UpdateData("def_ATTACHMENTS", "ID", 19, "IS_MERGED", false);

            // Values match the column names by position, so reordering one array without the other
            // shifts data into the wrong columns.
            migrationBuilder.InsertData("def_ATTACHMENTS", 
                new string[]{"ID", "ATTACHMENT_TYPE", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "IS_MERGED", "IS_MULTIPLE", "IS_REQUIRED", "MODIFIED_BY", "MODIFIED_DATE"}, 
                new object[]{ 100, 0, "MergedAttachment", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Birleştirilmiş Başvuru Evrakı", false, true, false, true, "", null }
            );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the row seeded by Up before the column goes away.
            migrationBuilder.DeleteData("def_ATTACHMENTS", "ID", 100);

            migrationBuilder.DropColumn("IS_MERGED", "def_ATTACHMENTS");
        }
    }
}

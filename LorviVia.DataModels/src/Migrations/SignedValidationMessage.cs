/*
 * An EF Core migration that adds a nullable TEXT column, VALIDATION_MESSAGE, to tb_ATTACHMENTS,
 * and removes it again on rollback. Its target model builds the previous migration's model first,
 * then adds the matching ValidationMessage property on Attachment.
 */
using Microsoft.EntityFrameworkCore;
using System;
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231029173201_SignedValidationMessage")]
    public partial class SignedValidationMessage : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing attachment rows need no default value when the column appears.
            migrationBuilder.AddColumn<string>(
                name: "VALIDATION_MESSAGE",
                table: "tb_ATTACHMENTS",
                type: "TEXT",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up; any stored validation messages are lost.
            migrationBuilder.DropColumn(
                name: "VALIDATION_MESSAGE",
                table: "tb_ATTACHMENTS");
        }

        /// <summary>
        /// The model as this migration leaves it: the previous migration's model and what this one changes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            BuildModel(modelBuilder);
        }

        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            // Builds the previous model first, so this snapshot only adds its own change on top.
            SignedAttachmentContent.BuildModel(modelBuilder);

            modelBuilder.Entity("LorviVia.DataModels.DataModels.Attachment", b =>
                {
                    // Must match the column name and type created in Up.
                    b.Property<string>("ValidationMessage")
                        .HasColumnType("TEXT")
                        .HasColumnName("VALIDATION_MESSAGE");
                });
        }
    }
}

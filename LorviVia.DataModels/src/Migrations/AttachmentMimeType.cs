/*
 * Entity Framework Core migration that adds a required text MIME-type column to the attachments
 * table and drops it on rollback. Its target model reuses AttachmentDefinitionsSeed's model and
 * adds the new property to the Attachment entity.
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
    [Migration("20231020145835_AttachmentMimeType")]
    public partial class AttachmentMimeType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; they receive an empty
            // string.
            migrationBuilder.AddColumn<string>(
                name: "FILE_MIME_TIPE",
                table: "tb_ATTACHMENTS",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored MIME type; reapplying Up leaves them as empty
            // strings.
            migrationBuilder.DropColumn(
                name: "FILE_MIME_TIPE",
                table: "tb_ATTACHMENTS");
        }

        /// <summary>
        /// The model as this migration leaves it: the previous migration's model and what this one changes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            BuildModel(modelBuilder);
        }

        /// <summary>
        /// Being internal and static lets another class build on this model, as this one does with
        /// AttachmentDefinitionsSeed.
        /// </summary>
        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            // Runs first so the Attachment entity already holds its earlier properties before the
            // new one is added to it.
            AttachmentDefinitionsSeed.BuildModel(modelBuilder);

            modelBuilder.Entity("LorviVia.DataModels.DataModels.Attachment", b =>
                {
                    // The column name here must match the name used in Up and Down.
                    b.Property<string>("FileMimeType")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FILE_MIME_TIPE");
                });
        }
    }
}

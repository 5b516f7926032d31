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
    [Migration("20231029120000_SignedAttachmentContent")]
    public partial class SignedAttachmentContent : Migration
    {
        /// <summary>
        /// Keeps the signed copy of an attachment beside its file contents.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<byte[]>(
                name: "SIGNED_CONTENTS",
                table: "tb_ATTACHMENTS",
                type: "BLOB",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "SIGNED_CONTENTS",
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
            FacilityDistrict.BuildModel(modelBuilder);

            modelBuilder.Entity("LorviVia.DataModels.DataModels.Attachment", b =>
                {
                    b.Property<byte[]>("SignedContents")
                        .HasColumnType("BLOB")
                        .HasColumnName("SIGNED_CONTENTS");
                });
        }
    }
}

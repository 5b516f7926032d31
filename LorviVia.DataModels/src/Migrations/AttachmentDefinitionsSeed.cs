/*
 * Seeds the def_ATTACHMENTS table with a fixed set of attachment definitions, and removes exactly
 * those rows again on rollback. Up inserts eighteen rows in one InsertData call, with keys 1 to 14
 * and 16 to 19. Down issues one DeleteData per key, so the two methods stay symmetric. The
 * attributes bind the migration to the RalneViaDb context and give it the identifier EF Core
 * records in its migrations history, which fixes its place in the apply order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorviVia.DataModels.Db;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231020125541_AttachmentDefinitionsSeed")]
    public partial class AttachmentDefinitionsSeed : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each inner row is matched to the columns array by position, so adding or reordering
            // a column means editing every row in the same order. Rows 1 to 4 carry
            // ATTACHMENT_TYPE 1 and the rest carry 0. IS_DELETED is false throughout, MODIFIED_BY
            // is an empty string and MODIFIED_DATE is null. CREATED_DATE is one constant with
            // DateTimeKind.Unspecified, so every database gets the same timestamp. IS_REQUIRED is
            // false only for keys 7, 10, 14 and 19, and IS_MULTIPLE is true only for key 19.
            migrationBuilder.InsertData(
                table: "def_ATTACHMENTS",
                columns: new[] { "ID", "ATTACHMENT_TYPE", "CODE", "CREATED_BY", "CREATED_DATE", "INFO", "IS_DELETED", "IS_MULTIPLE", "IS_REQUIRED", "MODIFIED_BY", "MODIFIED_DATE" },
                values: new object[,]
                {
                    { 1, 1, "ApplicationRequest", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Başvuru Dilekçesi", false, false, true, "", null },
                    { 2, 1, "ApplicationForm", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Lisanssız Üretim Başvuru Formu", false, false, true, "", null },
                    { 3, 1, "EvaluationForm", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Teknik Değerlendirme Formu", false, false, true, "", null },
                    { 4, 1, "DeclarationOfProhibitionOfActivity", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Faaliyet Yasağına İlişkin Beyan", false, false, true, "", null },

                    { 5, 0, "ProjectFile", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Proje Dosyası (CD)", false, false, true, "", null },
                    { 6, 0, "TradeRegistryJournal", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Ticaret Sicil Gazetesi", false, false, true, "", null },
                    { 7, 0, "TradeRegistryCertificate", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Ticaret Sicil Tasdiknamesi", false, false, false, "", null },
                    { 8, 0, "OperatingCertificate", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Faaliyet Belgesi", false, false, true, "", null },
                    { 9, 0, "TaxPlate", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Vergi Levhası", false, false, true, "", null },
                    { 10, 0, "PartnershipCertificate", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Vergi Levhası", false, false, false, "", null },
                    { 11, 0, "SignatureCircular", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Vergi Levhası", false, false, true, "", null },
                    { 12, 0, "LandRegister", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Tapu", false, false, true, "", null },
                    { 13, 0, "ApplicationSketch", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Aplikasyon Krokisi", false, false, true, "", null },
                    { 14, 0, "ChamberRegistration", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Oda Kayıt Sicil Sureti", false, false, false, "", null },
                    { 16, 0, "SingleLineScheme", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Tek Hat Şeması", false, false, true, "", null },
                    { 17, 0, "Receipt", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Başvuru Ödemesi Dekontu", false, false, true, "", null },
                    { 18, 0, "ElectricityBill", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Elektrik Fatura Örneği", false, false, true, "", null },
                    { 19, 0, "AdditionalDocuments", "Seed", new DateTime(2023, 10, 20, 0, 0, 0, 0, DateTimeKind.Unspecified), "Ek Belgeler", false, true, false, "", null }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback deletes by primary key one row at a time, and each keyValue here has to
            // match an ID inserted in Up, or that seeded row survives the rollback.
            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 1);

            // Deleting by key removes only the row with that ID, so rows stored in def_ATTACHMENTS
            // under other keys are left untouched.
            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 2);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 3);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 4);

            // Key 5 is the first definition with ATTACHMENT_TYPE 0, following the four type 1 rows
            // removed above.
            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 5);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 6);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 7);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 8);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 9);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 10);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 11);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 12);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 13);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 14);

            // Up inserts no row with ID 15, so the sequence of deletes jumps from 14 to 16 here as
            // well.
            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 16);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 17);

            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 18);

            // ID 19 is the last key deleted and the only definition seeded with IS_MULTIPLE set.
            migrationBuilder.DeleteData(
                table: "def_ATTACHMENTS",
                keyColumn: "ID",
                keyValue: 19);
        }
    }
}

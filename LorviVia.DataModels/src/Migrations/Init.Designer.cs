using System;
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class Init : Migration
    {
        /// <summary>
        /// This describes the whole model as it stands after this migration. EF compares it with
        /// the current model when the next migration is generated, and it is never executed against
        /// the database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The recorded tools version only tells EF which snapshot format to expect. It has no
            // effect on the schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.12");

            modelBuilder.Entity("LorviVia.DataModels.DataModels.Attachment", b =>
                {
                    // The columns shared by the entities use fixed orders. ID is 10, CODE 20 and
                    // INFO 30. The audit columns are at 5000 to 5040, which keeps them last in any
                    // new table.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    // DateTime is stored as TEXT on SQLite. Comparing dates in raw SQL is string
                    // comparison, which works only while every value uses the same format.
                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    // FileContents has no column order, so EF places it by its default rules. The
                    // whole file is stored in the row as a BLOB, so reading an attachment row
                    // loads its content unless the query projects it away.
                    b.Property<byte[]>("FileContents")
                        .IsRequired()
                        .HasColumnType("BLOB")
                        .HasColumnName("FILE_CONTENTS");

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    // Booleans map to INTEGER on SQLite, 0 or 1. Rows flagged with IS_DELETED stay
                    // in the table, and the foreign keys still see them.
                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    // ModifiedBy is nullable, although the seed rows store an empty string there.
                    // Code that checks whether a row was modified should treat both empty and null
                    // the same way.
                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.Property<int>("SubscriptionFormId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SUBSCRIPTION_FORM_ID");

                    b.HasKey("Id");

                    b.HasIndex("SubscriptionFormId");

                    b.ToTable("tb_ATTACHMENTS");
                });

            modelBuilder.Entity("LorviVia.DataModels.DataModels.City", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    // PmumId has no column order and is not indexed. Looking a city up by it scans
                    // def_CITIES, which is seeded with 81 rows.
                    b.Property<int>("PmumId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PMUM_ID");

                    b.HasKey("Id");

                    b.ToTable("def_CITIES");

                    // Every city row keeps the same pattern. Code is Id as a two-digit string, and
                    // PmumId is Id times 10. For example, Id 7 has Code "07" and PmumId 70. New
                    // rows should follow it if other code depends on the pattern.
                    b.HasData(
                        new
                        {
                            Id = 1, Code = "01", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7440),
                            Info = "ADANA", IsDeleted = false, ModifiedBy = "", PmumId = 10
                        },
                        new
                        {
                            Id = 2, Code = "02", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7470),
                            Info = "ADIYAMAN", IsDeleted = false, ModifiedBy = "", PmumId = 20
                        },
                        new
                        {
                            Id = 3, Code = "03", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7480),
                            Info = "AFYON", IsDeleted = false, ModifiedBy = "", PmumId = 30
                        },
                        new
                        {
                            Id = 4, Code = "04", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7490),
                            Info = "AĞRI", IsDeleted = false, ModifiedBy = "", PmumId = 40
                        },
                        new
                        {
                            Id = 5, Code = "05", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7500),
                            Info = "AMASYA", IsDeleted = false, ModifiedBy = "", PmumId = 50
                        },
                        new
                        {
                            Id = 6, Code = "06", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7510),
                            Info = "ANKARA", IsDeleted = false, ModifiedBy = "", PmumId = 60
                        },
                        new
                        {
                            Id = 7, Code = "07", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7520),
                            Info = "ANTALYA", IsDeleted = false, ModifiedBy = "", PmumId = 70
                        },
                        new
                        {
                            Id = 8, Code = "08", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7530),
                            Info = "ARTVİN", IsDeleted = false, ModifiedBy = "", PmumId = 80
                        },
                        new
                        {
                            Id = 9, Code = "09", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7540),
                            Info = "AYDIN", IsDeleted = false, ModifiedBy = "", PmumId = 90
                        },
                        new
                        {
                            Id = 10, Code = "10", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7540),
                            Info = "BALIKESİR", IsDeleted = false, ModifiedBy = "", PmumId = 100
                        },
                        new
                        {
                            Id = 11, Code = "11", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7550),
                            Info = "BİLECİK", IsDeleted = false, ModifiedBy = "", PmumId = 110
                        },
                        new
                        {
                            Id = 12, Code = "12", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7560),
                            Info = "BİNGÖL", IsDeleted = false, ModifiedBy = "", PmumId = 120
                        },
                        new
                        {
                            Id = 13, Code = "13", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7570),
                            Info = "BİTLİS", IsDeleted = false, ModifiedBy = "", PmumId = 130
                        },
                        new
                        {
                            Id = 14, Code = "14", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7580),
                            Info = "BOLU", IsDeleted = false, ModifiedBy = "", PmumId = 140
                        },
                        new
                        {
                            Id = 15, Code = "15", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7600),
                            Info = "BURDUR", IsDeleted = false, ModifiedBy = "", PmumId = 150
                        },
                        new
                        {
                            Id = 16, Code = "16", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7610),
                            Info = "BURSA", IsDeleted = false, ModifiedBy = "", PmumId = 160
                        },
                        new
                        {
                            Id = 17, Code = "17", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7610),
                            Info = "ÇANAKKALE", IsDeleted = false, ModifiedBy = "", PmumId = 170
                        },
                        new
                        {
                            Id = 18, Code = "18", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7620),
                            Info = "ÇANKIRI", IsDeleted = false, ModifiedBy = "", PmumId = 180
                        },
                        new
                        {
                            Id = 19, Code = "19", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7630),
                            Info = "ÇORUM", IsDeleted = false, ModifiedBy = "", PmumId = 190
                        },
                        new
                        {
                            Id = 20, Code = "20", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7640),
                            Info = "DENİZLİ", IsDeleted = false, ModifiedBy = "", PmumId = 200
                        },
                        new
                        {
                            Id = 21, Code = "21", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7650),
                            Info = "DİYARBAKIR", IsDeleted = false, ModifiedBy = "", PmumId = 210
                        },
                        new
                        {
                            Id = 22, Code = "22", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7660),
                            Info = "EDİRNE", IsDeleted = false, ModifiedBy = "", PmumId = 220
                        },
                        new
                        {
                            Id = 23, Code = "23", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7670),
                            Info = "ELAZIĞ", IsDeleted = false, ModifiedBy = "", PmumId = 230
                        },
                        new
                        {
                            Id = 24, Code = "24", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7670),
                            Info = "ERZİNCAN", IsDeleted = false, ModifiedBy = "", PmumId = 240
                        },
                        new
                        {
                            Id = 25, Code = "25", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7680),
                            Info = "ERZURUM", IsDeleted = false, ModifiedBy = "", PmumId = 250
                        },
                        new
                        {
                            Id = 26, Code = "26", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7690),
                            Info = "ESKİŞEHİR", IsDeleted = false, ModifiedBy = "", PmumId = 260
                        },
                        new
                        {
                            Id = 27, Code = "27", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7700),
                            Info = "GAZİANTEP", IsDeleted = false, ModifiedBy = "", PmumId = 270
                        },
                        new
                        {
                            Id = 28, Code = "28", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7710),
                            Info = "GİRESUN", IsDeleted = false, ModifiedBy = "", PmumId = 280
                        },
                        new
                        {
                            Id = 29, Code = "29", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7710),
                            Info = "GÜMÜŞHANE", IsDeleted = false, ModifiedBy = "", PmumId = 290
                        },
                        new
                        {
                            Id = 30, Code = "30", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7720),
                            Info = "HAKKARİ", IsDeleted = false, ModifiedBy = "", PmumId = 300
                        },
                        new
                        {
                            Id = 31, Code = "31", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7730),
                            Info = "HATAY", IsDeleted = false, ModifiedBy = "", PmumId = 310
                        },
                        new
                        {
                            Id = 32, Code = "32", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7740),
                            Info = "ISPARTA", IsDeleted = false, ModifiedBy = "", PmumId = 320
                        },
                        new
                        {
                            Id = 33, Code = "33", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7750),
                            Info = "İÇEL", IsDeleted = false, ModifiedBy = "", PmumId = 330
                        },
                        new
                        {
                            Id = 34, Code = "34", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7760),
                            Info = "İSTANBUL", IsDeleted = false, ModifiedBy = "", PmumId = 340
                        },
                        new
                        {
                            Id = 35, Code = "35", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7760),
                            Info = "İZMİR", IsDeleted = false, ModifiedBy = "", PmumId = 350
                        },
                        new
                        {
                            Id = 36, Code = "36", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7770),
                            Info = "KARS", IsDeleted = false, ModifiedBy = "", PmumId = 360
                        },
                        new
                        {
                            Id = 37, Code = "37", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7780),
                            Info = "KASTOMONU", IsDeleted = false, ModifiedBy = "", PmumId = 370
                        },
                        new
                        {
                            Id = 38, Code = "38", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7790),
                            Info = "KAYSERİ", IsDeleted = false, ModifiedBy = "", PmumId = 380
                        },
                        new
                        {
                            Id = 39, Code = "39", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7800),
                            Info = "KIRKLARELİ", IsDeleted = false, ModifiedBy = "", PmumId = 390
                        },
                        new
                        {
                            Id = 40, Code = "40", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7800),
                            Info = "KIRŞEHİR", IsDeleted = false, ModifiedBy = "", PmumId = 400
                        },
                        new
                        {
                            Id = 41, Code = "41", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7810),
                            Info = "KOCAELİ", IsDeleted = false, ModifiedBy = "", PmumId = 410
                        },
                        new
                        {
                            Id = 42, Code = "42", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7820),
                            Info = "KONYA", IsDeleted = false, ModifiedBy = "", PmumId = 420
                        },
                        new
                        {
                            Id = 43, Code = "43", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7830),
                            Info = "KÜTAHYA", IsDeleted = false, ModifiedBy = "", PmumId = 430
                        },
                        new
                        {
                            Id = 44, Code = "44", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7840),
                            Info = "MALATYA", IsDeleted = false, ModifiedBy = "", PmumId = 440
                        },
                        new
                        {
                            Id = 45, Code = "45", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7860),
                            Info = "MANİSA", IsDeleted = false, ModifiedBy = "", PmumId = 450
                        },
                        new
                        {
                            Id = 46, Code = "46", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7870),
                            Info = "K.MARAŞ", IsDeleted = false, ModifiedBy = "", PmumId = 460
                        },
                        new
                        {
                            Id = 47, Code = "47", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7870),
                            Info = "MARDİN", IsDeleted = false, ModifiedBy = "", PmumId = 470
                        },
                        new
                        {
                            Id = 48, Code = "48", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7880),
                            Info = "MUĞLA", IsDeleted = false, ModifiedBy = "", PmumId = 480
                        },
                        new
                        {
                            Id = 49, Code = "49", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7890),
                            Info = "MUŞ", IsDeleted = false, ModifiedBy = "", PmumId = 490
                        },
                        new
                        {
                            Id = 50, Code = "50", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7900),
                            Info = "NEVŞEHİR", IsDeleted = false, ModifiedBy = "", PmumId = 500
                        },
                        new
                        {
                            Id = 51, Code = "51", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7910),
                            Info = "NİĞDE", IsDeleted = false, ModifiedBy = "", PmumId = 510
                        },
                        new
                        {
                            Id = 52, Code = "52", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7920),
                            Info = "ORDU", IsDeleted = false, ModifiedBy = "", PmumId = 520
                        },
                        new
                        {
                            Id = 53, Code = "53", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7920),
                            Info = "RİZE", IsDeleted = false, ModifiedBy = "", PmumId = 530
                        },
                        new
                        {
                            Id = 54, Code = "54", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7930),
                            Info = "SAKARYA", IsDeleted = false, ModifiedBy = "", PmumId = 540
                        },
                        new
                        {
                            Id = 55, Code = "55", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7940),
                            Info = "SAMSUN", IsDeleted = false, ModifiedBy = "", PmumId = 550
                        },
                        new
                        {
                            Id = 56, Code = "56", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7950),
                            Info = "SİİRT", IsDeleted = false, ModifiedBy = "", PmumId = 560
                        },
                        new
                        {
                            Id = 57, Code = "57", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7960),
                            Info = "SİNOP", IsDeleted = false, ModifiedBy = "", PmumId = 570
                        },
                        new
                        {
                            Id = 58, Code = "58", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7960),
                            Info = "SİVAS", IsDeleted = false, ModifiedBy = "", PmumId = 580
                        },
                        new
                        {
                            Id = 59, Code = "59", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7970),
                            Info = "TEKİRDAĞ", IsDeleted = false, ModifiedBy = "", PmumId = 590
                        },
                        new
                        {
                            Id = 60, Code = "60", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7980),
                            Info = "TOKAT", IsDeleted = false, ModifiedBy = "", PmumId = 600
                        },
                        new
                        {
                            Id = 61, Code = "61", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(7990),
                            Info = "TRABZON", IsDeleted = false, ModifiedBy = "", PmumId = 610
                        },
                        new
                        {
                            Id = 62, Code = "62", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8000),
                            Info = "TUNCELİ", IsDeleted = false, ModifiedBy = "", PmumId = 620
                        },
                        new
                        {
                            Id = 63, Code = "63", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8000),
                            Info = "ŞANLIURFA", IsDeleted = false, ModifiedBy = "", PmumId = 630
                        },
                        new
                        {
                            Id = 64, Code = "64", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8010),
                            Info = "UŞAK", IsDeleted = false, ModifiedBy = "", PmumId = 640
                        },
                        new
                        {
                            Id = 65, Code = "65", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8020),
                            Info = "VAN", IsDeleted = false, ModifiedBy = "", PmumId = 650
                        },
                        new
                        {
                            Id = 66, Code = "66", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8030),
                            Info = "YOZGAT", IsDeleted = false, ModifiedBy = "", PmumId = 660
                        },
                        new
                        {
                            Id = 67, Code = "67", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8040),
                            Info = "ZONGULDAK", IsDeleted = false, ModifiedBy = "", PmumId = 670
                        },
                        new
                        {
                            Id = 68, Code = "68", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8050),
                            Info = "AKSARAY", IsDeleted = false, ModifiedBy = "", PmumId = 680
                        },
                        new
                        {
                            Id = 69, Code = "69", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8060),
                            Info = "BAYBURT", IsDeleted = false, ModifiedBy = "", PmumId = 690
                        },
                        new
                        {
                            Id = 70, Code = "70", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8060),
                            Info = "KARAMAN", IsDeleted = false, ModifiedBy = "", PmumId = 700
                        },
                        new
                        {
                            Id = 71, Code = "71", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8070),
                            Info = "KIRIKKALE", IsDeleted = false, ModifiedBy = "", PmumId = 710
                        },
                        new
                        {
                            Id = 72, Code = "72", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8080),
                            Info = "BATMAN", IsDeleted = false, ModifiedBy = "", PmumId = 720
                        },
                        new
                        {
                            Id = 73, Code = "73", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8090),
                            Info = "ŞIRNAK", IsDeleted = false, ModifiedBy = "", PmumId = 730
                        },
                        new
                        {
                            Id = 74, Code = "74", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8100),
                            Info = "BARTIN", IsDeleted = false, ModifiedBy = "", PmumId = 740
                        },
                        new
                        {
                            Id = 75, Code = "75", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8100),
                            Info = "ARDAHAN", IsDeleted = false, ModifiedBy = "", PmumId = 750
                        },
                        new
                        {
                            Id = 76, Code = "76", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8110),
                            Info = "IĞDIR", IsDeleted = false, ModifiedBy = "", PmumId = 760
                        },
                        new
                        {
                            Id = 77, Code = "77", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8120),
                            Info = "YALOVA", IsDeleted = false, ModifiedBy = "", PmumId = 770
                        },
                        new
                        {
                            Id = 78, Code = "78", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8130),
                            Info = "KARABÜK", IsDeleted = false, ModifiedBy = "", PmumId = 780
                        },
                        new
                        {
                            Id = 79, Code = "79", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8130),
                            Info = "KİLİS", IsDeleted = false, ModifiedBy = "", PmumId = 790
                        },
                        new
                        {
                            Id = 80, Code = "80", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8140),
                            Info = "OSMANİYE", IsDeleted = false, ModifiedBy = "", PmumId = 800
                        },
                        new
                        {
                            Id = 81, Code = "81", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2023, 10, 18, 16, 39, 3, 970, DateTimeKind.Local)
                                .AddTicks(8150),
                            Info = "DÜZCE", IsDeleted = false, ModifiedBy = "", PmumId = 810
                        });
                });

            modelBuilder.Entity("LorviVia.DataModels.DataModels.SubscriptionForm", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("AuthorizedName")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("AUTHORIZED_NAME");

                    b.Property<string>("AuthorizedTc")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("AUTHORIZED_TC");

                    b.Property<string>("AuthorizedTitle")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("AUTHORIZED_TITLE");

                    b.Property<string>("Avenue")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("AVENUE");

                    b.Property<int>("CityId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("CITY_ID");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    // The coordinates are kept as a JSON string in one TEXT column. The database
                    // does not check its shape.
                    b.Property<string>("CoordinatesJson")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("COORDINATES_JSON");

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("District")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("DISTRICT");

                    // DoorNumber, FaxNumber, PostalCode, Street, TaxNo and TcNo are the only
                    // nullable text fields on a form. Every other string here is required, so an
                    // insert with a null there fails.
                    b.Property<string>("DoorNumber")
                        .HasColumnType("TEXT")
                        .HasColumnName("DOOR_NUMBER");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("EMAIL");

                    b.Property<string>("FacilityAddress")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_ADDRESS");

                    // The AC and DC totals, powers, counts and area are all stored as TEXT.
                    // Ordering or comparing them in the database is textual, so "100" sorts before
                    // "9". Numeric use needs conversion in code.
                    b.Property<string>("FacilityInstalledTotalAc")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_INSTALLED_TOTAL_AC");

                    b.Property<string>("FacilityInstalledTotalDc")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_INSTALLED_TOTAL_DC");

                    b.Property<string>("FacilityName")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_NAME");

                    b.Property<string>("FacilityPower")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_POWER");

                    b.Property<string>("FaxNumber")
                        .HasColumnType("TEXT")
                        .HasColumnName("FAX_NUMBER");

                    // The Guid is stored as TEXT, like every Guid on SQLite here. Comparisons made
                    // directly in SQL are on the text form.
                    b.Property<Guid>("Guid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Iban")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("IBAN");

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<string>("InverterPower")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INVERTER_POWER");

                    b.Property<string>("InverterTotal")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INVERTER_TOTAL");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.Property<string>("Phone")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("PHONE");

                    b.Property<string>("PlantArea")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("PLANT_AREA");

                    b.Property<string>("Port")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("PORT");

                    b.Property<string>("PostalCode")
                        .HasColumnType("TEXT")
                        .HasColumnName("POSTAL_CODE");

                    b.Property<string>("ProjectorSystem")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("PROJECTOR_SYSTEM");

                    b.Property<string>("Street")
                        .HasColumnType("TEXT")
                        .HasColumnName("STREET");

                    b.Property<string>("SubscriptionGroup")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("SUBSCRIPTION_GROUP");

                    b.Property<string>("SubscriptionNo")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("SUBSCRIPTION_NO");

                    b.Property<string>("SubscriptionQuality")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("SUBSCRIPTION_QUALITY");

                    // TaxNo and TcNo are both optional at this level. Nothing here requires at
                    // least one of them.
                    b.Property<string>("TaxNo")
                        .HasColumnType("TEXT")
                        .HasColumnName("TAX_NO");

                    b.Property<string>("TcNo")
                        .HasColumnType("TEXT")
                        .HasColumnName("TC_NO");

                    b.Property<int>("TownId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TOWN_ID");

                    b.Property<string>("UnitCount")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("UNIT_COUNT");

                    b.HasKey("Id");

                    b.HasIndex("CityId");

                    b.HasIndex("TownId");

                    // Guid has no HasColumnName, so its column is named "Guid", unlike the
                    // upper-case names used elsewhere. The unique index IX_GUID_UQ rejects a
                    // second form with the same Guid, so each new form needs a fresh one.
                    b.HasIndex(new[] { "Guid" }, "IX_GUID_UQ")
                        .IsUnique();

                    b.ToTable("tb_SUBSCRIPTION_FORMS");
                });

            // TaxOffice is configured through a builder method rather than an inline lambda. Its
            // columns and seed data do not appear in this block.
            modelBuilder.Entity("LorviVia.DataModels.DataModels.TaxOffice", BuildTaxOfficeEntity);

            // Town is configured the same way. Its link to City is declared with the other
            // relationships at 1738.
            modelBuilder.Entity("LorviVia.DataModels.DataModels.Town", BuildTownEntity);

            modelBuilder.Entity("MY.ApiCore.Models.MenuElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Icon")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("ICON");

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    // The property is IsVisible but the column is VISIBLE. Raw SQL has to use the
                    // column name.
                    b.Property<bool>("IsVisible")
                        .HasColumnType("INTEGER")
                        .HasColumnName("VISIBLE");

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    // Order is quoted as a column name, since ORDER is an SQL keyword. Raw SQL
                    // against this table has to quote it too.
                    b.Property<int>("Order")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ORDER");

                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PARENT_ID");

                    // Url is the only length-limited column in this model, at 200 characters.
                    // SQLite does not enforce the length, so only EF-side validation or other
                    // providers apply it.
                    b.Property<string>("Url")
                        .HasMaxLength(200)
                        .HasColumnType("TEXT")
                        .HasColumnName("URL");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.ToTable("def_MENU_ELEMENTS");

                    // Menu ids are not contiguous: only 1, 8, 9 and 11 are seeded. Ids 9 and 11
                    // hang under 8 through ParentId. Order sorts siblings, so 9 (10) comes before
                    // 11 (30), and at the top level 1 (10) comes before 8 (30).
                    b.HasData(
                        new
                        {
                            Id = 1, Code = "Home",
                            CreatedBy = "",
                            CreatedDate = new DateTime(2022, 01, 01), Icon = "oi oi-home", Info = "Anasayfa",
                            IsDeleted = false, IsVisible = true, ModifiedBy = "", Order = 10,
                            Url = "/home"
                        },
                        new
                        {
                            Id = 8, Code = "Settings", CreatedBy = "",
                            CreatedDate = new DateTime(2022, 01, 01), Icon = "oi oi-cog", Info = "Ayarlar",
                            IsDeleted = false, IsVisible = true, ModifiedBy = "", Order = 30
                        },
                        new
                        {
                            Id = 9, ParentId = 8, Code = "Settings.UserProfile",
                            CreatedBy = "",
                            CreatedDate = new DateTime(2022, 01, 01), Icon = "oi oi-person", Info = "Kullanýcý Bilgileri",
                            IsDeleted = false, IsVisible = true, ModifiedBy = "", Order = 10,
                            Url = "/settings/profile"
                        },
                        new
                        {
                            Id = 11, ParentId = 8, Code = "Settings.Register",
                            CreatedBy = "",
                            CreatedDate = new DateTime(2022, 01, 01), Icon = "oi oi-plus", Info = "Kullanýcý Oluþtur",
                            IsDeleted = false, IsVisible = true, ModifiedBy = "", Order = 30,
                            Url = "/settings/register"
                        });
                });

            modelBuilder.Entity("MY.ApiCore.Models.MenuElementRole", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<int>("MenuElementId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("MENU_ELEMENT_ID")
                        .HasColumnOrder(20);

                    b.Property<int>("RoleId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ROLE_ID")
                        .HasColumnOrder(30);

                    // No unique index is declared on the menu and role pair, so the same grant can
                    // be inserted twice.
                    b.HasKey("Id");

                    b.HasIndex("MenuElementId");

                    b.HasIndex("RoleId");

                    b.ToTable("def_MENU_ELEMENT_ROLES");

                    // Menu access is granted per role by these rows. Role 4 sees 1, 8 and 9. Role
                    // 1 sees 8, 9 and 11. Role 8 has no rows here, so any menu access for it has
                    // to come from somewhere else.
                    b.HasData(
                        new { Id = 1, MenuElementId = 1, RoleId = 4 },
                        new { Id = 2, MenuElementId = 8, RoleId = 1 },
                        new { Id = 3, MenuElementId = 8, RoleId = 4 },
                        new { Id = 4, MenuElementId = 9, RoleId = 1 },
                        new { Id = 5, MenuElementId = 9, RoleId = 4 },
                        new { Id = 6, MenuElementId = 11, RoleId = 1 });
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterDefinition", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    // The default value is kept as JSON text, to be read by the type the
                    // definition names through TypeId.
                    b.Property<string>("DefaultValueJson")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("DEFAULT_VALUE_JSON");

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    // ParameterGroupId has no HasColumnName either, so its column keeps the
                    // property name. Its index is still created at 1127.
                    b.Property<int>("ParameterGroupId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ParameterScopeId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PARAMETER_SCOPE_ID");

                    b.Property<int>("TypeId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TYPE_ID");

                    b.HasKey("Id");

                    b.HasIndex("ParameterGroupId");

                    b.HasIndex("ParameterScopeId");

                    b.HasIndex("TypeId");

                    b.ToTable("def_PARAMETERS");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterGroup", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.HasKey("Id");

                    b.ToTable("def_PARAMETER_GROUPS");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterScope", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.Property<int>("Order")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ORDER");

                    b.Property<int?>("ParentScopeId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PARENT_SCOPE_ID");

                    b.Property<int?>("TypeId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TYPE_ID");

                    b.HasKey("Id");

                    b.HasIndex("ParentScopeId");

                    b.HasIndex("TypeId");

                    b.ToTable("def_PARAMETER_SCOPES");

                    // The scopes form the chain System (1) to Tenant (2) to User (3). Each row's
                    // ParentScopeId is the row before it, and Order rises by 10 per level. A new
                    // level has to point at an existing scope Id.
                    b.HasData(
                        new
                        {
                            Id = 1, Code = "System", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System", IsDeleted = false,
                            ModifiedBy = "", Order = 10
                        },
                        new
                        {
                            Id = 2, Code = "Tenant", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System.Tenant", IsDeleted = false,
                            ModifiedBy = "", Order = 20, ParentScopeId = 1, TypeId = 11
                        },
                        new
                        {
                            Id = 3, Code = "User", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System.Tenant.User", IsDeleted = false,
                            ModifiedBy = "", Order = 30, ParentScopeId = 2, TypeId = 12
                        });
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterValue", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<int>("ParameterDefinitionId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PARAMETER_ID");

                    b.Property<int>("ParameterScopeId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PARAMETER_SCOPE_ID");

                    // This holds the id of the row the value belongs to, chosen by the scope. For
                    // example, under scope 2 it is a tenant Id such as 1 or -1. No foreign key is
                    // declared, so a dangling reference is not caught by the database.
                    b.Property<int>("ScopeReference")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SCOPE_REFERENCE");

                    b.Property<string>("ValueJson")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("VALUE_JSON");

                    // tb_PARAMETERS has no unique index on definition, scope and reference
                    // together. Nothing here stops duplicate values for the same combination.
                    b.HasKey("Id");

                    b.HasIndex("ParameterDefinitionId");

                    b.HasIndex("ParameterScopeId");

                    b.ToTable("tb_PARAMETERS");
                });

            modelBuilder.Entity("MY.ApiCore.Models.Role", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.HasKey("Id");

                    b.ToTable("def_ROLES");

                    // Role ids are 1, 4 and 8, with gaps. Users and menu grants refer to these
                    // exact numbers.
                    b.HasData(
                        new
                        {
                            Id = 1, Code = "Admin", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "Firma Yöneticisi", IsDeleted = false, ModifiedBy = ""
                        },
                        new
                        {
                            Id = 4, Code = "Customer", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "Müþteri Kullanýcýsý", IsDeleted = false, ModifiedBy = ""
                        },
                        new
                        {
                            Id = 8, Code = "SysAdmin", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "Sistem Yöneticisi", IsDeleted = false, ModifiedBy = ""
                        });
                });

            modelBuilder.Entity("MY.ApiCore.Models.Tenant", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.HasKey("Id");

                    b.ToTable("tb_TENANTS");

                    // The system tenant is seeded with Id -1. That keeps it apart from the ids
                    // that autoincrement hands out. SQLite accepts negative keys, and generated
                    // ids continue above the largest positive key.
                    b.HasData(
                        new
                        {
                            Id = 1, Code = "demo.firma", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "Demo Firma", IsDeleted = false, ModifiedBy = ""
                        },
                        new
                        {
                            Id = -1, Code = "SystemTenant", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "Sistem Yöneticisi Firmasý", IsDeleted = false, ModifiedBy = ""
                        });
                });

            modelBuilder.Entity("MY.ApiCore.Models.TypeModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.Property<string>("TypeJson")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("TYPE_JSON");

                    b.HasKey("Id");

                    b.ToTable("def_TYPES");

                    // Each TypeJson is a JSON string literal, quotes included, that holds an
                    // assembly-qualified type name. The name is only usable while an assembly of
                    // that name and version can be loaded.
                    b.HasData(
                        new
                        {
                            Id = 1, Code = "Int32", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "System.Int32", IsDeleted = false, ModifiedBy = "",
                            TypeJson = "\"System.Int32, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 2, Code = "String", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "System.String", IsDeleted = false, ModifiedBy = "",
                            TypeJson = "\"System.String, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 3, Code = "Single", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "System.Single", IsDeleted = false, ModifiedBy = "",
                            TypeJson = "\"System.Single, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 4, Code = "Decimal", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "System.Decimal", IsDeleted = false, ModifiedBy = "",
                            TypeJson = "\"System.Decimal, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 5, Code = "Object", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "System.Object", IsDeleted = false, ModifiedBy = "",
                            TypeJson = "\"System.Object, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 6, Code = "DateTime", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System.DateTime", IsDeleted = false,
                            ModifiedBy = "",
                            TypeJson = "\"System.DateTime, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 7, Code = "TimeSpan", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System.TimeSpan", IsDeleted = false,
                            ModifiedBy = "",
                            TypeJson = "\"System.TimeSpan, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 8, Code = "Double", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System.Double", IsDeleted = false,
                            ModifiedBy = "",
                            TypeJson = "\"System.Double, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 9, Code = "Int64", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System.Int64", IsDeleted = false,
                            ModifiedBy = "",
                            TypeJson = "\"System.Int64, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 10, Code = "Boolean", CreatedBy = "Seed",
                            CreatedDate = new DateTime(2022, 01, 01), Info = "System.Boolean", IsDeleted = false,
                            ModifiedBy = "",
                            TypeJson = "\"System.Boolean, System.Private.CoreLib, Version=7.0.0.0, Culture=neutral, PublicKeyToken=7cec85d7bea7798e\""
                        },
                        new
                        {
                            Id = 11, Code = "Tenant", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "MY.ApiCore.Models.Tenant", IsDeleted = false, ModifiedBy = "",
                            TypeJson = "\"MY.ApiCore.Models.Tenant, MY.ApiCore, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\""
                        },
                        new
                        {
                            Id = 12, Code = "User", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Info = "MY.ApiCore.Models.User", IsDeleted = false, ModifiedBy = "",
                            TypeJson = "\"MY.ApiCore.Models.User, MY.ApiCore, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\""
                        });
                });

            modelBuilder.Entity("MY.ApiCore.Models.User", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CODE")
                        .HasColumnOrder(20);

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_BY")
                        .HasColumnOrder(5010);

                    b.Property<DateTime>("CreatedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("CREATED_DATE")
                        .HasColumnOrder(5000);

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("EMAIL")
                        .HasColumnOrder(60);

                    b.Property<byte[]>("Image")
                        .HasColumnType("BLOB")
                        .HasColumnName("IMAGE")
                        .HasColumnOrder(120);

                    b.Property<string>("Info")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("INFO")
                        .HasColumnOrder(30);

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_DELETED")
                        .HasColumnOrder(5040);

                    b.Property<string>("ModifiedBy")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_BY")
                        .HasColumnOrder(5030);

                    b.Property<DateTime?>("ModifiedDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("MODIFIED_DATE")
                        .HasColumnOrder(5020);

                    b.Property<string>("Password")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("PASSWORD")
                        .HasColumnOrder(110);

                    b.Property<string>("PhoneNo")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("PHONE_NO")
                        .HasColumnOrder(70);

                    b.Property<int>("RoleId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ROLE_ID")
                        .HasColumnOrder(80);

                    // Column order 5 puts TENANT_ID before ID (10) when EF creates the table. The
                    // order only affects table creation, not queries.
                    b.Property<int>("TenantId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TENANT_ID")
                        .HasColumnOrder(5);

                    b.HasKey("Id");

                    b.HasIndex("RoleId");

                    b.HasIndex("TenantId");

                    b.ToTable("tb_USERS");

                    // Both users are seeded with explicit ids. The -1 user sits in the -1 tenant
                    // with role 8 ("SysAdmin"). User 1 sits in tenant 1 with role 1 ("Admin").
                    // Each RoleId and TenantId must match a seeded role and tenant, or inserting
                    // the seed data fails.
                    b.HasData(
                        new
                        {
                            Id = -1, Code = "sa", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Email = "admin@demo.example", Info = "Sistem Yöneticisi", IsDeleted = false,
                            ModifiedBy = "", Password = "<SEED_PASSWORD>", PhoneNo = "-", RoleId = 8, TenantId = -1
                        },
                        new
                        {
                            Id = 1, Code = "demoadmin", CreatedBy = "Seed", CreatedDate = new DateTime(2022, 01, 01),
                            Email = "admin@demo.example", Info = "Demo Firma Yöneticisi", IsDeleted = false,
                            ModifiedBy = "", Password = "<SEED_PASSWORD>", PhoneNo = "5550000000", RoleId = 1, TenantId = 1
                        });
                });

            modelBuilder.Entity("MY.ApiCore.Models.UserRole", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ID")
                        .HasColumnOrder(10);

                    // INSERT_ROLE is a per-user, per-role flag. A user can also carry a single
                    // RoleId on tb_USERS, so a user's roles come from two places.
                    b.Property<bool>("IsInsertRole")
                        .HasColumnType("INTEGER")
                        .HasColumnName("INSERT_ROLE")
                        .HasColumnOrder(40);

                    b.Property<int>("RoleId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("ROLE_ID")
                        .HasColumnOrder(30);

                    b.Property<int>("UserId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("USER_ID")
                        .HasColumnOrder(20);

                    b.HasKey("Id");

                    b.HasIndex("RoleId");

                    b.HasIndex("UserId");

                    // There is no unique index on user and role here either.
                    b.ToTable("def_USER_ROLES");
                });

            // Relationships are declared in a second pass, after every entity has its properties,
            // keys and indexes. Each HasOne can then name its target entity by string, whatever
            // order the entities above appear in. If an entity is renamed, every string that
            // refers to it here has to change too.
            modelBuilder.Entity("LorviVia.DataModels.DataModels.Attachment", b =>
                {
                    // Attachments are restricted, not cascaded. Deleting a subscription form that
                    // still has attachment rows fails at the database. The attachments have to be
                    // removed first.
                    b.HasOne("LorviVia.DataModels.DataModels.SubscriptionForm", "SubscriptionForm")
                        .WithMany("Attachments")
                        .HasForeignKey("SubscriptionFormId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("SubscriptionForm");
                });

            modelBuilder.Entity("LorviVia.DataModels.DataModels.SubscriptionForm", b =>
                {
                    // Cities are reference data and are shared by many forms. With Restrict, a
                    // city that any form points at cannot be deleted. This holds even if the city
                    // is only marked IsDeleted.
                    b.HasOne("LorviVia.DataModels.DataModels.City", "City")
                        .WithMany()
                        .HasForeignKey("CityId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The town relation is separate from the city relation. Nothing in this model
                    // forces a form's TownId to belong to its CityId, so that has to be kept by
                    // the code that writes forms.
                    b.HasOne("LorviVia.DataModels.DataModels.Town", "Town")
                        .WithMany()
                        .HasForeignKey("TownId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("City");

                    b.Navigation("Town");
                });

            modelBuilder.Entity("LorviVia.DataModels.DataModels.Town", b =>
                {
                    // Town to city has the same Restrict rule. A city with towns cannot be deleted
                    // until its towns are gone.
                    b.HasOne("LorviVia.DataModels.DataModels.City", "City")
                        .WithMany()
                        .HasForeignKey("CityId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("City");
                });

            modelBuilder.Entity("MY.ApiCore.Models.MenuElement", b =>
                {
                    // No OnDelete is given and ParentId is nullable, so this is an optional
                    // self-reference with EF's default delete behaviour for optional keys.
                    // Deleting a parent does not cascade to its children.
                    b.HasOne("MY.ApiCore.Models.MenuElement", "Parent")
                        .WithMany("Childs")
                        .HasForeignKey("ParentId");

                    b.Navigation("Parent");
                });

            modelBuilder.Entity("MY.ApiCore.Models.MenuElementRole", b =>
                {
                    b.HasOne("MY.ApiCore.Models.MenuElement", "MenuElement")
                        .WithMany("MenuElementRoles")
                        .HasForeignKey("MenuElementId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("MY.ApiCore.Models.Role", "Role")
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("MenuElement");

                    b.Navigation("Role");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterDefinition", b =>
                {
                    b.HasOne("MY.ApiCore.Models.ParameterGroup", "ParameterGroup")
                        .WithMany("Parameters")
                        .HasForeignKey("ParameterGroupId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("MY.ApiCore.Models.ParameterScope", "ParameterScope")
                        .WithMany("ParameterDefinitions")
                        .HasForeignKey("ParameterScopeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The parameter's TypeId is required and restricted, so a type cannot be
                    // deleted while any parameter uses it.
                    b.HasOne("MY.ApiCore.Models.TypeModel", "TypeModel")
                        .WithMany()
                        .HasForeignKey("TypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ParameterGroup");

                    b.Navigation("ParameterScope");

                    b.Navigation("TypeModel");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterScope", b =>
                {
                    // ParentScopeId and TypeId are both optional here. The root scope, "System",
                    // has neither. A chain ends at the scope whose ParentScopeId is null.
                    b.HasOne("MY.ApiCore.Models.ParameterScope", "ParentScope")
                        .WithMany()
                        .HasForeignKey("ParentScopeId");

                    // The scope's TypeId points into def_TYPES. The seeded Tenant scope uses type
                    // 11 and the User scope uses type 12. Those type rows must exist, with those
                    // Ids, before the scope rows are inserted.
                    b.HasOne("MY.ApiCore.Models.TypeModel", "ScopeType")
                        .WithMany()
                        .HasForeignKey("TypeId");

                    b.Navigation("ParentScope");

                    b.Navigation("ScopeType");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterValue", b =>
                {
                    // Parameter values hang off a definition with Restrict, so a definition cannot
                    // be deleted while any value row exists for it.
                    b.HasOne("MY.ApiCore.Models.ParameterDefinition", "ParameterDefinition")
                        .WithMany("ParameterValues")
                        .HasForeignKey("ParameterDefinitionId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A value carries its own scope id as well as the definition's. Nothing here
                    // forces the two to be equal.
                    b.HasOne("MY.ApiCore.Models.ParameterScope", "ParameterScope")
                        .WithMany()
                        .HasForeignKey("ParameterScopeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ParameterDefinition");

                    b.Navigation("ParameterScope");
                });

            modelBuilder.Entity("MY.ApiCore.Models.User", b =>
                {
                    b.HasOne("MY.ApiCore.Models.Role", "Role")
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("MY.ApiCore.Models.Tenant", "Tenant")
                        .WithMany()
                        .HasForeignKey("TenantId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Role");

                    b.Navigation("Tenant");
                });

            modelBuilder.Entity("MY.ApiCore.Models.UserRole", b =>
                {
                    b.HasOne("MY.ApiCore.Models.Role", "Role")
                        .WithMany("UserRoles")
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // User has no collection for its UserRoles, so they are reached from the Role
                    // side at 1905 or by query.
                    b.HasOne("MY.ApiCore.Models.User", "User")
                        .WithMany()
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Role");

                    b.Navigation("User");
                });

            // This block only declares the inverse collection. It has to stay in step with the
            // WithMany("Attachments") name at 1710.
            modelBuilder.Entity("LorviVia.DataModels.DataModels.SubscriptionForm", b =>
                {
                    b.Navigation("Attachments");
                });

            // Childs and MenuElementRoles are the inverses of 1751 and 1760. Renaming either
            // navigation means renaming it in both places.
            modelBuilder.Entity("MY.ApiCore.Models.MenuElement", b =>
                {
                    b.Navigation("Childs");

                    b.Navigation("MenuElementRoles");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterDefinition", b =>
                {
                    b.Navigation("ParameterValues");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterGroup", b =>
                {
                    b.Navigation("Parameters");
                });

            modelBuilder.Entity("MY.ApiCore.Models.ParameterScope", b =>
                {
                    b.Navigation("ParameterDefinitions");
                });

            modelBuilder.Entity("MY.ApiCore.Models.Role", b =>
                {
                    b.Navigation("UserRoles");
                });
#pragma warning restore 612, 618
        }
    }
}

/*
 * Registers a fixed table of 81 City rows as Entity Framework Core seed data on a ModelBuilder.
 * Each row pairs a sequential Id with a Code that is the same number as two-digit text, an
 * uppercase name in Info, and a PmumId of ten times the Id, plus shared audit values. Nothing is
 * written to the database here. When a migration is added, EF Core compares these rows with the
 * model snapshot and emits inserts, updates or deletes for the differences. The method lives in
 * one part of the partial DataSeeder class and is called as an extension on ModelBuilder.
 */
using System;
using LorviVia.DataModels.DataModels;
using Microsoft.EntityFrameworkCore;

namespace LorviVia.DataModels.Db.Seeds
{
    public static partial class DataSeeder
    {
        /// <summary>
        /// Extension method that only adds configuration to the builder it is called on. Calling it
        /// twice on the same builder would register every key a second time, and EF Core rejects a
        /// model with two seed entities of the same type and key. It therefore has to run once per
        /// model build.
        /// </summary>
        public static void SeedCities(this ModelBuilder modelBuilder)
        {
            // One constant timestamp is shared by every row. Seed values must come out the same on
            // each model build; a value such as DateTime.Now would differ every time and make each
            // new migration rewrite all 81 rows. This constructor leaves Kind as Unspecified, so
            // the stored value carries no time zone.
            var seedDate = new DateTime(2023, 10, 20);
            // Each HasData call adds seed rows for City. Entity<City>() gives the builder for the
            // same entity type each time, so the separate calls add up rather than replace each
            // other. Keys are set by hand because seeding does not use database-generated values.
            // The row pattern traced here: Id 1 gives Code "01" and PmumId 10.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 1, Code = "01", Info = "ADANA", PmumId = 10, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // Code is a string, so the leading zero survives: Id 2 becomes "02", not 2. Code that
            // parses or compares Code must treat it as two-character text for all 81 rows.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 2, Code = "02", Info = "ADIYAMAN", PmumId = 20, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 3, Code = "03", Info = "AFYON", PmumId = 30, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // Info holds letters outside ASCII, such as Ğ here. The column needs a Unicode-capable
            // type for these names to round-trip unchanged.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 4, Code = "04", Info = "AĞRI", PmumId = 40, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 5, Code = "05", Info = "AMASYA", PmumId = 50, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // CreatedBy is the literal "Seed" and CreatedDate is the shared seedDate in every row,
            // so all seeded rows carry identical audit values.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 6, Code = "06", Info = "ANKARA", PmumId = 60, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 7, Code = "07", Info = "ANTALYA", PmumId = 70, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 8, Code = "08", Info = "ARTVİN", PmumId = 80, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 9, Code = "09", Info = "AYDIN", PmumId = 90, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // This is the first Id without padding: Code is "10", and PmumId is 100, which keeps
            // the rule PmumId = Id × 10.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 10, Code = "10", Info = "BALIKESİR", PmumId = 100, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 11, Code = "11", Info = "BİLECİK", PmumId = 110, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 12, Code = "12", Info = "BİNGÖL", PmumId = 120, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 13, Code = "13", Info = "BİTLİS", PmumId = 130, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 14, Code = "14", Info = "BOLU", PmumId = 140, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 15, Code = "15", Info = "BURDUR", PmumId = 150, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 16, Code = "16", Info = "BURSA", PmumId = 160, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 17, Code = "17", Info = "ÇANAKKALE", PmumId = 170, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 18, Code = "18", Info = "ÇANKIRI", PmumId = 180, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 19, Code = "19", Info = "ÇORUM", PmumId = 190, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 20, Code = "20", Info = "DENİZLİ", PmumId = 200, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 21, Code = "21", Info = "DİYARBAKIR", PmumId = 210, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 22, Code = "22", Info = "EDİRNE", PmumId = 220, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 23, Code = "23", Info = "ELAZIĞ", PmumId = 230, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 24, Code = "24", Info = "ERZİNCAN", PmumId = 240, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 25, Code = "25", Info = "ERZURUM", PmumId = 250, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 26, Code = "26", Info = "ESKİŞEHİR", PmumId = 260, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 27, Code = "27", Info = "GAZİANTEP", PmumId = 270, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 28, Code = "28", Info = "GİRESUN", PmumId = 280, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 29, Code = "29", Info = "GÜMÜŞHANE", PmumId = 290, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 30, Code = "30", Info = "HAKKARİ", PmumId = 300, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 31, Code = "31", Info = "HATAY", PmumId = 310, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 32, Code = "32", Info = "ISPARTA", PmumId = 320, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // The name starts with dotted capital İ, which is a different character from ASCII I.
            // An ordinal comparison against "ICEL" does not match this value, so lookups by Info
            // need the exact spelling.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 33, Code = "33", Info = "İÇEL", PmumId = 330, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // EF Core diffs seed rows by key. Changing any field here, for example Info of Id 34,
            // makes the next added migration emit an update for this row only.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 34, Code = "34", Info = "İSTANBUL", PmumId = 340, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 35, Code = "35", Info = "İZMİR", PmumId = 350, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 36, Code = "36", Info = "KARS", PmumId = 360, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 37, Code = "37", Info = "KASTOMONU", PmumId = 370, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 38, Code = "38", Info = "KAYSERİ", PmumId = 380, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 39, Code = "39", Info = "KIRKLARELİ", PmumId = 390, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 40, Code = "40", Info = "KIRŞEHİR", PmumId = 400, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 41, Code = "41", Info = "KOCAELİ", PmumId = 410, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 42, Code = "42", Info = "KONYA", PmumId = 420, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 43, Code = "43", Info = "KÜTAHYA", PmumId = 430, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 44, Code = "44", Info = "MALATYA", PmumId = 440, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 45, Code = "45", Info = "MANİSA", PmumId = 450, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // Info is stored exactly as written, including punctuation. For Id 46 it is "K.MARAŞ"
            // with a period, so matching by full name needs that exact text.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 46, Code = "46", Info = "K.MARAŞ", PmumId = 460, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 47, Code = "47", Info = "MARDİN", PmumId = 470, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 48, Code = "48", Info = "MUĞLA", PmumId = 480, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 49, Code = "49", Info = "MUŞ", PmumId = 490, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 50, Code = "50", Info = "NEVŞEHİR", PmumId = 500, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 51, Code = "51", Info = "NİĞDE", PmumId = 510, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 52, Code = "52", Info = "ORDU", PmumId = 520, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 53, Code = "53", Info = "RİZE", PmumId = 530, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 54, Code = "54", Info = "SAKARYA", PmumId = 540, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // Each initializer sets the same six properties. Any other City property keeps its C#
            // default value in the seed row.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 55, Code = "55", Info = "SAMSUN", PmumId = 550, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 56, Code = "56", Info = "SİİRT", PmumId = 560, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 57, Code = "57", Info = "SİNOP", PmumId = 570, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 58, Code = "58", Info = "SİVAS", PmumId = 580, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 59, Code = "59", Info = "TEKİRDAĞ", PmumId = 590, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 60, Code = "60", Info = "TOKAT", PmumId = 600, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 61, Code = "61", Info = "TRABZON", PmumId = 610, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 62, Code = "62", Info = "TUNCELİ", PmumId = 620, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // Rows follow Id order, not the alphabetical order of Info: Id 63 starts with Ş and
            // comes after TUNCELİ at 62. A sorted listing must sort explicitly rather than rely on
            // Id.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 63, Code = "63", Info = "ŞANLIURFA", PmumId = 630, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 64, Code = "64", Info = "UŞAK", PmumId = 640, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 65, Code = "65", Info = "VAN", PmumId = 650, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 66, Code = "66", Info = "YOZGAT", PmumId = 660, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 67, Code = "67", Info = "ZONGULDAK", PmumId = 670, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // From Id 68 on, the names restart the alphabet: AKSARAY at 68 follows ZONGULDAK at
            // 67. Id and Code stay contiguous all the same, so Code still equals the zero-padded
            // Id.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 68, Code = "68", Info = "AKSARAY", PmumId = 680, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 69, Code = "69", Info = "BAYBURT", PmumId = 690, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 70, Code = "70", Info = "KARAMAN", PmumId = 700, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 71, Code = "71", Info = "KIRIKKALE", PmumId = 710, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 72, Code = "72", Info = "BATMAN", PmumId = 720, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 73, Code = "73", Info = "ŞIRNAK", PmumId = 730, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 74, Code = "74", Info = "BARTIN", PmumId = 740, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 75, Code = "75", Info = "ARDAHAN", PmumId = 750, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // IĞDIR begins with the ASCII capital I, while İSTANBUL at 34 begins with dotted İ.
            // Under Turkish culture rules these lowercase to different letters, so case
            // conversions on Info give results that depend on the culture in use.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 76, Code = "76", Info = "IĞDIR", PmumId = 760, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 77, Code = "77", Info = "YALOVA", PmumId = 770, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 78, Code = "78", Info = "KARABÜK", PmumId = 780, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 79, Code = "79", Info = "KİLİS", PmumId = 790, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 80, Code = "80", Info = "OSMANİYE", PmumId = 800, CreatedBy = "Seed", CreatedDate = seedDate }
                );
            // Last row: Id 81, Code "81", PmumId 810. A row added after it would take Id 82, Code
            // "82" and PmumId 820 to keep the pattern. It must not reuse any key above, because
            // seed keys have to be unique for the City type. Removing a row from this list makes
            // the next migration emit a delete for that key.
            modelBuilder.Entity<City>().HasData(
                new City() { Id = 81, Code = "81", Info = "DÜZCE", PmumId = 810, CreatedBy = "Seed", CreatedDate = seedDate }
                );
        }
    }
}

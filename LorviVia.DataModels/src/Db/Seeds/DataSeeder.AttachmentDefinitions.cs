/*
 * Registers a fixed catalogue of attachment definitions as Entity Framework Core seed data, so
 * that migrations insert these rows into the attachment definition table. The one extension method
 * builds each row with an explicit Id, a Code, a descriptive Info text and optional flags such as
 * IsRequired, IsMultiple or IsMerged, and hands each row to HasData separately. Every row carries
 * the same audit values: CreatedBy "Seed" and one shared creation date. EF Core compares seed data
 * against the model snapshot, so editing, adding or removing a row here changes what the next
 * generated migration does to databases that already hold these rows.
 */
using LorviVia.DataModels.DataModels;
using LorviVia.Shared.Core;
using Microsoft.EntityFrameworkCore;

namespace LorviVia.DataModels.Db.Seeds;

public static partial class DataSeeder
{
    /// <summary>
    /// Extension method for the model building step. Entity&lt;T&gt;().HasData only records rows in
    /// the model and writes nothing to the database itself; the rows reach the database through
    /// migrations generated from that model.
    /// </summary>
    public static void SeedAttachmentDefinition(this ModelBuilder modelBuilder)
    {
        // This is a constant date rather than DateTime.Now because HasData values are stored in
        // the model snapshot. A value that changed on every run would make each new migration
        // rewrite the CreatedDate of every row. All rows share this one value.
        DateTime createDate = new(2023,10,20);
        // Repeated HasData calls on the same entity add to its seed set rather than replace it, so
        // seeding one row per call has the same effect as passing a single array. Each Id must be
        // set explicitly, because seed rows cannot take database-generated keys. Two rows with the
        // same Id would conflict when the model is built.
        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                // Migrations use Id to match this row with the stored one. Changing Code or Info
                // produces an update. Changing the Id itself produces a delete of the old row and
                // an insert of a new one.
                Id = 1,
                Code = "ApplicationRequest",
                Info = "Başvuru Dilekçesi",
                AttachmentType = AttachmentType.Generated,
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });
        
        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 2,
                Code = "ApplicationForm",
                Info = "Lisanssız Üretim Başvuru Formu",
                AttachmentType = AttachmentType.Generated,
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });
        
        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 3,
                Code = "EvaluationForm",
                Info = "Fotovoltaik Güneş Enerjisine Dayalı Üretim Tesisine İlişkin Teknik Değerlendirme Formu",
                AttachmentType = AttachmentType.Generated,
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 4,
                Code = "DeclarationOfProhibitionOfActivity",
                Info = "Faaliyet Yasağına İlişkin Beyan",
                AttachmentType = AttachmentType.Generated,
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                // From this row onward AttachmentType is not assigned, so these rows get the
                // property's default value instead of Generated.
                Id = 5,
                Code = "ProjectFile",
                Info = "Proje Dosyası (CD)",
                IsRequired = false,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 6,
                Code = "TradeRegistryJournal",
                Info = "Ticaret Sicil Gazetesi",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                // IsRequired is not assigned here, so this row takes the property's default rather
                // than the explicit true set on most other rows.
                Id = 7,
                Code = "TradeRegistryCertificate",
                Info = "Ticaret Sicil Tasdiknamesi",
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 8,
                Code = "OperatingCertificate",
                Info = "Faaliyet Belgesi",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 9,
                Code = "TaxPlate",
                Info = "Vergi Levhası",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                // Like Id 7, this row leaves IsRequired unset. Ids 14 and 20 do the same.
                Id = 10,
                Code = "PartnershipCertificate",
                Info = "Ortaklık Belgesi",
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 11,
                Code = "SignatureCircular",
                Info = "İmza Sirküsü",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 12,
                Code = "LandRegister",
                Info = "Tapu",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 13,
                Code = "ApplicationSketch",
                Info = "Aplikasyon Krokisi",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });
        
        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 14,
                Code = "ChamberRegistration",
                Info = "Oda Kayıt Sicil Sureti",
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                // The keys jump from 14 to 16. Seed keys only have to be unique, not contiguous,
                // so a new row can use any Id that no other row uses.
                Id = 16,
                Code = "SingleLineScheme",
                Info = "Tek Hat Şeması",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 17,
                Code = "Receipt",
                Info = "Başvuru Ödemesi Dekontu",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });
        
        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 18,
                Code = "ElectricityBill",
                Info = "Elektrik Fatura Örneği",
                IsRequired = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });
        
        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                // This is the only row that sets IsMultiple. Every other row leaves it at the
                // property's default.
                Id = 19,
                Code = "AdditionalDocuments",
                Info = "Ek Belgeler",
                IsMultiple = true,
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });
        
        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                Id = 20,
                Code = "EpdkBoardDecision",
                Info = "EPDK Kurul Kararı",
                CreatedBy = "Seed",
                CreatedDate = createDate,
            }
        });

        modelBuilder.Entity<AttachmentDefinition>().HasData(new AttachmentDefinition[]
        {
            new AttachmentDefinition
            {
                // This Id is set apart from the 1–20 range used by the other definitions. It is
                // the only row with IsMerged set, and it is also marked as required.
                Id = 100,
                Code = "MergedAttachment",
                Info = "Birleştirilmiş Başvuru Dosyası",
                CreatedBy = "Seed",
                CreatedDate = createDate,
                IsRequired = true,
                IsMerged = true,
            }
        });
    }
}

/*
 * Checks the database layer and its serialization against a real SQLite file: the migrations must
 * build a column for every model property, load the seed rows and roll back cleanly. Entities
 * saved with one context are read back with another, so derived texts and navigations come from
 * storage and not from tracked objects. The application's AutoMapper profile is taken from the
 * shared ProgramFactory and checked in both directions. The generated JsonContext must write enums
 * as numbers and read them back.
 */
using System.Text.Json;
using AutoMapper;
using LorviVia.DataModels.DataModels;
using LorviVia.DataModels.Db;
using LorviVia.Shared.Core;
using LorviVia.Shared.DTOs;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace LorviVia.Tests;

/// <summary>
/// xUnit builds a new instance for every test, so each test gets its own database file name and its
/// own Dispose.
/// </summary>
public class DataModelTests : IClassFixture<ProgramFactory>, IDisposable
{
    private readonly ProgramFactory _factory;
    /// <summary>
    /// A fresh GUID keeps parallel test classes and runs from sharing one file.
    /// </summary>
    private readonly string _file = Path.Combine(Path.GetTempPath(), $"lorvivia-model-{Guid.NewGuid():N}.db");

    public DataModelTests(ProgramFactory factory) => _factory = factory;

    /// <summary>
    /// Pooling=False lets the file be deleted once the context is disposed. Ignoring
    /// PendingModelChangesWarning keeps Migrate from failing on a model that differs from the last
    /// migration snapshot.
    /// </summary>
    private RalneViaDb NewContext() => new(new DbContextOptionsBuilder<RalneViaDb>()
        .UseSqlite($"Data Source={_file};Pooling=False")
        .ConfigureWarnings(warnings => warnings.Ignore(RelationalEventId.PendingModelChangesWarning))
        .Options, NullLogger<RalneViaDb>.Instance);

    /// <summary>
    /// EF Core's SqlQueryRaw&lt;string&gt; reads a scalar column named Value, hence the alias.
    /// SQLite's own tables and the EF migrations history table are left out, so an empty result
    /// means every model table is gone.
    /// </summary>
    private static List<string> Tables(DbContext context) => context.Database
        .SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT LIKE '__EF%'").ToList();

    public void Dispose()
    {
        // Released pooled handles would otherwise keep the file locked. File.Delete does nothing
        // when no test created the file.
        SqliteConnection.ClearAllPools();
        File.Delete(_file);
    }

    [Fact]
    public void Migrations_BuildTheModelsTablesWithTheirSeedsAndRollBack()
    {
        using (var context = NewContext())
        {
            context.Database.Migrate();

            foreach (var entity in context.Model.GetEntityTypes())
            {
                var table = entity.GetTableName();
                var columns = context.Database.SqlQuery<string>($"SELECT name AS Value FROM pragma_table_info({table})").ToList();
                // Every mapped property must have a column, so a model change without a migration
                // fails here.
                Assert.All(entity.GetProperties(), property => Assert.Contains(property.GetColumnName(), columns));
            }

            Assert.Equal(81, context.Cities.Count());
            Assert.Equal("ANKARA", context.Cities.Single(m => m.Id == 6).Info);
            Assert.Equal(20, context.AttachmentDefinitions.Count());
            Assert.Equal(AttachmentType.Generated, context.AttachmentDefinitions.Single(m => m.Id == 1).AttachmentType);
            Assert.Equal(new[] { "demo", "sa" }, context.Users.Select(m => m.Code).OrderBy(m => m).ToArray());
            Assert.Equal(3, context.Roles.Count());
            Assert.Equal(2, context.Tenants.Count());
            Assert.Equal(4, context.MenuElements.Count());
            Assert.Equal(6, context.MenuElementRoles.Count());
            Assert.Equal(3, context.ParameterScopes.Count());
            // The seeded Types row stores a CLR type that is read back as a Type object.
            Assert.Equal(typeof(MY.ApiCore.Models.User), context.Types.Single(m => m.Id == 12).Type);

            // The target "0" reverts every applied migration, so each Down method runs and must
            // drop what its Up created.
            context.GetService<IMigrator>().Migrate("0");
            Assert.Empty(Tables(context));
        }

        // A second context migrates up again after the rollback, which shows the Down steps left
        // nothing behind that would block a rerun.
        using (var context = NewContext())
        {
            context.Database.Migrate();
            Assert.Equal(81, context.Cities.Count());
        }
    }

    [Fact]
    public void Entities_AreStoredAndReadBackWithTheirTexts()
    {
        using (var context = NewContext())
        {
            context.Database.Migrate();
            var town = new Town { Code = "0601", Info = "Çankaya", CityId = 6, CreatedBy = "test" };
            var taxOffice = new TaxOffice { Code = "V1", Info = "Kavaklıdere", City = "ANKARA", CreatedBy = "test" };
            context.AddRange(town, taxOffice);
            // Town and tax office are saved first, so their generated Ids exist before the form
            // refers to them.
            context.SaveChanges();

            var form = new SubscriptionForm
            {
                Code = "F1", Info = "Başvuru", TenantId = 1, CityId = 6, TownId = town.Id, FacilityCityId = 6, FacilityTownId = town.Id,
                TaxOfficeId = taxOffice.Id, SubscriberType = SubscriberType.Legal, TaxNo = "123", TcNo = "999",
                FacilityLocation = FacilityLocation.Front, CoordinatesJson = "[{\"Id\":1,\"Latitude\":\"39.9\",\"Longitude\":\"32.8\",\"MiddleLongitude\":\"33\"}]"
            };
            // This attachment has no FileContents, and AttachmentsHtml below leaves it out.
            form.Attachments.Add(new Attachment { Code = "ApplicationRequest", Info = "Dilekçe", TenantId = 1, AttachmentDefinitionId = 1 });
            form.Attachments.Add(new Attachment { Code = "TaxPlate", Info = "Vergi Levhası", TenantId = 1, AttachmentDefinitionId = 10, FileContents = new byte[] { 1, 2 } });
            context.Add(form);
            // A separate definition checks that the IsMultiple flag is stored and read back.
            context.Add(new AttachmentDefinition { Code = "Extra", Info = "Ek", IsMultiple = true });
            context.SaveChanges();
        }

        // A new context tracks nothing, so every value below comes from the database.
        using (var context = NewContext())
        {
            var form = context.SubscriptionForms.Single();
            // No Guid was set on the form, yet it comes back with one that starts with G.
            Assert.StartsWith("G", form.Guid);
            Assert.Equal(("ANKARA", "Çankaya", "ANKARA", "Çankaya"), (form.CityInfo, form.TownInfo, form.FacilityCityInfo, form.FacilityTownInfo));
            // For a Legal subscriber the text joins the tax office name and TaxNo; TcNo is not
            // used.
            Assert.Equal("Kavaklıdere / 123", form.TcVkn);
            // ResourceType was never set, so the description comes from its default value.
            Assert.Equal(("Güneş", "Tüzel"), (form.ResourceDescription, form.SubscriberTypeDescription));
            // FacilityLocation.Front marks Fl1 and leaves Fl0 empty.
            Assert.Equal(("[ ]", "[X]"), (form.Fl0, form.Fl1));
            Assert.Equal("<ul><li>Vergi Levhası</li></ul>", form.AttachmentsHtml);
            // East takes the longitude, North the latitude.
            Assert.Contains("<td style='border: 1px solid black; border-collapse: collapse;'>K1</td><td style='border: 1px solid black; border-collapse: collapse;'>32.8</td><td style='border: 1px solid black; border-collapse: collapse;'>39.9</td><td style='border: 1px solid black; border-collapse: collapse;'>33</td>", form.CoordinatesString);
            Assert.Equal(new byte[] { 1, 2 }, form.Attachments.Single(m => m.Code == "TaxPlate").FileContents);
            // The attachment's own Info differs from its seeded definition's, so this shows the
            // navigation loads the definition row even though the query has no Include.
            Assert.Equal("Ortaklık Belgesi", form.Attachments.Single(m => m.Code == "TaxPlate").AttachmentDefinition!.Info);
            Assert.True(context.AttachmentDefinitions.Single(m => m.Code == "Extra").IsMultiple);
            Assert.Equal(6, context.Towns.Single().City!.Id);
        }
    }

    [Fact]
    public void Mapper_MapsFormsAndAttachmentsBothWays()
    {
        var mapper = _factory.Services.GetRequiredService<IMapper>();

        // Id is nullable on the DTO, hence .Value below.
        var dto = mapper.Map<SubscriptionFormDto>(new SubscriptionForm { Id = 5, Code = "F5", Phone = "05321234567", CityId = 6, SubscriberType = SubscriberType.Legal, ApplicationType = ApplicationType.M111 });
        Assert.Equal((5, "F5", "05321234567", 6, SubscriberType.Legal, ApplicationType.M111), (dto.Id.Value, dto.Code, dto.Phone, dto.CityId, dto.SubscriberType, dto.ApplicationType));

        var form = mapper.Map<SubscriptionForm>(dto);
        Assert.Equal((5, "F5", 6, SubscriberType.Legal), (form.Id, form.Code, form.CityId, form.SubscriberType));

        // The round trip through the DTO must keep the foreign key to the form.
        var attachment = mapper.Map<Attachment>(mapper.Map<AttachmentDto>(new Attachment { Id = 3, Code = "A", SubscriptionFormId = 5 }));
        Assert.Equal((3, "A", 5), (attachment.Id, attachment.Code, attachment.SubscriptionFormId));
        Assert.Equal(AttachmentType.Generated, mapper.Map<AttachmentDefinitionDto>(new AttachmentDefinition { AttachmentType = AttachmentType.Generated }).AttachmentType);
    }

    [Fact]
    public void JsonContext_WritesAndReadsFormsWithTheirEnums()
    {
        var dto = new SubscriptionFormDto { Code = "F1", Phone = "05321234567", SubscriberType = SubscriberType.Legal, FacilityLocation = FacilityLocation.Roof, Coordinates = new[] { new Coordinate { Id = 1, Latitude = "39.9", MiddleLongitude = "33" } } };

        var json = JsonSerializer.Serialize(dto, JsonContext.Default.SubscriptionFormDto);
        var back = JsonSerializer.Deserialize(json, JsonContext.Default.SubscriptionFormDto)!;

        // The enum is written as its number under a camelCase name.
        Assert.Contains("\"subscriberType\":1", json);
        Assert.Equal((SubscriberType.Legal, FacilityLocation.Roof, "05321234567"), (back.SubscriberType, back.FacilityLocation, back.Phone));
        // Longitude was never set; MiddleLongitude survives on its own.
        Assert.Equal("33", back.Coordinates.Single().MiddleLongitude);
        // A new DTO starts with Sun as its resource type.
        Assert.Equal(ResourceType.Sun, new SubscriptionFormDto().ResourceType);
    }
}

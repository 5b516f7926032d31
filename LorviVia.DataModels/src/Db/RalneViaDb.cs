/*
 * An Entity Framework Core context that exposes the form, location, tax office and attachment
 * tables, adds seed data for cities and attachment definitions when the model is built, and logs
 * an error on the parameterless SaveChanges whenever tracked changes exist.
 */
using System.Diagnostics.CodeAnalysis;
using LorviVia.DataModels.DataModels;
using LorviVia.DataModels.Db.Seeds;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MY.ApiCore.Data;

namespace LorviVia.DataModels.Db;

public class RalneViaDb(
    DbContextOptions<RalneViaDb> options,
    ILogger<RalneViaDb> logger) : Context(options)
{
    /// <summary>
    /// The null! initializers only silence nullable warnings, since Entity Framework Core assigns
    /// these DbSet properties when the context is created.
    /// </summary>
    public DbSet<SubscriptionForm> SubscriptionForms { get; set; } = null!;
    public DbSet<City> Cities { get; set; } = null!;
    public DbSet<Town> Towns { get; set; } = null!;
    public DbSet<TaxOffice> TaxOffices { get; set; } = null!;
    public DbSet<Attachment> Attachments { get; set; } = null!;
    public DbSet<AttachmentDefinition> AttachmentDefinitions { get; set; } = null!;

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base configuration runs before the seed calls.
        base.OnModelCreating(modelBuilder);
        modelBuilder.SeedCities();
        modelBuilder.SeedAttachmentDefinition();
    }

    public override int SaveChanges()
    {
        // Triggerd on a save Attention the db save still goes fine
        if (ChangeTracker.HasChanges())
        {
            logger.LogError("Changes found - Invalid usage of the dbContext at API level");
        }

        // Returns the number of entries written.
        return base.SaveChanges();
    }
}

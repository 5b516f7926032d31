using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace LorviVia.DataModels.Db;

public class RalneViaDb(
    DbContextOptions<RalneViaDb> options,
    ILogger<RalneViaDb> logger) : DbContext(options)
{
    /// <summary>
    /// EF Core assigns this set when the context is built.
    /// </summary>
    public DbSet<SimpleForm> SimpleForms { get; set; } = null!;

    /// <summary>
    /// Only this overload logs; SaveChangesAsync and SaveChanges(bool) skip the check.
    /// </summary>
    public override int SaveChanges()
    {
        // Triggerd on a save Attention the db save still goes fine
        if (ChangeTracker.HasChanges())
        {
            logger.LogError("Changes found - Invalid usage of the dbContext at API level");
        }

        return base.SaveChanges();
    }
}

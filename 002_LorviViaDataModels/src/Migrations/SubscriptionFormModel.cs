using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231021125220_SubscriptionFormModel")]
    public partial class SubscriptionFormModel : Migration
    {
    }
}

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Metadata;
using LorviVia.DataModels.Db;

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231018140403_TenantModels")]
    public partial class TenantModels : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep it
        /// argument-free.
        /// </summary>
        public TenantModels()
        {
        }
    }
}

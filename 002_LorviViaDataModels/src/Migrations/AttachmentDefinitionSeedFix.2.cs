using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorviVia.DataModels.Db;
using MY.ApiCore.Db;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231027133507_AttachmentDefinitionSeedFix")]
    public partial class AttachmentDefinitionSeedFix : Migration
    {
    }
}

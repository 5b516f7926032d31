using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorviVia.DataModels.Db;

namespace LorviVia.DataModels.Migrations
{
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231027080303_MergedFileAttachmentDefinition")]
    public partial class MergedFileAttachmentDefinition : Migration
    {
    }
}

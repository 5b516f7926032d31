using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorviVia.DataModels.Db;

namespace LorviVia.DataModels.Migrations
{
    public partial class MergedFileAttachmentDefinition : Migration
    {
    }
}

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorviVia.DataModels.Db;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class AttachmentDefinitionSeedFix : Migration
    {
    }
}

using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    public partial class AttachmentDefinitionInfoFix : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so this public parameterless constructor must
        /// stay.
        /// </summary>
        public AttachmentDefinitionInfoFix()
        {
        }
    }
}

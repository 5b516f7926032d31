namespace LorviVia.DataModels.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using LorviVia.DataModels.Db;

    public partial class AttachmentDefinitionsSeed : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection, so a public parameterless constructor must
        /// remain.
        /// </summary>
        public AttachmentDefinitionsSeed()
        {

        }
    }
}

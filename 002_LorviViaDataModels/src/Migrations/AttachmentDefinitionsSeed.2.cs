namespace LorviVia.DataModels.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using LorviVia.DataModels.Db;

    [DbContext(typeof(RalneViaDb))]
    [Migration("20231020125541_AttachmentDefinitionsSeed")]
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

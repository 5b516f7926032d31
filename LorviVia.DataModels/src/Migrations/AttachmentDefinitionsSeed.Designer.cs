using Microsoft.EntityFrameworkCore;
using System;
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

        /// <summary>
        /// The model as this migration leaves it, which is the previous migration's: only data changes here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            BuildModel(modelBuilder);
        }

        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            AttachmentDefinitions.BuildModel(modelBuilder);
        }
    }
}

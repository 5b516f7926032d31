using Microsoft.EntityFrameworkCore;
using System;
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

        /// <summary>
        /// The model as this migration leaves it, which is the previous migration's: only data changes here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            BuildModel(modelBuilder);
        }

        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            SignInfo.BuildModel(modelBuilder);
        }
    }
}

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorviVia.DataModels.Db;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class AttachmentDefinitionSeedFix : Migration
    {
        /// <summary>
        /// The model as this migration leaves it, which is the previous migration's: only data changes here.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            BuildModel(modelBuilder);
        }

        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            MergedFileAttachmentDefinition.BuildModel(modelBuilder);
        }
    }
}

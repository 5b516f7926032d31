using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using System;
using ExtensionsLibrary;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class FormGuidToString : Migration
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
            AttachmentDefinitionSeedFix.BuildModel(modelBuilder);
        }
    }
}

using Microsoft.EntityFrameworkCore;
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorviVia.DataModels.Db;

namespace LorviVia.DataModels.Migrations
{
    public partial class MergedFileAttachmentDefinition : Migration
    {
        /// <summary>
        /// The model as this migration leaves it: the previous migration's model and what this one changes.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            BuildModel(modelBuilder);
        }

        internal static void BuildModel(ModelBuilder modelBuilder)
        {
            SubscriptionFormModel.BuildModel(modelBuilder);

            modelBuilder.Entity("LorviVia.DataModels.DataModels.AttachmentDefinition", b =>
                {
                    b.Property<bool>("IsMerged")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_MERGED");
                });
        }
    }
}

using System;
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    public partial class SignInfo : Migration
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
            SignedValidationMessage.BuildModel(modelBuilder);

            modelBuilder.Entity("LorviVia.DataModels.DataModels.Attachment", b =>
                {
                    b.Property<string>("ValidationMessage")
                        .HasColumnName("SIGN_INFO");
                });
        }
    }
}

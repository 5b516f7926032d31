using Microsoft.EntityFrameworkCore;
using System;
using LorviVia.DataModels.Db;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorviVia.DataModels.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RalneViaDb))]
    [Migration("20231021125220_SubscriptionFormModel")]
    public partial class SubscriptionFormModel : Migration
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
            AttachmentMimeType.BuildModel(modelBuilder);

            modelBuilder.Entity("LorviVia.DataModels.DataModels.SubscriptionForm", b =>
                {
                    b.Ignore("FacilityPostalCode");

                    b.Property<Guid>("Guid")
                        .HasColumnName("GUID");

                    b.Property<string>("SubscriptionQuality")
                        .HasColumnName("UNIT_POWER");

                    b.Property<string>("SubscriptionNo")
                        .HasColumnName("POWER_MAINSTATION");

                    b.Property<string>("SubscriptionGroup")
                        .HasColumnName("INVERTER_COUNT");

                    b.Property<string>("Port")
                        .HasColumnName("FACILITY_CITY_PARCEL");

                    b.Property<string>("InverterTotal")
                        .HasColumnName("FACILITY_CITY_PAFTA");

                    b.Property<DateTime>("ApplicationDate")
                        .HasColumnType("TEXT")
                        .HasColumnName("APPLICATION_DATE");

                    b.Property<int>("ApplicationType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("APPLICATION_TYPE");

                    b.Property<int>("CarrierSystemType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("CARRIER_SYSTEM_TYPE");

                    b.Property<int>("ConfirmStatus")
                        .HasColumnType("INTEGER")
                        .HasColumnName("CONFIRM_STATUS");

                    b.Property<string>("FacilityCityBlock")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("FACILITY_CITY_BLOCK");

                    b.Property<int>("FacilityLocation")
                        .HasColumnType("INTEGER")
                        .HasColumnName("FACILITY_LOCATION");

                    b.Property<bool>("IsSigned")
                        .HasColumnType("INTEGER")
                        .HasColumnName("IS_SIGNED");

                    b.Property<int>("PhotovoltaicModule")
                        .HasColumnType("INTEGER")
                        .HasColumnName("PHOTOVOLTAIC_MODULE");

                    b.Property<int>("ResourceType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("RESOURCE_TYPE");

                    b.Property<int>("SubscriberGroup")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SUBSCRIBER_GROUP");

                    b.Property<int>("SubscriberType")
                        .HasColumnType("INTEGER")
                        .HasColumnName("SUBSCRIBER_TYPE");

                    b.Property<int>("TaxOfficeId")
                        .HasColumnType("INTEGER")
                        .HasColumnName("TAX_OFFICE_ID");

                    b.Property<int>("VoltageClassification")
                        .HasColumnType("INTEGER")
                        .HasColumnName("VOLTAGE_CLASSIFICATION");

                    b.HasIndex("TaxOfficeId");

                    b.HasOne("LorviVia.DataModels.DataModels.TaxOffice", "TaxOffice")
                        .WithMany()
                        .HasForeignKey("TaxOfficeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });
        }
    }
}

/*
 * Maps one subscription application in tb_SUBSCRIPTION_FORMS: applicant contact data, tax
 * identity, facility location and power figures, several enum choices and the attached files.
 * Alongside the stored columns it exposes NotMapped read-only helpers that turn navigations and
 * enums into display text, [X]/[ ] checkbox marks and HTML fragments. The helpers read navigation
 * properties such as City, TaxOffice and Attachments. When those are null or empty, the helpers
 * give empty text or an empty list rather than failing. Coordinates are kept in memory as a list
 * and reach the database only as JSON through CoordinatesJson.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ExtensionsLibrary;
using ExtensionsLibrary.Helpers;
using LorviVia.Shared.Core;
using LorviVia.Shared.DTOs;
using Microsoft.EntityFrameworkCore;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.Models;

namespace LorviVia.DataModels.DataModels
{
    [Table("tb_SUBSCRIPTION_FORMS")]
    [Index(nameof(Guid), IsUnique = true,Name ="IX_GUID_UQ")]
    [EndpointDefinition(AutomaticEndpointCreation = false, AutomaticMapping = true, DtoType = typeof(Shared.DTOs.SubscriptionFormDto),RequireAuthorization =false)]
   
    public class SubscriptionForm : TenantModel
    {
        
        /// <summary>
        /// Each new instance draws a fresh value from RandomHelper.NewIdFromRandomInt, prefixed
        /// with G. The unique index IX_GUID_UQ makes the database reject a save whose value is
        /// already taken, and values read from the database replace this default.
        /// </summary>
        [Column("GUID")] public string Guid { get; set; } = "G" + RandomHelper.NewIdFromRandomInt();

        /// <summary>
        /// Defaults to the local date at midnight when the object is created, not when it is saved.
        /// </summary>
        [Column("APPLICATION_DATE")] public DateTime ApplicationDate { get; set; } = DateTime.Today;

        [ForeignKey(nameof(CityId))] public virtual City? City { get; set; }

        /// <summary>
        /// Gives empty text rather than null when City is null, so callers always get a string.
        /// </summary>
        [NotMapped] public string CityInfo => City?.Info ?? string.Empty;

        [Column("CITY_ID")] public int CityId { get; set; }

        [ForeignKey(nameof(TownId))] public virtual Town? Town { get; set; }

        [NotMapped] public string TownInfo => Town?.Info ?? string.Empty;

        [Column("TOWN_ID")] public int TownId { get; set; }

        [Column("ADDRESS")] public string Address { get; set; } = string.Empty;

        [Column("POSTAL_CODE")] public string? PostalCode { get; set; }

        [Column("FAX_NUMBER")] public string? FaxNumber { get; set; }

        [Column("PHONE")] public string Phone { get; set; } = string.Empty;

        [Column("EMAIL")] public string Email { get; set; } = string.Empty;

        [Column("TC_NO")] public string? TcNo { get; set; }

        [Column("TAX_NO")] public string? TaxNo { get; set; }

        [Column("IBAN")] public string Iban { get; set; } = string.Empty;

        #region Fiziki Bilgiler
        
        [Column("TAX_OFFICE_ID")] public int TaxOfficeId { get; set; }

        [ForeignKey(nameof(TaxOfficeId))] public virtual TaxOffice? TaxOffice { get; set; }

        /// <summary>
        /// Unlike the other Info helpers, this stays null when TaxOffice is null.
        /// </summary>
        [NotMapped] public string? TaxOfficeInfo => TaxOffice?.Info;

        /// <summary>
        /// Joins the tax office and the identity number with " / ". Legal subscribers show TaxNo,
        /// every other type shows TcNo, and a missing number gives empty text. Example: Legal,
        /// TaxOffice null, TaxNo 123 gives " / 123", since a null TaxOfficeInfo interpolates as
        /// nothing.
        /// </summary>
        [NotMapped] public string TcVkn => $@"{TaxOfficeInfo} / {(SubscriberType == SubscriberType.Legal
            ? (TaxNo ?? string.Empty)
            : (TcNo ?? string.Empty))}";

        [ForeignKey(nameof(FacilityCityId))] public virtual City? FacilityCity { get; set; }

        [NotMapped] public string FacilityCityInfo => FacilityCity?.Info ?? string.Empty;

        [Column("FACILITY_NAME")] public string FacilityName { get; set; } = string.Empty;

        [Column("FACILITY_CITY_ID")] public int FacilityCityId { get; set; }

        [Column("FACILITY_CITY_BLOCK")] public string FacilityCityBlock { get; set; } = string.Empty;

        [Column("FACILITY_CITY_PARCEL")] public string FacilityCityParcel { get; set; } = string.Empty;

        [Column("FACILITY_CITY_PAFTA")] public string FacilityCityPafta { get; set; } = string.Empty;

        [ForeignKey(nameof(FacilityTownId))] public virtual Town? FacilityTown { get; set; }

        [NotMapped] public string FacilityTownInfo => FacilityTown?.Info ?? string.Empty;

        [Column("FACILITY_TOWN_ID")] public int FacilityTownId { get; set; }

        [Column("FACILITY_DISTRICT")] public string FacilityDistrict { get; set; } = string.Empty;

        [Column("FACILITY_ADDRESS")] public string FacilityAddress { get; set; } = string.Empty;

        [Column("UNIT_COUNT")] public decimal UnitCount { get; set; }

        [Column("UNIT_POWER")] public decimal UnitPower { get; set; }

        [Column("CONTRACT_POWER")] public decimal ContractPower { get; set; }

        [Column("FACILITY_POWER")] public decimal FacilityPower { get; set; }

        [Column("INVERTER_COUNT")] public decimal InverterCount { get; set; }

        [Column("FACILITY_INSTALLED_TOTAL_DC")] public decimal FacilityInstalledTotalDc { get; set; }

        [Column("FACILITY_INSTALLED_TOTAL_AC")] public decimal FacilityInstalledTotalAc { get; set; }

        [Column("INVERTER_POWER")] public string InverterPower { get; set; } = string.Empty;

        [Column("POWER_MAINSTATION")] public string PowerMainstation { get; set; } = string.Empty;

        [Column("PROJECTOR_SYSTEM")] public string ProjectorSystem { get; set; } = string.Empty;

        [Column("PLANT_AREA")] public decimal PlantArea { get; set; }

        [Column("RESOURCE_TYPE")] public ResourceType ResourceType { get; set; }

        /// <summary>
        /// The text comes from GetDescription on the enum, as with the other Description helpers
        /// below.
        /// </summary>
        [NotMapped] public string ResourceDescription => ResourceType.GetDescription();

        [Column("FACILITY_LOCATION")] public FacilityLocation FacilityLocation { get; set; }

        /// <summary>
        /// The checkbox helpers give one box to each member; a value outside the members leaves
        /// every box unchecked.
        /// </summary>
        [NotMapped] public string Fl0 => FacilityLocation == FacilityLocation.Roof ? "[X]" : "[ ]";

        [NotMapped] public string Fl1 => FacilityLocation == FacilityLocation.Front ? "[X]" : "[ ]";

        [NotMapped] public string Fl2 => FacilityLocation == FacilityLocation.Land ? "[X]" : "[ ]";

        [Column("CARRIER_SYSTEM_TYPE")] public CarrierSystemType CarrierSystemType { get; set; }

        /// <summary>
        /// Cst0 to Cst2 mark CarrierSystemType in the same way as the FacilityLocation boxes.
        /// </summary>
        [NotMapped] public string Cst0 => CarrierSystemType == CarrierSystemType.Optimum ? "[X]" : "[ ]";

        [NotMapped] public string Cst1 => CarrierSystemType == CarrierSystemType.SingleAxis ? "[X]" : "[ ]";

        [NotMapped] public string Cst2 => CarrierSystemType == CarrierSystemType.DoubleAxis ? "[X]" : "[ ]";

        [Column("PHOTOVOLTAIC_MODULE")] public PhotovoltaicModule PhotovoltaicModule { get; set; }

        /// <summary>
        /// PhotovoltaicModule gets four boxes, Pm0 to Pm3, and the last one marks Other.
        /// </summary>
        [NotMapped] public string Pm0 => PhotovoltaicModule == PhotovoltaicModule.ThinFilm ? "[X]" : "[ ]";

        [NotMapped] public string Pm1 => PhotovoltaicModule == PhotovoltaicModule.Polycrystalline ? "[X]" : "[ ]";

        [NotMapped] public string Pm2 => PhotovoltaicModule == PhotovoltaicModule.SingleCrystal ? "[X]" : "[ ]";

        [NotMapped] public string Pm3 => PhotovoltaicModule == PhotovoltaicModule.Other ? "[X]" : "[ ]";

        [Column("VOLTAGE_CLASSIFICATION")] public VoltageClassification VoltageClassification { get; set; }

        /// <summary>
        /// Vc0 to Vc2 mark the voltage class, and VoltageClassificationDescription below gives the
        /// same choice as text.
        /// </summary>
        [NotMapped] public string Vc0 => VoltageClassification == VoltageClassification.LowVoltageSinglePhase ? "[X]" : "[ ]";

        [NotMapped] public string Vc1 => VoltageClassification == VoltageClassification.LowVoltage ? "[X]" : "[ ]";

        [NotMapped] public string Vc2 => VoltageClassification == VoltageClassification.MediumVoltage ? "[X]" : "[ ]";

        [NotMapped]
        public string VoltageClassificationDescription => VoltageClassification.GetDescription();

        [Column("APPLICATION_TYPE")] public ApplicationType ApplicationType { get; set; }

        [NotMapped] public string ApplicationTypeDescription => ApplicationType.GetDescription();

        [Column("SUBSCRIBER_GROUP")] public SubscriberGroup SubscriberGroup { get; set; }

        [NotMapped] public string SubscriberGroupDescription => SubscriberGroup.GetDescription();

        [Column("SUBSCRIBER_TYPE")] public SubscriberType SubscriberType { get; set; }

        [NotMapped] public string SubscriberTypeDescription => SubscriberType.GetDescription();

        [Column("AUTHORIZED_TITLE")] public string AuthorizedTitle { get; set; } = string.Empty;

        [Column("AUTHORIZED_NAME")] public string AuthorizedName { get; set; } = string.Empty;

        [Column("AUTHORIZED_TC")] public string AuthorizedTc { get; set; } = string.Empty;

        [Column("CONFIRM_STATUS")] public ConfirmStatus ConfirmStatus { get; set; }

        [Column("IS_SIGNED")] public bool IsSigned { get; set; }

        /// <summary>
        /// Starts as an empty list, so AttachmentsHtml works on a form with no attachments. The
        /// rows are Attachment entities whose SubscriptionFormId points at this form.
        /// </summary>
        public virtual ICollection<Attachment> Attachments { get; set; } = new List<Attachment>();

        /// <summary>
        /// Builds an HTML list of attachment Info texts, skipping any whose Code is
        /// ApplicationRequest. Aggregate starts from "&lt;ul&gt;" and appends one &lt;li&gt; per
        /// attachment, and "&lt;/ul&gt;" is added after. Example: two kept attachments with Info A
        /// and B give "&lt;ul&gt;&lt;li&gt;A&lt;/li&gt;&lt;li&gt;B&lt;/li&gt;&lt;/ul&gt;", and none
        /// give "&lt;ul&gt;&lt;/ul&gt;".
        /// </summary>
        [NotMapped]
        public string AttachmentsHtml => Attachments.Where(m => m.Code != "ApplicationRequest")
            .Aggregate("<ul>",
                (current, attachment) => $@"{current}" +
                                         $@"<li>{attachment.Info}</li>") +
                                             @"</ul>";

        /// <summary>
        /// The only mapped form of the coordinates. Each read serializes the current Coordinates
        /// list to JSON. Each write, such as EF Core setting the column value, replaces Coordinates
        /// with the list parsed from the stored text.
        /// </summary>
        [Column("COORDINATES_JSON")]
        public string CoordinatesJson
        {
            get => Coordinates.ToJson();
            set => Coordinates = value.FromJson<List<Coordinate>>();
        }

        /// <summary>
        /// Its setter is private, so outside code changes the coordinates only by assigning
        /// CoordinatesJson.
        /// </summary>
        [NotMapped] public IEnumerable<Coordinate> Coordinates { get; private set; } = new List<Coordinate>();

        [NotMapped]
        public string CoordinatesString
        {
            get

            {
                // Builds an HTML table whose header row has four columns: corner number, east
                // value, north value and zone middle longitude. One row follows per coordinate, so
                // an empty Coordinates list yields a table with only the header.
                var innerHtml = @"<table style='margin-top: -5px; margin-bottom: -5px; margin-left: -12px; margin-right: -12px; border: 1px solid black; border-collapse: collapse;'>";
                innerHtml += @"<tr style='border: 1px solid black; border-collapse: collapse;'>
  <th style='width:50.3%; border: 1px solid black; border-collapse: collapse;'>Tesisin Kurulacağı Arazinin Köşe Numarası</th>
  <th style='width:17%; border: 1px solid black; border-collapse: collapse;'>Doğu (sağa değer)</th>
  <th style='width:17%; border: 1px solid black; border-collapse: collapse;'>Kuzey (yukarı değer)</th>
  <th style='width:17%; border: 1px solid black; border-collapse: collapse;'>Dilim Orta Boylamı</th>
</tr>";

                foreach (var coordinate in Coordinates)
                {
                    innerHtml += @"<tr style='border: 1px solid black; border-collapse: collapse;'>";
                    // The corner label is K plus the coordinate Id, so Id 3 shows as K3. Longitude
                    // goes under the east column and Latitude under the north column.
                    innerHtml += $@"<td style='border: 1px solid black; border-collapse: collapse;'>K{coordinate.Id}</td>";
                    innerHtml += @"<td style='border: 1px solid black; border-collapse: collapse;'>" + coordinate.Longitude + @"</td>";
                    innerHtml += @"<td style='border: 1px solid black; border-collapse: collapse;'>" + coordinate.Latitude + @"</td>";
                    innerHtml += @"<td style='border: 1px solid black; border-collapse: collapse;'>" + coordinate.MiddleLongitude + @"</td>";
                    innerHtml += @"</tr>";
                }

                innerHtml += @"</table>";
                return innerHtml;
            }
        }
        #endregion
    }
}

using LorviVia.Shared.Core;
using MY.Shared.DTOs;
using System.Text.Json.Serialization;

namespace LorviVia.Shared.DTOs;

/// <summary>
/// Wire shape of one application form; JSON names are fixed camelCase so client and server must
/// keep them in step.
/// </summary>
public class SubscriptionFormDto : BaseDto
{
    #region Personel Info

    [JsonPropertyName("guid")]
    public string Guid { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to today's date with no time part, set when the object is built, not when it is
    /// saved.
    /// </summary>
    [JsonPropertyName("applicationDate")]
    public DateTime ApplicationDate { get; set; } = DateTime.Today;

    [JsonPropertyName("address")]
    public string Address { get; set; } = string.Empty;

    [JsonPropertyName("phone")]
    public string Phone { get; set; } = string.Empty;

    [JsonPropertyName("email")]
    public string Email { get; set; } = string.Empty;

    [JsonPropertyName("iban")]
    public string Iban { get; set; } = string.Empty;

    [JsonPropertyName("cityId")]
    public int CityId { get; set; }

    [JsonPropertyName("townId")]
    public int TownId { get; set; }

    /// <summary>
    /// PostalCode, FaxNumber, TcNo and TaxNo have no default, so they stay null when absent from
    /// the JSON, unlike the other strings, which start empty.
    /// </summary>
    [JsonPropertyName("postalCode")]
    public string PostalCode { get; set; }

    [JsonPropertyName("faxNumber")]
    public string FaxNumber { get; set; }

    [JsonPropertyName("taxOfficeId")]
    public int TaxOfficeId { get; set; }

    [JsonPropertyName("tcNo")]
    public string TcNo { get; set; }

    [JsonPropertyName("taxNo")]
    public string TaxNo { get; set; }

    #endregion

    #region Facility Parameters

    [JsonPropertyName("facilityName")]
    public string FacilityName { get; set; } = string.Empty;

    [JsonPropertyName("facilityCityId")]
    public int FacilityCityId { get; set; }

    [JsonPropertyName("facilityCityBlock")]
    public string FacilityCityBlock { get; set; } = string.Empty;

    [JsonPropertyName("facilityCityParcel")]
    public string FacilityCityParcel { get; set; } = string.Empty;

    [JsonPropertyName("facilityCityPafta")]
    public string FacilityCityPafta { get; set; } = string.Empty;

    [JsonPropertyName("facilityTownId")]
    public int FacilityTownId { get; set; }

    [JsonPropertyName("facilityDistrict")]
    public string FacilityDistrict { get; set; } = string.Empty;

    [JsonPropertyName("facilityAddress")]
    public string FacilityAddress { get; set; } = string.Empty;

    /// <summary>
    /// Starts as an empty list, so readers can enumerate without a null check unless the JSON sends
    /// null.
    /// </summary>
    [JsonPropertyName("coordinates")]
    public IEnumerable<Coordinate> Coordinates { get; set; } = new List<Coordinate>();

    /// <summary>
    /// Counts are held as decimal, so fractional values are accepted on the wire.
    /// </summary>
    [JsonPropertyName("unitCount")]
    public decimal UnitCount { get; set; }

    [JsonPropertyName("unitPower")]
    public decimal UnitPower { get; set; }

    [JsonPropertyName("facilityPower")]
    public decimal FacilityPower { get; set; }

    [JsonPropertyName("contractPower")]
    public decimal ContractPower { get; set; }

    [JsonPropertyName("inverterCount")]
    public decimal InverterCount { get; set; }

    /// <summary>
    /// Inverter power is free text, unlike the decimal power fields, so no arithmetic can be done
    /// on it.
    /// </summary>
    [JsonPropertyName("inverterPower")]
    public string InverterPower { get; set; } = string.Empty;

    [JsonPropertyName("facilityInstalledTotalDc")]
    public decimal FacilityInstalledTotalDc { get; set; }

    [JsonPropertyName("facilityInstalledTotalAc")]
    public decimal FacilityInstalledTotalAc { get; set; }

    [JsonPropertyName("powerMainstation")]
    public string PowerMainstation { get; set; } = string.Empty;

    [JsonPropertyName("plantArea")]
    public decimal PlantArea { get; set; }

    [JsonPropertyName("resourceType")]
    public ResourceType ResourceType { get; set; }

    /// <summary>
    /// Enum-typed fields fall back to their zero value when missing from the JSON.
    /// </summary>
    [JsonPropertyName("facilityLocation")]
    public FacilityLocation FacilityLocation { get; set; }

    [JsonPropertyName("carrierSystemType")]
    public CarrierSystemType CarrierSystemType { get; set; }

    [JsonPropertyName("photovoltaicModule")]
    public PhotovoltaicModule PhotovoltaicModule { get; set; }

    [JsonPropertyName("projectorSystem")]
    public string ProjectorSystem { get; set; } = string.Empty;

    [JsonPropertyName("voltageClassification")]
    public VoltageClassification VoltageClassification { get; set; }

    #endregion

    #region Other
    [JsonPropertyName("applicationType")]
    public ApplicationType ApplicationType { get; set; }

    [JsonPropertyName("subscriberGroup")]
    public SubscriberGroup SubscriberGroup { get; set; }

    [JsonPropertyName("subscriberType")]
    public SubscriberType SubscriberType { get; set; }

    [JsonPropertyName("confirmStatus")]
    public ConfirmStatus ConfirmStatus { get; set; }

    [JsonPropertyName("authorizedTitle")]
    public string AuthorizedTitle { get; set; } = string.Empty;

    [JsonPropertyName("authorizedName")]
    public string AuthorizedName { get; set; } = string.Empty;

    [JsonPropertyName("authorizedTc")]
    public string AuthorizedTc { get; set; } = string.Empty;

    [JsonPropertyName("isSigned")]
    public bool IsSigned { get; set; }

    #endregion
}

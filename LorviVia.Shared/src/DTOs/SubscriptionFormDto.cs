/*
 * Holds one application form as a flat set of properties: applicant contact and tax details,
 * facility location and power figures, and classification enums with a workflow status. Most
 * strings and every enum start from an explicit initializer, so a payload that omits a key keeps
 * that default instead of null or zero. Validation comes only from the DataAnnotations attributes
 * on Phone, FaxNumber and Email, and these take effect only when a validator runs. The Description
 * attributes are labels and change neither serialization nor validation.
 */
using LorviVia.Shared.Core;
using MY.Shared.DTOs;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace LorviVia.Shared.DTOs;

/// <summary>
/// Wire shape of one application form; JSON names are fixed camelCase so client and server must
/// keep them in step.
/// The phone and fax patterns accept a +90 or 0 prefix followed by exactly ten digits. For example,
/// 05321234567 and +905321234567 both pass, but 5321234567 does not.
/// </summary>
public class SubscriptionFormDto : BaseDto
{
    #region Personel Info

    /// <summary>
    /// A string rather than a System.Guid, so nothing checks its format, and an unset form
    /// serializes an empty string.
    /// </summary>
    [JsonPropertyName("guid")]
    public string Guid { get; set; } = string.Empty;

    /// <summary>
    /// Set when the object is constructed, so a payload without this key gets the deserializing
    /// machine's local date at midnight, not the sender's date.
    /// </summary>
    [JsonPropertyName("applicationDate")]
    public DateTime ApplicationDate { get; set; } = DateTime.Today;

    [JsonPropertyName("address")]
    public string Address { get; set; } = string.Empty;

    /// <summary>
    /// RegularExpressionAttribute treats an empty string as valid, so the default empty Phone
    /// passes; only a non-empty value must match.
    /// </summary>
    [JsonPropertyName("phone")]
    [RegularExpression(@"^(\+90|0)[0-9]{10}$")]
    public string Phone { get; set; } = string.Empty;

    [JsonPropertyName("email")]
    [EmailAddress]
    public string Email { get; set; } = string.Empty;

    /// <summary>
    /// Carries no validation attribute, so any text is accepted.
    /// </summary>
    [JsonPropertyName("iban")]
    [Description("Şahsın şirket dışındaki Banka ile olan IBAN numarası")]
    public string Iban { get; set; } = string.Empty;

    /// <summary>
    /// CityId and TownId default to 0 when absent; nothing here checks that TownId belongs to
    /// CityId.
    /// </summary>
    [JsonPropertyName("cityId")]
    public int CityId { get; set; }

    [JsonPropertyName("townId")]
    public int TownId { get; set; }

    /// <summary>
    /// PostalCode, FaxNumber, TcNo and TaxNo have no initializer, so unlike the neighbouring
    /// strings they are null on a new object.
    /// </summary>
    [JsonPropertyName("postalCode")]
    public string PostalCode { get; set; }

    /// <summary>
    /// Because the attribute skips null, the default null FaxNumber passes validation.
    /// </summary>
    [JsonPropertyName("faxNumber")]
    [RegularExpression(@"^(\+90|0)[0-9]{10}$")]
    public string FaxNumber { get; set; }

    [JsonPropertyName("taxOfficeId")]
    [Description("Başvuran yapının Vergi Dairesi")]
    public int TaxOfficeId { get; set; }

    /// <summary>
    /// TcNo and TaxNo are independent; nothing ties which one is filled to SubscriberType.
    /// </summary>
    [JsonPropertyName("tcNo")]
    [Description("Gerçek kişi için TC kimlik numarası")]
    public string TcNo { get; set; }

    [JsonPropertyName("taxNo")]
    [Description("Tüzel kişi için Vergi numarası")]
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
    /// Starts as an empty list so a fresh object enumerates safely, but a JSON null for this key
    /// replaces it with null.
    /// </summary>
    [JsonPropertyName("coordinates")]
    public IEnumerable<Coordinate> Coordinates { get; set; } = new List<Coordinate>();

    /// <summary>
    /// The power figures are stored separately and never derived: with UnitCount 4 and UnitPower
    /// 250, this class does not set FacilityPower to 1000. Decimal counts also allow fractions.
    /// </summary>
    [JsonPropertyName("unitCount")]
    [Description("Santralde bulunan üretim birimi sayısı.")]
    public decimal UnitCount { get; set; }

    [JsonPropertyName("unitPower")]
    [Description("Birimin WATT cinsinden güç karşılıkları.")]
    public decimal UnitPower { get; set; }

    [JsonPropertyName("facilityPower")]
    [Description("Santral toplam kurulu gücü.")]
    public decimal FacilityPower { get; set; }

    [JsonPropertyName("contractPower")]
    [Description("Talep Edilen özel/Sözleşme gücü.")]
    public decimal ContractPower { get; set; }

    [JsonPropertyName("inverterCount")]
    [Description("İnverter Sayısı")]
    public decimal InverterCount { get; set; }

    /// <summary>
    /// Inverter power is free text, unlike the decimal power fields, so no arithmetic can be done
    /// on it.
    /// InverterPower is free text, not a number, so units and formatting depend on whoever fills it
    /// in.
    /// </summary>
    [JsonPropertyName("inverterPower")]
    [Description("İnverterlerin Gücü")]
    public string InverterPower { get; set; } = string.Empty;

    /// <summary>
    /// The DC and AC totals are plain values with no link to FacilityPower or to each other.
    /// </summary>
    [JsonPropertyName("facilityInstalledTotalDc")]
    [Description("PV Santralin toplam DC kurulu gücü")]
    public decimal FacilityInstalledTotalDc { get; set; }

    [JsonPropertyName("facilityInstalledTotalAc")]
    [Description("PV Santralin toplam AC kurulu gücü")]
    public decimal FacilityInstalledTotalAc { get; set; }

    [JsonPropertyName("powerMainstation")]
    [Description("Santral Termik mi veya Mekanik mi")]
    public string PowerMainstation { get; set; } = string.Empty;

    [JsonPropertyName("plantArea")]
    [Description("DALSATRA'in kapladığı yüzey alanı")]
    public decimal PlantArea { get; set; }

    /// <summary>
    /// With the explicit initializer, a payload that omits this key keeps Sun whatever its
    /// underlying number is; the enum properties below follow the same pattern.
    /// </summary>
    [JsonPropertyName("resourceType")]
    public ResourceType ResourceType { get; set; } = ResourceType.Sun;

    [JsonPropertyName("facilityLocation")]
    public FacilityLocation FacilityLocation { get; set; } = FacilityLocation.Land;

    [JsonPropertyName("carrierSystemType")]
    public CarrierSystemType CarrierSystemType { get; set; } = CarrierSystemType.Optimum;

    [JsonPropertyName("photovoltaicModule")]
    public PhotovoltaicModule PhotovoltaicModule { get; set; } = PhotovoltaicModule.ThinFilm;

    [JsonPropertyName("projectorSystem")]
    [Description("Kullanılan PV Modülü")]
    public string ProjectorSystem { get; set; } = string.Empty;

    [JsonPropertyName("voltageClassification")]
    public VoltageClassification VoltageClassification { get; set; } = VoltageClassification.MediumVoltage;

    #endregion

    #region Other
    [JsonPropertyName("applicationType")]
    public ApplicationType ApplicationType { get; set; } = ApplicationType.M51C;

    [JsonPropertyName("subscriberGroup")]
    public SubscriberGroup SubscriberGroup { get; set; } = SubscriberGroup.Business;

    [JsonPropertyName("subscriberType")]
    public SubscriberType SubscriberType { get; set; } = SubscriberType.Real;

    /// <summary>
    /// New objects start at AwaitingApproval; nothing in this class restricts later changes.
    /// </summary>
    [JsonPropertyName("confirmStatus")]
    public ConfirmStatus ConfirmStatus { get; set; } = ConfirmStatus.AwaitingApproval;

    [JsonPropertyName("authorizedTitle")]
    public string AuthorizedTitle { get; set; } = string.Empty;

    [JsonPropertyName("authorizedName")]
    public string AuthorizedName { get; set; } = string.Empty;

    /// <summary>
    /// AuthorizedTc has no pattern check, unlike Phone.
    /// </summary>
    [JsonPropertyName("authorizedTc")]
    public string AuthorizedTc { get; set; } = string.Empty;

    /// <summary>
    /// False until set, so a payload that omits isSigned reads as unsigned.
    /// </summary>
    [JsonPropertyName("isSigned")]
    public bool IsSigned { get; set; }

    #endregion
}

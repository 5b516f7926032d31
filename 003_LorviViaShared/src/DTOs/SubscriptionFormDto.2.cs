using MY.Shared.DTOs;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using LorviVia.Shared.Core;

namespace LorviVia.Shared.DTOs;

/// <summary>
/// The phone and fax patterns accept a +90 or 0 prefix followed by exactly ten digits. For example,
/// 05321234567 and +905321234567 both pass, but 5321234567 does not.
/// </summary>
public class SubscriptionFormDto : BaseDto
{
    [RegularExpression(@"^(\+90|0)[0-9]{10}$")]
    public string? Phone { get; set; }
    [RegularExpression(@"^(\+90|0)[0-9]{10}$")]
    public string? FaxNumber { get; set; }
    [EmailAddress]
    public string? Email { get; set; }

    [Description("Başvuran yapının Vergi Dairesi")]
    public int TaxOfficeId { get; set; }
    /// <summary>
    /// TcNo applies to Real subscribers and TaxNo to Legal ones. Neither is enforced here.
    /// </summary>
    [Description("Gerçek kişi için TC kimlik numarası")]
    public string? TcNo { get; set; }
    [Description("Tüzel kişi için Vergi numarası")]
    public string? TaxNo { get; set; }

    [Description("Şahsın şirket dışındaki Banka ile olan IBAN numarası")]
    public string? Iban { get; set; }

    public string? FacilityName { get; set; }
    public string? FacilityCityBlock { get; set; }
    public string? FacilityCityParcel { get; set; }
    public string? FacilityCityPafta { get; set; }
    /// <summary>
    /// Zero in these ids means no city or town has been chosen.
    /// </summary>
    public int FacilityCityId { get; set; }
    public int FacilityTownId { get; set; }
    public string? FacilityDistrict { get; set; }
    public string? FacilityAddress { get; set; }

    [Description("Santralde bulunan üretim birimi sayısı.")]
    public decimal UnitCount { get; set; }
    /// <summary>
    /// UnitPower is in watts. FacilityPower is presumably the unit count times the unit power, but
    /// nothing here computes or checks that.
    /// </summary>
    [Description("Birimin WATT cinsinden güç karşılıkları.")]
    public decimal UnitPower { get; set; }
    [Description("Santral toplam kurulu gücü.")]
    public decimal FacilityPower { get; set; }
    [Description("Talep Edilen özel/Sözleşme gücü.")]
    public decimal ContractPower { get; set; }

    /// <summary>
    /// InverterPower is free text, not a number, so units and formatting depend on whoever fills it
    /// in.
    /// </summary>
    [Description("İnverterlerin Gücü")]
    public string? InverterPower { get; set; } = default!;
    [Description("İnverter Sayısı")]
    public decimal InverterCount { get; set; } = default!;

    [Description("PV Santralin toplam DC kurulu gücü")]
    public decimal FacilityInstalledTotalDc { get; set; }
    [Description("PV Santralin toplam AC kurulu gücü")]
    public decimal FacilityInstalledTotalAc { get; set; }
    [Description("Santral Termik mi veya Mekanik mi")]
    public string? PowerMainstation { get; set; }

    [Description("DALSATRA'in kapladığı yüzey alanı")]
    public decimal PlantArea { get; set; } = default!;
    [Description("Kullanılan PV Modülü")]
    public string? ProjectorSystem { get; set; } = default!;

    public string? AuthorizedTitle { get; set; } = default!;
    public string? AuthorizedName { get; set; }
    public string? AuthorizedTc { get; set; }

    /// <summary>
    /// These defaults describe a new form: a land-mounted plant on a fixed optimum-angle system, at
    /// medium voltage, for an individual business subscriber, waiting for approval.
    /// </summary>
    public ResourceType ResourceType { get; set; } = ResourceType.Sun;
    public FacilityLocation FacilityLocation { get; set; } = FacilityLocation.Land;
    public CarrierSystemType CarrierSystemType { get; set; } = CarrierSystemType.Optimum;
    public PhotovoltaicModule PhotovoltaicModule { get; set; } = PhotovoltaicModule.ThinFilm;
    public VoltageClassification VoltageClassification { get; set; } = VoltageClassification.MediumVoltage;
    public ApplicationType ApplicationType { get; set; } = ApplicationType.M51C;
    public SubscriberGroup SubscriberGroup { get; set; } = SubscriberGroup.Business;
    public SubscriberType SubscriberType { get; set; } = SubscriberType.Real;
    public ConfirmStatus ConfirmStatus { get; set; } = ConfirmStatus.AwaitingApproval;

    /// <summary>
    /// Coordinates starts empty, not null, so callers can enumerate it without a null check.
    /// </summary>
    public IEnumerable<Coordinate> Coordinates { get; set; } = Array.Empty<Coordinate>();
    public bool IsSigned { get; set; }
}

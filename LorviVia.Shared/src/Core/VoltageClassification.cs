/*
 * Connection voltage class. LowVoltage means three-phase low voltage, unlike its single-phase
 * sibling.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum VoltageClassification
{
    [Display(Description = "AG Tek Faz")]
    LowVoltageSinglePhase,
    /// <summary>
    /// The description marks this member as three-phase, although its name does not say so.
    /// </summary>
    [Display(Description = "AG Üç Faz")]
    LowVoltage,
    [Display(Description = "OG")]
    MediumVoltage
}

/*
 * Kinds of panel carrier system: fixed at an optimum angle, single-axis sun tracking or
 * double-axis sun tracking.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum CarrierSystemType
{
    [Display(Description = "Optimum açıda sabitlenmiş taşıyıcı sistemler")]
    Optimum,
    [Display(Description = "Tek eksenli güneşi takip eden taşıyıcı sistemler")]
    SingleAxis,
    [Display(Description = "Çift eksenli güneşi takip eden taşıyıcı sistemler")]
    DoubleAxis,
}

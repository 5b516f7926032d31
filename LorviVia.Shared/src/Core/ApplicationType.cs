/*
 * Three application types, each carrying a Display description for showing to users.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum ApplicationType
{
    [Display(Description = "Md.5/1.c")]
    M51C,
    [Display(Description = "Md.11/1")]
    M111,
    [Display(Description = "Md.5/1.h")]
    M51H
}

/*
 * Maps def_TAX_OFFICES rows. City here is plain text, not a key to def_CITIES, and its column name
 * follows the property name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.Models;

namespace LorviVia.DataModels.DataModels
{
    [Table("def_TAX_OFFICES")]
    [EndpointDefinition(AutomaticEndpointCreation = true, DtoType = typeof(Shared.DTOs.TaxOfficeDto),RequireAuthorization =false)]
    public class TaxOffice : BaseModel
    {
        public string City { get; set; } = string.Empty;
    }
}

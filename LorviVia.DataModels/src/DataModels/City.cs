/*
 * Maps def_CITIES rows and adds only the PMUM_ID integer to BaseModel. SubscriptionForm and Town
 * refer to cities by id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.Models;

namespace LorviVia.DataModels.DataModels
{
    [Table("def_CITIES")]
    [EndpointDefinition(AutomaticEndpointCreation = true, DtoType = typeof(Shared.DTOs.CityDto),RequireAuthorization =false)]
    public class City : BaseModel
    {
        [Column("PMUM_ID")]
        public int PmumId { get; set; }
        
    }
}

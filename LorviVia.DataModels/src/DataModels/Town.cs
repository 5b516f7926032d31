/*
 * Maps def_TOWNS rows, each tied to a City through CityId. PmumId here is nullable, unlike on
 * City, so a town may have none.
 */
using System.ComponentModel.DataAnnotations.Schema;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.Models;
namespace LorviVia.DataModels.DataModels
{
    [Table("def_TOWNS")]
    [EndpointDefinition(AutomaticEndpointCreation = true, DtoType = typeof(Shared.DTOs.TownDto),RequireAuthorization =false)]
    public class Town : BaseModel
    {
        public int CityId { get; set; }

        [ForeignKey(nameof(CityId))]
        public virtual City? City { get; set; }

        [Column("PMUM_ID")]
        public int? PmumId { get; set; }

    }
}

/*
 * Groups parameter definitions; it adds only the inverse collection of
 * ParameterDefinition.ParameterGroup to the base columns.
 */
using ExtensionsLibrary;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("def_PARAMETER_GROUPS")]
    public class ParameterGroup : BaseModel
    {
        public virtual ICollection<ParameterDefinition> Parameters { get; set; }
    }
}

/*
 * Scope at which parameters are defined and valued. Scopes chain to an optional parent through
 * ParentScopeId, may point to a TypeModel as ScopeType, and carry an Order column.
 */
using ExtensionsLibrary;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("def_PARAMETER_SCOPES")]
    public class ParameterScope : BaseModel
    {
        [Column("PARENT_SCOPE_ID")]
        public int? ParentScopeId { get; set; }
        [ForeignKey("ParentScopeId")]
        public virtual ParameterScope ParentScope { get; set; }
        public virtual ICollection<ParameterDefinition> ParameterDefinitions { get; set; }

        [Column("TYPE_ID")]
        public int? TypeId { get; set; }

        [ForeignKey("TypeId")]
        public virtual TypeModel ScopeType { get; set; }

        [Column("ORDER")]
        public int Order { get; set; }
    }
}

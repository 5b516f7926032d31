/*
 * Defines a parameter: its value type through TypeModel, the group and scope it belongs to, a
 * JSON-encoded default value, and the ParameterValue rows holding values set for it.
 */
using ExtensionsLibrary;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("def_PARAMETERS")]
    public class ParameterDefinition : BaseModel
    {
        [Column("TYPE_ID")]
        public int TypeId { get; set; }
        [ForeignKey("TypeId")]
        public virtual TypeModel TypeModel { get; set; }
        public int ParameterGroupId { get; set; }
        [ForeignKey("ParameterGroupId")]
        public virtual ParameterGroup ParameterGroup  { get; set; }
        [Column("DEFAULT_VALUE_JSON")]
        public string? DefaultValueJson { get; set; }
        /// <summary>
        /// Converts through DefaultValueJson. The getter reads TypeModel.Type to choose the target
        /// type, so the TypeModel navigation must be loaded before reading. The setter needs no
        /// type.
        /// </summary>
        [NotMapped]
        public object? DefaultValue
        {
            get => DefaultValueJson.FromNewtonsoftJson(TypeModel.Type);
            set => DefaultValueJson = value.ToNewtonsoftJson();
        }
        [Column("PARAMETER_SCOPE_ID")]
        public int ParameterScopeId { get; set; }
        [ForeignKey("ParameterScopeId ")]
        public virtual ParameterScope ParameterScope { get; set; }
        public virtual ICollection<ParameterValue> ParameterValues { get; set; }
    }
}

/*
 * Holds one stored value of a parameter definition for a given scope and scope reference, with the
 * value kept as JSON. Unlike the other entities it does not derive from BaseModel, so it declares
 * its own Id and has none of the code, audit or soft-delete columns.
 */
using ExtensionsLibrary;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("tb_PARAMETERS")]
    public class ParameterValue
    {

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("ID", Order = 10)]
        public int Id { get; set; }

        [Column("PARAMETER_ID")]
        public virtual int ParameterDefinitionId { get; set; }
        [ForeignKey("ParameterDefinitionId")]
        public virtual ParameterDefinition ParameterDefinition { get; set; }

        [Column("PARAMETER_SCOPE_ID")]
        public int ParameterScopeId { get; set; }
        [ForeignKey("ParameterScopeId")]
        public virtual ParameterScope ParameterScope { get; set; }
        [Column("SCOPE_REFERENCE")]
        public int ScopeReference { get; set; }

        [Column("VALUE_JSON")]
        public string? ValueJson { get; set; }

        /// <summary>
        /// The getter resolves the target type through ParameterDefinition.TypeModel.Type, so both
        /// of those navigations must be loaded first.
        /// </summary>
        [NotMapped]
        public object? Value
        {
            get => ValueJson.FromNewtonsoftJson(ParameterDefinition.TypeModel.Type);
            set => ValueJson = value.ToNewtonsoftJson();
        }


    }
}

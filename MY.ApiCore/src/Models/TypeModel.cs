/*
 * Stores a .NET Type as JSON, so parameter definitions and scopes can record which type their
 * values have.
 */
using ExtensionsLibrary;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("def_TYPES")]
    public class TypeModel : BaseModel
    {
        public TypeModel()
        {

        }
        public TypeModel(Type type)
        {
            Type = type;
        }
        [Column("TYPE_JSON")]
        public string TypeJson { get; set; }

        [NotMapped]
        public Type Type
        {
            // Deserialized again from TypeJson on every read.
            get => TypeJson.FromNewtonsoftJson<Type>();
            // Setting the type also fills Code with its short name and Info with its full name, or
            // an empty string when FullName is null.
            set
            {
                Code = value.Name;
                Info = value.FullName ?? string.Empty;
                TypeJson = value.ToNewtonsoftJson();
            }
        }
    }
}

/*
 * Role entity; users are linked to it through the UserRoles collection.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("def_ROLES")]
    public class Role: BaseModel
    {
        public virtual ICollection<UserRole> UserRoles { get; set; }
    }
}

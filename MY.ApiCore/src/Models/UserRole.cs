/*
 * Maps one row of def_USER_ROLES, which links a User to a Role through the USER_ID and ROLE_ID
 * keys, and the virtual navigations load both ends. The database fills the ID key on insert, and
 * IsInsertRole is stored as the bool column INSERT_ROLE.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    /// <summary>
    /// A further role of one user.
    /// </summary>
    [Table("def_USER_ROLES")]
    public class UserRole
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("ID", Order = 10)]
        public int Id { get; set; }
        [Column("USER_ID", Order = 20)]
        public int UserId { get; set; }
        [ForeignKey(nameof(UserId))]
        public virtual User User { get; set; }
        [Column("ROLE_ID", Order = 30)]
        public int RoleId { get; set; }
        [ForeignKey(nameof(RoleId))]
        public virtual Role Role { get; set; }
        [Column("INSERT_ROLE", Order = 40)]
        public bool IsInsertRole { get; set; }
    }
}

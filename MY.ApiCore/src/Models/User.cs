/*
 * Tenant-owned user entity with email, optional phone, a single role through RoleId, a password
 * column and an optional image stored as bytes. Column orders 60 to 120 place these between the
 * base INFO column and the audit columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("tb_USERS")]
    public class User : TenantModel
    {

        [Column("EMAIL", Order = 60)]
        public string Email { get; set; }
        [Column("PHONE_NO", Order = 70)]
        public string? PhoneNo { get; set; }
        [Column("ROLE_ID", Order = 80)]
        public int RoleId { get; set; }
        [ForeignKey(nameof(RoleId))]
        public virtual Role Role { get; set; }
        [Column("PASSWORD", Order = 110)]
        public string Password { get; set; }
        [Column("IMAGE", Order = 120)]
        
        public byte[]? Image { get; set; }
    }
}

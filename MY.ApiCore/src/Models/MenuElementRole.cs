/*
 * Maps one row of def_MENU_ELEMENT_ROLES, whose MENU_ELEMENT_ID and ROLE_ID columns hold the keys.
 * The virtual navigations load the MenuElement and Role those keys point to. Nothing here keeps
 * the same pair from being stored twice.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    /// <summary>
    /// Gives one role the right to see one menu element.
    /// </summary>
    [Table("def_MENU_ELEMENT_ROLES")]
    public class MenuElementRole
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("ID", Order = 10)]
        public int Id { get; set; }
        [Column("MENU_ELEMENT_ID", Order = 20)]
        public int MenuElementId { get; set; }
        [ForeignKey(nameof(MenuElementId))]
        public virtual MenuElement MenuElement { get; set; }
        [Column("ROLE_ID", Order = 30)]
        public int RoleId { get; set; }
        [ForeignKey(nameof(RoleId))]
        public virtual Role Role { get; set; }
    }
}

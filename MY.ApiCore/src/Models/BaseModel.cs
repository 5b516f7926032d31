/*
 * Abstract entity base that gives every derived table the same key, code, info, audit and
 * soft-delete columns. The Column Order values put ID, CODE and INFO first (10 to 30) and the
 * audit columns last (5000 and up), so columns added by derived classes fall in between.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    public abstract class BaseModel
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("ID", Order = 10)]
        public virtual int Id { get; set; }
        [Column("CODE", Order = 20)]
        public virtual string? Code { get; set; }
        [Column("INFO", Order = 30)]
        public virtual string? Info { get; set; }
        /// <summary>
        /// Defaults to local DateTime.Now when the object is constructed.
        /// </summary>
        [Column("CREATED_DATE", Order = 5000)]
        public virtual DateTime CreatedDate { get; set; } = DateTime.Now;
        [Column("CREATED_BY", Order = 5010)]
        public virtual string CreatedBy { get; set; } = string.Empty;
        [Column("MODIFIED_DATE", Order = 5020)]
        public virtual DateTime? ModifiedDate { get; set; }
        [Column("MODIFIED_BY", Order = 5030)]
        public virtual string ModifiedBy { get; set; } = string.Empty;
        [Column("IS_DELETED", Order = 5040)]
        public virtual bool IsDeleted { get; set; }
        
        public override string ToString()
        {
            // Serialize infers its generic type as BaseModel here, so only these base properties
            // are written: no derived columns and no navigation properties.
            return System.Text.Json.JsonSerializer.Serialize(this);
        }

    }
}

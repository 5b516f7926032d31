/*
 * Abstract base for tenant-owned entities. It adds an indexed TENANT_ID foreign key to Tenant,
 * with Order 5 so the column comes before ID.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Index(nameof(TenantId))]
    public abstract class TenantModel : BaseModel
    {

        [Column("TENANT_ID", Order = 5)]
        public int TenantId { get; set; }
        [ForeignKey(nameof(TenantId))]
        public virtual Tenant Tenant { get; set; }

    }
}

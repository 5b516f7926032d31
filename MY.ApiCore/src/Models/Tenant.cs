/*
 * Tenant table with only the shared BaseModel columns; TenantModel entities reference it.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace MY.ApiCore.Models
{
    [Table("tb_TENANTS")]
    [Description("KİRACILAR")]
    public class Tenant: BaseModel
    {

    }
}
